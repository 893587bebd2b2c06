namespace EntityServices.Models
{
    /// <summary>
    /// The recipient address, subject and HTML body of one e-mail.
    /// </summary>
    public class EmailSubjectBodyInfo
    {
        public string Address { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }
}
