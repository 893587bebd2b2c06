namespace EntityServices.ViewModels
{
    /// <summary>
    /// One customer address label: the customer's name and the address in print lines.
    /// </summary>
    public class AddressPrintLabelViewModel : AddressViewModel
    {
        public string CustomerFullName { get; set; }

        /// <summary>
        /// Street lines then "City, State Zip"; an empty second street line is left out.
        /// </summary>
        public string AddressInfoPrint =>
            Address1 + (string.IsNullOrWhiteSpace(Address2) ? "" : System.Environment.NewLine + Address2)
            + System.Environment.NewLine + City + ", " + State + " " + Zip;
    }
}
