using System;

namespace Galtania.SLFramework.Windows
{
    /// <summary>
    /// Contains information about the result of a dialog.
    /// </summary>
    /// <remarks>
    /// Was an Generic in Silverlight but could not because of missing data context forwarding in WPF
    /// </remarks>
    public class DialogResultEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the dialog result.
        /// </summary>
        /// <value>The dialog result.</value>
        public DialogResults DialogResult { get; private set; }

        /// <summary>
        /// Returns the content after the dialog has closed.
        /// </summary>
        public object Result { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DialogResultEventArgs"/>.
        /// </summary>
        /// <param name="dialogResult">The dialog result.</param>
        /// <param name="resultData">The data the dialog returns.</param>
        public DialogResultEventArgs(DialogResults dialogResult, object resultData)
        {
            this.DialogResult = dialogResult;
            this.Result = resultData;
        }
    }
}
