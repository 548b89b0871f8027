using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace BelneNor.Other
{
    /// <summary>
    /// The active document's database and command line.
    /// </summary>
    public static class Active
    {
        public static Database Database
        {
            get { return Application.DocumentManager.MdiActiveDocument.Database; }
        }

        public static void WriteMessage(string message)
        {
            Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(message);
        }

        public static void ShowTextWindow()
        {
            Application.DisplayTextScreen = true;
        }

        public static void CallAudit(Database db)
        {
            db.Audit(true, false);
        }
    }
}
