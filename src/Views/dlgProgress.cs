using System;
using System.Windows.Forms;
using BelneNor.Other;

namespace BelneNor.Views
{
    /// <summary>
    /// Runs the object's ProcessPurgeItems on this window's thread once shown, and closes itself
    /// when it returns.
    /// </summary>
    public partial class dlgProgress : Form
    {
        public dlgProgress(ILongProcessingObject obj)
        {
            InitializeComponent();

            longobj = obj;
            lbldescription = lblDescription;
            lblprogress = lblProgress;
            progressbar = prgBar;
            btncancel = btnCancel;
        }

        ILongProcessingObject longobj;

        System.Windows.Forms.Label lbldescription;

        System.Windows.Forms.Label lblprogress;

        System.Windows.Forms.ProgressBar progressbar;

        System.Windows.Forms.Button btncancel;

        private bool cancelrequested;

        private bool running;

        private void dlgProgress_Shown(object sender, EventArgs e)
        {
            longobj.ProcessingStarted += new LongProcessStarted(Obj_ProcessingStarted);
            longobj.ProcessingProgressed += new LongProcessingProgressed(Obj_ProcessingProgressed);
            longobj.ProcessingEnded += new EventHandler(Obj_ItemEnded);
            longobj.CloseProgressUIRequested += new EventHandler(Obj_ItemEnded);
            running = true;
            Refresh();
            try
            {
                longobj.ProcessPurgeItems();
            }
            finally
            {
                running = false;
                longobj.ProcessingStarted -= new LongProcessStarted(Obj_ProcessingStarted);
                longobj.ProcessingProgressed -= new LongProcessingProgressed(Obj_ProcessingProgressed);
                longobj.ProcessingEnded -= new EventHandler(Obj_ItemEnded);
                longobj.CloseProgressUIRequested -= new EventHandler(Obj_ItemEnded);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Obj_ProcessingStarted(object sender, LongProcessStartedEventArgs e)
        {
            lbldescription.Text = e.Description;
            lblprogress.Text = "";
            progressbar.Value = 0;
            if (e.LoopCount > 0)
            {
                progressbar.Style = ProgressBarStyle.Continuous;
                progressbar.Maximum = e.LoopCount;
            }
            else
            {
                progressbar.Style = ProgressBarStyle.Marquee;
            }
            btncancel.Visible = e.CanStop;
            Refresh();
        }

        private void Obj_ProcessingProgressed(object sender, LongProcessingProgressEventArgs e)
        {
            if (progressbar.Style != ProgressBarStyle.Marquee && progressbar.Value < progressbar.Maximum)
            {
                progressbar.Value++;
            }
            lblprogress.Text = e.ProgressDescription;
            System.Windows.Forms.Application.DoEvents();
            if (cancelrequested)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Raised after every purge item, so it only clears the display for the next one.
        /// </summary>
        private void Obj_ItemEnded(object sender, EventArgs e)
        {
            progressbar.Style = ProgressBarStyle.Continuous;
            progressbar.Value = 0;
            lbldescription.Text = "";
            lblprogress.Text = "";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            cancelrequested = true;
            btncancel.Enabled = false;
        }

        private void dlgProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (running && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                btnCancel_Click(sender, e);
            }
        }
    }
}
