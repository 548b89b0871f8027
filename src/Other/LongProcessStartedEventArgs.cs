/*
 * Event data for the start of a long process: a description, a loop count and whether the process
 * can be stopped, all read-only after construction.
 */
using System;

namespace BelneNor.Other
{
    public class LongProcessStartedEventArgs : EventArgs
    {
        private int _loopCount;

        public int LoopCount
        {
            get { return _loopCount; }
        }

        private string _description;

        public string Description
        {
            get { return _description; }
        }

        private bool _canStop;

        public bool CanStop
        {
            get { return _canStop; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public LongProcessStartedEventArgs(string description, int loopCount = 0, bool canStop = false)
        {
            // When only a description is given, loopCount defaults to 0 and canStop to false.
            _loopCount = loopCount;
            _description = description;
            _canStop = canStop;
        }

    }
}
