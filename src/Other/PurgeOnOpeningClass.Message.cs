using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Windows;
using Autodesk.Internal.InfoCenter;
using Autodesk.Windows;

namespace BelneNor.Other
{
    public partial class PurgeOnOpeningClass
    {
        /// <summary>
        /// Tells the message on the channel in UserChoice: the command line, a status-bar tray item
        /// (a click on it runs Itm_MouseDown) or an info-center balloon.
        /// </summary>
        private void ShowDGNFoundMessage(string msg)
        {
            switch (UserChoice)
            {
                case enumDGNFoundMessage.DGNFoundCommandLine:
                    Active.WriteMessage("\n" + msg + "\n");
                    break;
                case enumDGNFoundMessage.DGNFoundStatusBar:
                    TrayItem itm = new TrayItem();
                    itm.ToolTipText = msg;
                    itm.Visible = true;
                    itm.MouseDown += Itm_MouseDown;
                    Application.StatusBar.TrayItems.Add(itm);
                    break;
                default:
                    ResultItem rsltitm = new ResultItem();
                    rsltitm.Category = PurgeSettingsFiles.strAppName;
                    rsltitm.Title = msg;
                    ComponentManager.InfoCenterPaletteManager.ShowBalloon(rsltitm);
                    break;
            }
        }
    }
}
