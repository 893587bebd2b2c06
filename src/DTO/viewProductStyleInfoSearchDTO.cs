/*
 * Holds product and group ids, sku strings, four description fields, size and color strings, and a
 * nullable non-inventory flag.
 */
namespace EntityServices.DTO
{
    public class viewProductStyleInfoSearchDTO : BaseSearchDTO
    {
        public viewProductStyleInfoSearchDTO()
        {
        }

        public long ProductId { get; set; }
        public long InvGroupId { get; set; }

        public string Sku { get; set; }
        public string SkuExtended { get; set; }
        public string Description { get; set; }
        public string Description2 { get; set; }
        public string Description3 { get; set; }
        public string Description4 { get; set; }
        public string Size1 { get; set; }
        public string Size2 { get; set; }
        public string Color { get; set; }
        /// <summary>
        /// Nullable, so besides true and false it can hold null when no value was chosen.
        /// </summary>
        public bool? IsNonInventory { get; set; }
    }
}
