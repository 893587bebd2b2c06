namespace EntityServices.ViewModels
{
    /// <summary>
    /// One image of an e-mail template: the caption its tag names and the image's address.
    /// </summary>
    public class EmailTemplateImageViewModel : BaseViewModel
    {
        public string Caption { get; set; }
        public string ImageUrl { get; set; }
    }
}
