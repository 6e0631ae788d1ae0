using System;

namespace TorraVex
{
    /// <summary>
    /// This class provides the EventArgs for the POStep event of the coProgressor
    /// class.
    /// </summary>
    public class coProgressStepEventArgs : EventArgs
    {
        private int _currentStep;
        private int _totalSteps;
        private bool _cancel;
        private object _data;

        /// <summary>
        /// This property defines the current step.
        /// </summary>
        public int CurrentStep
        {
            get { return _currentStep; }
        }

        /// <summary>
        /// This property defines the total step count.
        /// </summary>
        public int TotalSteps
        {
            get { return _totalSteps; }
        }

        /// <summary>
        /// Set this property to TRUE and the current process will be canceled.
        /// </summary>
        public bool Cancel
        {
            // Starts false, so a handler must set it to true explicitly for a cancel to be seen.
            get { return _cancel; }
            set { _cancel = value; }
        }

        /// <summary>
        /// Defines an optional data object to be handled in the Step event.
        /// </summary>
        public object Data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// This constructor builds the new coProgressStepEventArgs instance.
        /// </summary>
        /// <param name="CurrentStep">the current step that has to be handled.</param>
        /// <param name="TotalSteps">the total step count.</param>
        /// <param name="Data">additional data.</param>
        public coProgressStepEventArgs(int CurrentStep, int TotalSteps, object Data)
        {
            // Step numbers are stored as given, with no range check against TotalSteps.
            _currentStep = CurrentStep;
            _totalSteps = TotalSteps;
            _data = Data;
        }
    }

    /// <summary>
    /// This class provides EventArgs for cancelable events.
    /// </summary>
    /// <remarks>Cancelable events should be handled asynchronously for implementing
    /// useful Cancel functionality!</remarks>
    public class coCancelEventArgs : EventArgs
    {
        /// <summary>
        /// The default is false, so a handler that does not touch Cancel lets the action go on.
        /// </summary>
        private bool _cancel;

        /// <summary>
        /// This property provides cancelation of an event or a process.
        /// </summary>
        /// <remarks>Set this property to TRUE for cancelling the event and the
        /// recent action.</remarks>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }

        /// <summary>
        /// This constructor builds the new coCancelEventArgs object.
        /// </summary>
        public coCancelEventArgs()
        {
        }
    }
}
