namespace IXVEVO.CommonTools.CSI
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Logs every unhandled exception and tells the user of it in a message box.
    /// </summary>
    public class UnhandledExceptionHandler
    {
        private readonly ILogger m_logger;
        private string m_messageBoxCaption;
        private string m_defaultMessage;
        private string m_retryButtonText;

        /// <summary>
        /// A Constructor of UnhandledExceptionHandler class; it hooks the unhandled exception events.
        /// </summary>
        /// <param name="logger">An <see cref="ILogger"/> object</param>
        public UnhandledExceptionHandler(ILogger logger)
        {
            m_logger = logger;
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => Handle(e.ExceptionObject as Exception);
            Application.ThreadException += (sender, e) => Handle(e.Exception);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the box shows the customer friendly message
        /// instead of the exception's own text.
        /// </summary>
        public bool ShowCustomerFriendlyExceptionMessage { get; set; }

        /// <summary>
        /// Sets the texts of the customer friendly message box.
        /// </summary>
        /// <param name="caption">The caption of the box.</param>
        /// <param name="defaultMessage">The message.</param>
        /// <param name="retryButtonText">The text that tells the user how to retry.</param>
        public void SetMessagBoxStrings(string caption, string defaultMessage, string retryButtonText)
        {
            m_messageBoxCaption = caption;
            m_defaultMessage = defaultMessage;
            m_retryButtonText = retryButtonText;
        }

        private void Handle(Exception exception)
        {
            m_logger.LogError("Unhandled exception: " + exception, LogCat.AppLaunch);

            if (ShowCustomerFriendlyExceptionMessage)
            {
                MessageBox.Show(m_defaultMessage + Environment.NewLine + Environment.NewLine + m_retryButtonText, m_messageBoxCaption);
            }
            else
            {
                MessageBox.Show(exception.Message);
            }
        }
    }
}
