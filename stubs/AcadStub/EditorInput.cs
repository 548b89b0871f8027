// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.EditorInput): the command line is standard output.
using System;

namespace Autodesk.AutoCAD.EditorInput
{
    public class Editor
    {
        public void WriteMessage(string message)
        {
            Console.Write(message);
        }

        public void WriteMessage(string message, params object[] parameter)
        {
            Console.Write(message, parameter);
        }
    }
}
