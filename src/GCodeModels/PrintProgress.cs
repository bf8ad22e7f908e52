/*
 * Tracks a job's state text, its current and total counts and a progress figure. Setting any of
 * them raises a property-changed notification, even when the value is the same.
 */
using System;
using System.ComponentModel;

namespace GCodeModels
{
    public sealed partial class PrintProgress : EventArgs, INotifyPropertyChanged
    {
        #region Inner variables

        private string state;
        private int current;
        private int total;
        private int progress;

        #endregion

        /// <summary>
        /// Setting State here goes through the setter, so the notification fires, though no handler
        /// can be attached yet.
        /// </summary>
        public PrintProgress()
        {
            State = "";
        }

        #region Getters and Setters

        /// <summary>
        /// Each setter stores the value first and notifies second, so handlers read the new value;
        /// the property name passed comes from StringTable.
        /// </summary>
        public string State
        {
            get { return this.state; }
            set
            {
                this.state = value;
                OnPropertyChanged(StringTable.Get(2969));
            }
        }

        public int Current
        {
            get { return this.current; }
            set
            {
                this.current = value;
                OnPropertyChanged(StringTable.Get(2980));
            }
        }

        public int Total
        {
            get { return this.total; }
            set
            {
                this.total = value;
                OnPropertyChanged(StringTable.Get(2995));
            }
        }

        public int Progress
        {
            get { return this.progress; }
            set
            {
                this.progress = value;
                OnPropertyChanged(StringTable.Get(3006));
            }
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given property name.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
