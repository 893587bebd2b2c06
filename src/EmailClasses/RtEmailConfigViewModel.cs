/*
 * Holds SMTP settings for the RtEmail constructor that takes this type. The credentials and IV
 * arrive already encrypted, and certificate revocation checking defaults to on.
 */
namespace EntityServices.EmailClasses
{
    public class RtEmailConfigViewModel
    {
        public RtEmailConfigViewModel() 
        {
            CheckCertificateRevocation = true;
        }
        public string SmtpServer { get; set; }
        public int SmtpPort { get; set; }
        public string UsernameEncrypted { get; set; }
        public string PasswordEncrypted { get; set; }
        public string AES_IV { get; set; }
        public bool CheckCertificateRevocation { get; set; }
    }
}
