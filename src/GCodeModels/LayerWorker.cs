/*
 * Holds the results of preparing a list of model layers on a background worker and lets callers
 * subscribe to two kinds of notifications. The constructor keeps the caller's layer list and
 * starts every result collection empty, with progress reporting switched on. The getters hand out
 * those same list objects, so whatever is added to them is visible to every holder. Status
 * notifications carry a text message, while progress notifications carry a percentage, groups of
 * segments and an optional layer index. Dispose drops every collection reference, so the getters
 * return null after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace GCodeModels
{
    /// <summary>
    /// GCode Prepaper as Background worker.
    /// </summary>
    public sealed partial class LayerWorker : BackgroundWorker
    {
        #region Inner variables

        private bool isCancelled;
        private StreamWriter outputStream;

        private List<Layer> modelLayers;
        private List<List<ExtrusionLine>> supportLayers;
        private List<List<ExtrusionLine>> supportInterfaceLayers;
        private List<List<Line>> modelContourLayers;
        private List<List<Line>> modelInvisibleContourLayers;
        private List<Line> visibleInfillLines;
        private List<Line> visibleTopInfillLines;
        private List<Line> travels;
        private List<List<List<Line>>> infillLayers;

        /// <summary>
        /// Handler chain for progress notifications; it changes only through the compare-and-swap
        /// loops in the ProgressEventArgs overloads of AddProgressHandler and
        /// RemoveProgressHandler.
        /// </summary>
        private EventHandler<ProgressEventArgs> MessageEvent;

        /// <summary>
        /// Handler chain for status messages; it changes only through the StatusChangedEventArgs
        /// overloads of AddProgressHandler and RemoveProgressHandler.
        /// </summary>
        private EventHandler<StatusChangedEventArgs> NextStepEvent;

        #endregion

        #region Constructors

        /// <summary>
        /// Create GCode Prepaper - background worker.
        /// </summary>
        public LayerWorker(List<Layer> modelLayers)
        {
            // The caller's list is kept by reference, not copied, so later changes on either side
            // are shared.
            this.modelLayers = modelLayers;
            // Enables ReportProgress on the base worker, which otherwise throws
            // InvalidOperationException.
            WorkerReportsProgress = true;
            this.supportLayers = new List<List<ExtrusionLine>>();
            this.supportInterfaceLayers = new List<List<ExtrusionLine>>();
            this.modelContourLayers = new List<List<Line>>();
            this.modelInvisibleContourLayers = new List<List<Line>>();
            this.visibleInfillLines = new List<Line>();
            this.visibleTopInfillLines = new List<Line>();
            this.travels = new List<Line>();
            this.infillLayers = new List<List<List<Line>>>();
        }

        #endregion

        #region Getters and Setters

        /// <summary>
        /// Each getter returns the stored list itself, not a copy, and returns null once Dispose
        /// has run.
        /// </summary>
        public List<Layer> GetModelLayers()
        {
            return this.modelLayers;
        }

        public List<List<ExtrusionLine>> GetSupportLayers()
        {
            return this.supportLayers;
        }
        public List<List<ExtrusionLine>> GetSupportInterfaceLayers()
        {
            return this.supportInterfaceLayers;
        }

        public List<List<Line>> GetModelContourLayers()
        {
            return this.modelContourLayers;
        }
        public List<List<Line>> GetModelInvisibleContourLayers()
        {
            return this.modelInvisibleContourLayers;
        }

        public List<Line> GetVisibleInfillLines()
        {
            return this.visibleInfillLines;
        }
        public List<Line> GetVisibleTopInfillLines()
        {
            return this.visibleTopInfillLines;
        }
        public List<Line> GetTravels()
        {
            return this.travels;
        }

        public List<List<List<Line>>> GetInfillLayers()
        {
            return this.infillLayers;
        }

        #endregion

        #region Events definitions

        /// <summary>
        /// Subscribes to status messages without a lock. It reads the current chain, builds a
        /// combined chain, and swaps it in only if no other thread changed the field in the
        /// meantime; otherwise it retries. Delegate.Combine with a null chain returns the new
        /// handler alone, so the first subscriber needs no special case. Example: thread A reads
        /// chain H1, then thread B installs H1+H2; A's exchange returns H1+H2, which differs from
        /// its comparand H1, so A loops and combines onto H1+H2 instead of dropping H2.
        /// </summary>
        public void AddProgressHandler(EventHandler<StatusChangedEventArgs> value)
        {
            EventHandler<StatusChangedEventArgs> handler1 = this.NextStepEvent;
            EventHandler<StatusChangedEventArgs> comparand;
            do
            {
                comparand = handler1;
                EventHandler<StatusChangedEventArgs> handler2 = (EventHandler<StatusChangedEventArgs>)Delegate.Combine(comparand, value);
                handler1 = System.Threading.Interlocked.CompareExchange<EventHandler<StatusChangedEventArgs>>(ref this.NextStepEvent, handler2, comparand);
            }
            while (handler1 != comparand);
        }
        /// <summary>
        /// Same retry loop with Delegate.Remove. Removing a handler that was never added leaves the
        /// chain unchanged, and removing the last one sets the field to null.
        /// </summary>
        public void RemoveProgressHandler(EventHandler<StatusChangedEventArgs> value)
        {
            EventHandler<StatusChangedEventArgs> handler1 = this.NextStepEvent;
            EventHandler<StatusChangedEventArgs> comparand;
            do
            {
                comparand = handler1;
                EventHandler<StatusChangedEventArgs> handler2 = (EventHandler<StatusChangedEventArgs>)Delegate.Remove(comparand, value);
                handler1 = System.Threading.Interlocked.CompareExchange<EventHandler<StatusChangedEventArgs>>(ref this.NextStepEvent, handler2, comparand);
            }
            while (handler1 != comparand);
        }
        /// <summary>
        /// The overload is chosen by handler type: this one feeds the progress chain in
        /// MessageEvent, and the other feeds the status chain in NextStepEvent.
        /// </summary>
        public void AddProgressHandler(EventHandler<ProgressEventArgs> value)
        {
            EventHandler<ProgressEventArgs> handler1 = this.MessageEvent;
            EventHandler<ProgressEventArgs> comparand;
            do
            {
                comparand = handler1;
                EventHandler<ProgressEventArgs> handler2 = (EventHandler<ProgressEventArgs>)Delegate.Combine(comparand, value);
                handler1 = System.Threading.Interlocked.CompareExchange<EventHandler<ProgressEventArgs>>(ref this.MessageEvent, handler2, comparand);
            }
            while (handler1 != comparand);
        }
        /// <summary>
        /// Mirrors the status removal loop for the progress chain.
        /// </summary>
        public void RemoveProgressHandler(EventHandler<ProgressEventArgs> value)
        {
            EventHandler<ProgressEventArgs> handler1 = this.MessageEvent;
            EventHandler<ProgressEventArgs> comparand;
            do
            {
                comparand = handler1;
                EventHandler<ProgressEventArgs> handler2 = (EventHandler<ProgressEventArgs>)Delegate.Remove(comparand, value);
                handler1 = System.Threading.Interlocked.CompareExchange<EventHandler<ProgressEventArgs>>(ref this.MessageEvent, handler2, comparand);
            }
            while (handler1 != comparand);
        }

        #endregion
        /// <summary>
        /// Clears the result references before the base disposal. The lists themselves are not
        /// emptied, so a caller still holding one keeps its contents.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.modelLayers = null;
            this.supportLayers = null;
            this.supportInterfaceLayers = null;

            this.modelContourLayers = null;
            this.modelInvisibleContourLayers = null;

            this.visibleInfillLines = null;
            this.visibleTopInfillLines = null;
            this.travels = null;

            this.infillLayers = null;

            base.Dispose(disposing);
        }
    }
    /// <summary>
    /// Carries one status message. The constructor stores it through SetMessage, and null is kept
    /// as given.
    /// </summary>
    public sealed class StatusChangedEventArgs : EventArgs
    {
        #region Inner variables

        private string message;

        #endregion

        #region Constructor

        public StatusChangedEventArgs(string message)
        {
            this.SetMessage(message);
        }

        #endregion

        #region Getters and Setters

        public string GetMessage()
        {
            return this.message;
        }
        public void SetMessage(string message)
        {
            this.message = message;
        }

        #endregion
    }
    public sealed partial class ProgressEventArgs : EventArgs
    {
        #region Inner variables

        private float progress;
        private int? currentLayer;
        private List<List<Segment>> layerGroups;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores the groups list as given, without copying; currentLayer stays null when the
        /// argument is omitted.
        /// </summary>
        public ProgressEventArgs(float progress, List<List<Segment>> lines, int? currentLayer = null)
        {
            this.progress = progress;
            this.layerGroups = lines;
            this.currentLayer = currentLayer;
        }
        /// <summary>
        /// Wraps a single segment list as the only group, so this form yields a one-element list of
        /// groups whose inner list is the caller's own object.
        /// </summary>
        public ProgressEventArgs(float progress, List<Segment> lines, int? currentLayer = null)
            : this(progress, new List<List<Segment>>() { lines }, currentLayer)
        {

        }

        #endregion

        #region Getters and Setters

        public List<List<Segment>> GetLayerGroups()
        {
            return this.layerGroups;
        }
        public void SetLayerGroups(List<List<Segment>> lines)
        {
            this.layerGroups = lines;
        }

        public float GetPercent()
        {
            return this.progress;
        }
        public void SetPercent(float progress)
        {
            this.progress = progress;
        }

        public int? GetLayerIndex()
        {
            return this.currentLayer;
        }
        public void SetLayerIndex(int? currentLayer)
        {
            this.currentLayer = currentLayer;
        }

        #endregion
    }
}
