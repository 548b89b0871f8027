using BelneNor.Models;

namespace BelneNor.Other
{
    public delegate void LongProcessStarted(object sender, LongProcessStartedEventArgs e);
    public delegate void LongProcessingProgressed(object sender, LongProcessingProgressEventArgs e);

    /// <summary>
    /// Implemented by objects that run a purge and report to a progress display.
    /// </summary>
    public interface ILongProcessingObject
    {
        /// <summary> 
        /// Event raised when process starts
        /// </summary>
        event LongProcessStarted ProcessingStarted;

        /// <summary> 
        /// Event raised when process ends
        /// </summary>
        event System.EventHandler ProcessingEnded;

        /// <summary> 
        /// Event raised when progress reporting on process
        /// </summary>
        event LongProcessingProgressed ProcessingProgressed;

        /// <summary> 
        /// Event raised to request that the progress UI closes
        /// </summary>
        event System.EventHandler CloseProgressUIRequested;

        /// <summary> 
        /// Method to perform the purge
        /// </summary>
        void ProcessPurgeItems();
    }
}
