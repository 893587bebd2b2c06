/*
 * Extends BaseSearchDTO with catalog filter fields and works out SelectedFilterCount from them
 * each time it is read.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class  procSelectProductCatalogSearchDTO: BaseSearchDTO {
        public long InvGroupId { get; set; }
        public string Sku { get; set; }
        public string SkuExtended { get; set; }
        public string DescriptionContains { get; set; }
        public string Size1 { get; set; }
        public string Size2 { get; set; }
        public string Color { get; set; }
        public long DepartmentCode { get; set; }
        public long CategoryCode { get; set; }
        public long SubcategoryCode { get; set; }
        public string Vendor { get; set; }
        public string Brand { get; set; }

        /// <summary>
        /// Counts the filters that are set. Each of the eight strings counts when it is not null,
        /// empty or whitespace. Each of the three codes counts only when it is above 0, so negative
        /// values do not count. InvGroupId is never counted, so the result runs from 0 to 11.
        /// Example: Sku "A12", Color "  " and DepartmentCode 4 give 2.
        /// </summary>
        public int SelectedFilterCount {
            get {
                int num = 0;
                if(!string.IsNullOrWhiteSpace(Sku)) { num++; }
                if(!string.IsNullOrWhiteSpace(SkuExtended)) { num++; }
                if(!string.IsNullOrWhiteSpace(DescriptionContains)) { num++; }
                if(!string.IsNullOrWhiteSpace(Size1)) { num++; }
                if(!string.IsNullOrWhiteSpace(Size2)) { num++; }
                if(!string.IsNullOrWhiteSpace(Color)) { num++; }
                if(DepartmentCode > 0) { num++; }
                if(CategoryCode > 0) { num++; }
                if(SubcategoryCode > 0) { num++; }
                if(!string.IsNullOrWhiteSpace(Vendor)) { num++; }
                if(!string.IsNullOrWhiteSpace(Brand)) { num++; }
                return num;
            }
        }
    }
}
