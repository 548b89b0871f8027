/*
 * Connects a Xref list tab view with its model. The constructor creates both halves and subscribes
 * to the model's property changes. It then fills the add button and note label from dialog tag
 * data and empties the tree. When the model reports a change to XrefLists, the add button is
 * enabled only if the dictionary has entries. Other controllers reach the view and model through
 * the two getters.
 */
using BelneNor.Views;
using BelneNor.Models;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelneNor.Controllers
{
    public class ListofXrefsController
    {
        private tabListofXrefs view;
        private ListofXrefsModel model;

        /// <summary> 
        /// Konstruktor
        /// </summary>
        public ListofXrefsController()
        {
            this.view = new tabListofXrefs();
            this.model = new ListofXrefsModel();
            // The handler is attached before resetTree runs, so the empty dictionary assigned
            // there can already set the button state.
            this.model.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Model_PropertyChanged);

            UpdateControlText(this.view.getBtnAddXref(), enumBatchDialogTags.btnAddXrefs);
            UpdateControlText(this.view.getlblNote(), enumBatchDialogTags.lblAddXrefs);
            resetTree();
        }

        /// <summary> 
        /// Propertychange event handler
        /// </summary>
        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "XrefLists":
                    // Only the number of keys counts. With 0 keys the button is disabled; with 3
                    // keys it is enabled, even if every list under them is empty.
                    view.getBtnAddXref().Enabled = model.XrefLists.Count != 0;
                    break;
            }
        }

        /// <summary> 
        /// Reset Tree control
        /// </summary>
        public void resetTree()
        {
            // The tree nodes and the model dictionary are cleared together, so the view never
            // shows entries the model no longer holds.
            view.getXrefTree().Nodes.Clear();
            model.XrefLists = new Dictionary<string, List<string>>();
        }

        /// <summary> 
        /// Update Control with Text and Tooltip
        /// </summary>
        private void UpdateControlText(Control cntl, enumBatchDialogTags tag)
        {
            // Looks up the text and tooltip stored for the tag, and applies both to the given
            // control.
            DialogTag dtag = BelneNor.Other.XMLFunctions.getDialogInfo(tag);
            cntl.Text = dtag.Text;
            this.view.getToolTip().SetToolTip(cntl, dtag.ToolTip);
        }

        /// <summary> 
        /// Get Method for View
        /// </summary>
        public tabListofXrefs getMyView()
        {
            return this.view;
        }

        /// <summary> 
        /// Get Method for Model
        /// </summary>
        public ListofXrefsModel getMyModel()
        {
            return this.model;
        }
    }
}
