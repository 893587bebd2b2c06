using System.Collections.Generic;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// An e-mail template: subject, body, and the images whose [IMG:caption] tags the body holds.
    /// </summary>
    public class EmailTemplateViewModel : BaseViewModel
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public List<EmailTemplateImageViewModel> EmailTemplateImages { get; set; } = new List<EmailTemplateImageViewModel>();
    }
}
