using System;

namespace com.solradex.emcheck.android.devices
{
    /// <summary>
    /// Raised when a model can't start its task
    /// </summary>
    public class ModelException : Exception
    {
        /// <summary>
        /// Thrown by performTask when the model already has a task running.
        /// </summary>
        public ModelException(string message)
            : base(message)
        {
        }
    }
}
