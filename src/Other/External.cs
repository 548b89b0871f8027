using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BelneNor.Other
{
    public static class External
    {
        /// <summary>
        /// Version names by the code that opens every drawing file.
        /// </summary>
        private static readonly Dictionary<string, string> dwgversions = new Dictionary<string, string>()
        {
            {"AC1032", "AutoCAD 2018"},
            {"AC1027", "AutoCAD 2013"},
            {"AC1024", "AutoCAD 2010"},
            {"AC1021", "AutoCAD 2007"},
            {"AC1018", "AutoCAD 2004"},
            {"AC1015", "AutoCAD 2000"},
            {"AC1014", "Release 14"},
            {"AC1012", "Release 13"}
        };

        /// <summary>
        /// Size text for the size columns, such as "512 B", "1.5 KB" or "2 MB".
        /// </summary>
        public static string BytesToString(long byteCount)
        {
            string[] suffixes = { "B", "KB", "MB", "GB", "TB" };
            double size = byteCount;
            int place = 0;
            while (Math.Abs(size) >= 1024 && place < suffixes.Length - 1)
            {
                size /= 1024;
                place++;
            }
            return string.Format("{0} {1}", Math.Round(size, 1), suffixes[place]);
        }

        /// <summary>
        /// The drawing's version name, read from the first six bytes of the file; a code it doesn't
        /// know is returned as it stands, and a file it can't read gives "Unknown".
        /// </summary>
        public static string GetDwgVersion(string path)
        {
            try
            {
                byte[] code = new byte[6];
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    if (fs.Read(code, 0, code.Length) < code.Length)
                    {
                        return "Unknown";
                    }
                }
                string version = Encoding.ASCII.GetString(code);
                return dwgversions.ContainsKey(version) ? dwgversions[version] : version;
            }
            catch (IOException)
            {
                return "Unknown";
            }
        }
    }
}
