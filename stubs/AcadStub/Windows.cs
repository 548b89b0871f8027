// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.Windows, and the info center of AdWindows):
// the status bar and the info center show as plain text on standard output.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Windows
{
    /// <summary>
    /// Each added item is printed once, and its Visible flag is ignored here; in AutoCAD a tray
    /// item whose Visible is false does not show in the status bar.
    /// </summary>
    public delegate void StatusBarMouseDownEventHandler(object sender, StatusBarMouseDownEventArgs e);

    public class StatusBarMouseDownEventArgs : EventArgs
    {
    }

    public class StatusBar
    {
        private readonly TrayItemCollection trayItems = new TrayItemCollection();

        public TrayItemCollection TrayItems
        {
            get { return trayItems; }
        }
    }

    public class TrayItemCollection : List<TrayItem>
    {
        public new void Add(TrayItem item)
        {
            base.Add(item);
            Console.WriteLine("[Status bar] " + item.ToolTipText);
        }
    }

    public class TrayItem
    {
        public event StatusBarMouseDownEventHandler MouseDown;

        public string ToolTipText { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// What a click on the item does in AutoCAD.
        /// </summary>
        public void OnMouseDown()
        {
            if (MouseDown != null)
            {
                MouseDown(this, new StatusBarMouseDownEventArgs());
            }
        }
    }
}

namespace Autodesk.Internal.InfoCenter
{
    public class ResultItem
    {
        public string Category { get; set; }

        public string Title { get; set; }
    }
}

namespace Autodesk.Internal.Windows
{
    public class InfoCenterPaletteManager
    {
        public void ShowBalloon(Autodesk.Internal.InfoCenter.ResultItem resultItem)
        {
            Console.WriteLine("[Info center] " + resultItem.Category + ": " + resultItem.Title);
        }
    }
}

namespace Autodesk.Windows
{
    public static class ComponentManager
    {
        private static readonly Autodesk.Internal.Windows.InfoCenterPaletteManager infoCenter = new Autodesk.Internal.Windows.InfoCenterPaletteManager();

        public static Autodesk.Internal.Windows.InfoCenterPaletteManager InfoCenterPaletteManager
        {
            get { return infoCenter; }
        }
    }
}
