using System;
using Autodesk.AutoCAD.Runtime;

namespace BelneNor.Other
{
    /// <summary>
    /// Loads the AEC object enablers, so that the batch purge can read drawings with AEC objects,
    /// showing the same progress dialog as the purge. A module the host can't load is skipped.
    /// </summary>
    public class LoadDBXFiles : ILongProcessingObject
    {
        private static readonly string[] dbxfiles =
        {
            "AecBase.dbx",
            "AecArchBase.dbx",
            "AecStructureBase.dbx",
            "AecbElecBase.dbx",
            "AecbHvacBase.dbx",
            "AecbPipeBase.dbx",
            "AecbPlumbingBase.dbx"
        };

        public event LongProcessStarted ProcessingStarted;
        public event LongProcessingProgressed ProcessingProgressed;
        public event EventHandler ProcessingEnded;
        public event EventHandler CloseProgressUIRequested;

        public void ProcessPurgeItems()
        {
            if (ProcessingStarted != null)
            {
                ProcessingStarted(this, new LongProcessStartedEventArgs("Loading AEC object enablers", dbxfiles.Length, false));
            }

            foreach (string dbx in dbxfiles)
            {
                try
                {
                    SystemObjects.DynamicLinker.LoadModule(dbx, false, false);
                }
                catch (Autodesk.AutoCAD.Runtime.Exception)
                {
                }

                if (ProcessingProgressed != null)
                {
                    ProcessingProgressed(this, new LongProcessingProgressEventArgs(dbx));
                }
            }

            if (ProcessingEnded != null)
            {
                ProcessingEnded(this, EventArgs.Empty);
            }
            if (CloseProgressUIRequested != null)
            {
                CloseProgressUIRequested(this, EventArgs.Empty);
            }
        }

        public void DoWorkWithKnownLoopCount()
        {
            using (ProcessingProgressBar prgrs = new ProcessingProgressBar(this))
            {
                prgrs.Start();
            }
        }
    }
}
