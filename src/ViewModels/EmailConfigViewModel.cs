namespace EntityServices.ViewModels
{
    /// <summary>
    /// SMTP settings for sending mail. User name and password are kept encrypted (with AES_IV) and
    /// are decrypted only when the mail is sent.
    /// </summary>
    public class EmailConfigViewModel : BaseViewModel
    {
        public string SmtpServer { get; set; }
        public int SmtpPort { get; set; }
        public string EncryptedUsername { get; set; }
        public string EncryptedPassword { get; set; }
        public string AES_IV { get; set; }
        public bool CheckCertificateRevocation { get; set; } = true;
        public string SmtpEmailAddress { get; set; }
        public string SmtpEmailFromName { get; set; }
    }
}
