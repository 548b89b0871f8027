/*
 * Wraps the About tab's designer-created controls, which are the version label, the language combo
 * box, the help link and the language info label. It hands them out through getter methods so
 * other code can fill them without touching the designer fields.
 */
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using BelneNor.Other;

namespace BelneNor.Views
{
    public partial class tabAbout : UserControl
    {
        public tabAbout()
        {
            InitializeComponent();

            // These copies must follow InitializeComponent. Before it runs, the designer fields
            // are still null.
            lblver = lblAboutMe;
            cmblang = cmbLangSelctn;
            lblhlp = lblHelp;
            lbllanginfo = lblLangInfo;
        }

        System.Windows.Forms.Label lblver;
                     
        System.Windows.Forms.Label lbllanginfo;

        System.Windows.Forms.LinkLabel lblhlp;

        System.Windows.Forms.ComboBox cmblang;
        
        public System.Windows.Forms.Label getlblVersion()
        {
            return lblver;
        }

        public System.Windows.Forms.Label getlblLangInfo()
        {
            return lbllanginfo;
        }

        public System.Windows.Forms.LinkLabel getlblHelp()
        {
            return lblhlp;
        }
        
        public System.Windows.Forms.ComboBox getcmbLang()
        {
            return cmblang;
        }
    }
}
