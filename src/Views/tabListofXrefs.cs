/*
 * Holds the controls of a view that lists xrefs in a tree. The constructor keeps the tree view,
 * button, label and tooltip in private fields, and the get methods hand them to other code, which
 * fills and wires them.
 */
using System.Windows.Forms;

namespace BelneNor.Views
{
    public partial class tabListofXrefs : UserControl
    {
        public tabListofXrefs()
        {
            InitializeComponent();

            // These assignments must follow InitializeComponent, which creates the designer's
            // controls; before it they would copy null.
            xreftree = treeXrefs;
            btnaddxref = btnAddXrefs;
            lblnote = lblNote;
            tooltip = ToolTip1;
        }

        System.Windows.Forms.TreeView xreftree;

        System.Windows.Forms.Button btnaddxref;

        System.Windows.Forms.Label lblnote;

        System.Windows.Forms.ToolTip tooltip;

        /// <summary>
        /// Root nodes are the purged drawings and their children the xref paths.
        /// </summary>
        public System.Windows.Forms.TreeView getXrefTree()
        {
            return xreftree;
        }

        public System.Windows.Forms.Button getBtnAddXref()
        {
            return btnaddxref;
        }

        public System.Windows.Forms.Label getlblNote()
        {
            return lblnote;
        }

        public System.Windows.Forms.ToolTip getToolTip()
        {
            return tooltip;
        }
    }
}
