using System;
using System.Net.Mail;
using DevExpress.XtraReports.UI;
using EntityServices.EmailClasses;
using EntityServices.Models;
using EntityServices.ViewModels;
using RT2_5.Models.Interfaces;

namespace EntityServices.Utilities
{
    /// <summary>
    /// Sends e-mails through the configured SMTP server (RtEmail).
    /// </summary>
    public static class EmailOperations
    {
        /// <summary>
        /// Sends the message of emailInfo with the caller's attachment under its name, or else with
        /// the report attached as a PDF when attachReport is set. Returns false after logging when
        /// the mail could not be sent.
        /// </summary>
        public static bool SendEmail(EmailConfigViewModel emailConfig, EmailSubjectBodyInfo emailInfo, XtraReport report, bool attachReport,
            Attachment attachment, ILoggingService logger, string loggingLevel)
        {
            try
            {
                using (var email = new RtEmail(emailConfig, emailInfo))
                {
                    if (attachment != null)
                        email.AddAttachment(attachment);
                    else if (attachReport)
                        email.AddAttachment(report);
                    var result = email.SendAsync().GetAwaiter().GetResult();
                    if (!result.IsSuccess)
                        logger.LogException(result.Exception ?? new Exception(result.Message), string.Empty, string.Empty, string.Empty, loggingLevel);
                    return result.IsSuccess;
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return false;
        }
    }
}
