using System;
using System.ComponentModel;

namespace TorraVex
{
    /// <summary>
    /// This class provides the EventArgs for the POProgressChanged event of the
    /// coProgressor class.
    /// </summary>
    /// <remarks>
    /// With this class progress can be reported. Therefore the member ProgressType
    /// is used. An instance of coProgressor is able to handle 4 types of progress
    /// events:
    /// 1. StartAll: Report the beginning of the progress process. Only then the
    ///     CurrentGlobalStep and StepGlobalDescription members are valid.
    /// 2. StartGlobal: Another global step is begun. Then the CurrentStep,
    ///     StepDescription, CurrentGlobalStep and StepGlobalDescription members
    ///     are valid and should be handled.
    /// 3. Step: A new step has been reached. The members CurrentStep and
    ///     StepDescription are valid.
    /// 4. EndAll: Report the end of the progressing process. On this event
    ///     you probably should clean up the progress stuff.
    /// 
    /// You can also send your own message with SetMessage.
    /// </remarks>
    public class coProgressChangedEventArgs
    {
        /// <summary>
        /// Only stored here; nothing in this class uses it to marshal calls onto another thread.
        /// </summary>
        private ISynchronizeInvoke _threadingHandler;
        private coProgressType _progressType;
        private int _totalSteps;
        private int _currentStep;
        private int _totalGlobalSteps;
        private int _currentGlobalStep;
        /// <summary>
        /// Neither description is set by the constructor, so both are null until a step method or
        /// SetMessage assigns them.
        /// </summary>
        private string _stepGlobalDescription;
        private string _stepDescription;

        /// <summary>
        /// The ThreadingHandler is method to use the coThreadInvoker in the
        /// sending process. This allows the recipiant of the progress events
        /// to handle the event in another thread.
        /// </summary>
        public ISynchronizeInvoke ThreadingHandler
        {
            get { return _threadingHandler; }
            set { _threadingHandler = value; }
        }

        /// <summary>
        /// This property defines the event that has just happened. The other members
        /// of this class are only valid if appropriate ProgressType is set.
        /// </summary>
        public coProgressType ProgressType
        {
            get { return _progressType; }
            set { _progressType = value; }
        }

        /// <summary>
        /// This property resembles the total count of steps.
        /// </summary>
        /// <remarks>This property is only valid if the ProgressType is
        /// set to StartGlobal or StartIntern.</remarks>
        public int TotalSteps
        {
            // Read only from outside; it changes only through NextGlobalStep, which sets it to the
            // count of inner steps for the new global step.
            get { return _totalSteps; }
        }

        /// <summary>
        /// The current step you should handle the event for. Since the steps are counted
        /// begining with 1 the current step is the number of the step DONE! You
        /// can't do common array counting with it.
        /// </summary>
        /// <remarks>This property is only valid if the ProgressType is
        /// set to Step.</remarks>
        public int CurrentStep
        {
            get { return _currentStep; }
            set { _currentStep = value; }
        }

        /// <summary>
        /// This property resembles the total count of globals steps.
        /// </summary>
        /// <remarks>This property is only valid if the ProgressType is
        /// set to StartAll.</remarks>
        public int TotalGlobalSteps
        {
            // Fixed at construction, because no member changes it afterwards.
            get { return _totalGlobalSteps; }
        }

        /// <summary>
        /// The current global step you should handle the event for. Since the steps are counted
        /// begining with 1 the current step is the number of the step DONE! You
        /// can't do common array counting with it.
        /// </summary>
        /// <remarks>This property is only valid if the ProgressType is
        /// set to StartGlobal.</remarks>
        public int CurrentGlobalStep
        {
            get { return _currentGlobalStep; }
            set { _currentGlobalStep = value; }
        }

        /// <summary>
        /// This property resembles the description to the current global step.
        /// </summary>
        /// <remarks>This property is only valid if the ProgressType is
        /// set to StartGlobal.</remarks>
        public string StepGlobalDescription
        {
            get { return _stepGlobalDescription; }
            set { _stepGlobalDescription = value; }
        }

        /// <summary>
        /// This property resembles the description to the current intern step.
        /// </summary>
        /// <remarks>This property is only valid if the ProgressType is
        /// set to StartIntern or Step.</remarks>
        public string StepDescription
        {
            get { return _stepDescription; }
            set { _stepDescription = value; }
        }

        /// <summary>
        /// This constructor builds a new coProgressChangedEventArgs object.
        /// </summary>
        /// <param name="TotalGlobalSteps">the count of global steps that will occur.</param>
        /// <remarks>
        /// This constructor builds a new coProgressChangedEventArgs object.
        /// Since the constructor already knows all relevant information it should
        /// immediately dispatched using the POProgressChanged event.
        /// </remarks>
        public coProgressChangedEventArgs(int TotalGlobalSteps)
        {
            // A new instance starts in StartAll with both counters at zero, so the first
            // NextGlobalStep yields global step 1 and the first NextStep yields step 1.
            _totalGlobalSteps = TotalGlobalSteps;
            _totalSteps = 0;
            _currentGlobalStep = 0;
            _currentStep = 0;
            _progressType = coProgressType.StartAll;
        }

        /// <summary>
        /// This procedure can be called every time a new step has been done.
        /// </summary>
        /// <param name="Description">a description what has been done, e.g. "Reading file".</param>
        /// <remarks>This method increases the CurrentStep member. DON'T handle
        /// this method anew in your POProgressChange event executing procedure.</remarks>
        public void NextStep(string Description)
        {
            // Counting starts from 1, so after the first NextStep CurrentStep is 1. It is not
            // checked against TotalSteps and can run past it.
            _currentStep += 1;
            _stepDescription = Description;
            _progressType = coProgressType.Step;
        }

        /// <summary>
        /// This procedure can be called every time a new global step has been done.
        /// </summary>
        /// <param name="GlobalDescription">a description to the global step, e.g. "Create settings file".</param>
        /// <param name="TotalSteps">the total count of intern steps that will happen
        /// in the new global step.</param>
        /// <remarks>
        /// This procedure should be call in the beginning of the new global step i.e.
        /// when the previous global step has been finished. It initializes a new
        /// intern step. Therefore the CurrentStep parameter is resetted and a new
        /// TotalSteps value is assigned. You shouldn't handle CurrentStepIncrease whilst
        /// handling NextGlobalStep in your POProgressChange event execution procedure.
        /// </remarks>
        public void NextGlobalStep(string GlobalDescription, int TotalSteps)
        {
            // Every new global step restarts the inner counter at zero and clears the inner
            // description, so the inner steps of one global step never carry into the next.
            // TotalSteps is replaced, not added to.
            _currentGlobalStep += 1;
            _stepGlobalDescription = GlobalDescription;
            _totalSteps = TotalSteps;
            _currentStep = 0;
            _stepDescription = "";
            _progressType = coProgressType.StartGlobal;
        }

        /// <summary>
        /// Use this method to do individual POProgress implementations.
        /// </summary>
        /// <param name="PT">the new progress type</param>
        /// <param name="Message">a message that can be used inside the POProgressChanged event.</param>
        public void SetMessage(coProgressType PT, string Message)
        {
            // Only the type and StepDescription change; the counters and the global description
            // keep their previous values.
            _progressType = PT;
            _stepDescription = Message;
        }
    }
}
