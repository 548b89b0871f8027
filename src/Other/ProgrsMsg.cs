using System.Collections.Generic;

namespace BelneNor.Other
{
    /// <summary>
    /// What a folder scan has found so far: the drawings, and the folders read and failed.
    /// </summary>
    public class ProgrsMsg
    {
        public List<string> files = new List<string>();
        public int dwgcount = 0;
        public int successfldrindx = 0;
        public int failedfldrindx = 0;
    }
}
