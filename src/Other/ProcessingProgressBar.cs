/*
 * Shows a modal dlgProgress for an ILongProcessingObject and disposes that dialog when the wrapper
 * is disposed.
 */
using System;

using BelneNor.Views;

namespace BelneNor.Other
{
    public class ProcessingProgressBar : IDisposable
    {
         public ProcessingProgressBar(ILongProcessingObject executingObj)
        {
            _executingObject = executingObj;
        }

        private ILongProcessingObject _executingObject;

        private dlgProgress _dlg;

        public void Start()
        {
            _dlg = new dlgProgress(_executingObject);
            // ShowDialog blocks until the dialog closes, so Start returns only afterwards; if
            // Start never ran, Dispose does nothing.
            _dlg.ShowDialog();
        }

        public void Dispose()
        {
            if (_dlg != null)
            {
                _dlg.Dispose();
            }
        }        
    }
}
