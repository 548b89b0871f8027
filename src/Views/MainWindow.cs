using System.Windows.Forms;

namespace BelneNor.Views
{
    public partial class MainWindow : Form
    {
        public MainWindow()
        {
            InitializeComponent();

            tabcntrl = tabMain;
        }

        System.Windows.Forms.TabControl tabcntrl;

        /// <summary>
        /// Pages "tabPage1" to "tabPage5" hold the batch list, batch settings, drawing settings,
        /// list of xrefs and about views.
        /// </summary>
        public System.Windows.Forms.TabControl getMainTabControl()
        {
            return tabcntrl;
        }
    }
}
