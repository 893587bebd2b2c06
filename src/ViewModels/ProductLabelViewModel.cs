namespace EntityServices.ViewModels
{
    /// <summary>
    /// One product label to print: the product and the barcode printed on it.
    /// </summary>
    public class ProductLabelViewModel : BaseViewModel
    {
        public long Id { get; set; }
        public string Barcode { get; set; }
    }
}
