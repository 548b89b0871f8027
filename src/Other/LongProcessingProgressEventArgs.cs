/*
 * Event data for one progress step: a fixed description plus a Cancel flag that a handler may set.
 */
using System;

namespace BelneNor.Other
{
    public class LongProcessingProgressEventArgs : EventArgs
    {

        private string _progressDescription;

        public string ProgressDescription
        {
            get { return _progressDescription; }
        }

        private bool _cancel;

        /// <summary>
        /// Cancel starts false and is the only writable member, so it is how a receiver reports
        /// back.
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public LongProcessingProgressEventArgs(string progressDescription)
        {
            _progressDescription = progressDescription;
        }
    }
}
