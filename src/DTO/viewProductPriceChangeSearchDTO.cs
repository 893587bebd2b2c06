/*
 * Extends BaseSearchDTO with product filter fields and works out SelectedFilterCount from them
 * each time it is read. CompanyCode, ExcludeId and ExcludeCaseProducts take no part in that count.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class viewProductPriceChangeSearchDTO: BaseSearchDTO {
        public viewProductPriceChangeSearchDTO() { }
        public long CompanyCode { get; set; }
        public string Sku { get; set; }
        public string SkuExtended { get; set; }
        public string Description { get; set; }
        public long? DepartmentCode { get; set; }
        public string Size1 { get; set; }
        public string Size2 { get; set; }
        public string Color { get; set; }
        public long CategoryCode { get; set; }
        public long SubCategoryId { get; set; }
        public string Brand { get; set; }
        public long BrandId { get; set; }

        /// <summary>
        /// Counts the seven strings that are not null, empty or whitespace, plus DepartmentCode,
        /// CategoryCode, SubCategoryId and BrandId when each is above 0, giving 0 to 11. Brand and
        /// BrandId count separately, so setting both adds 2. Example: Sku "A12", DepartmentCode
        /// null and BrandId 3 give 2.
        /// </summary>
        public int SelectedFilterCount {
            get {
                int num = 0;
                if(!string.IsNullOrWhiteSpace(Sku)) { num++; }
                if(!string.IsNullOrWhiteSpace(SkuExtended)) { num++; }
                if(!string.IsNullOrWhiteSpace(Description)) { num++; }
                if(!string.IsNullOrWhiteSpace(Size1)) { num++; }
                if(!string.IsNullOrWhiteSpace(Size2)) { num++; }
                if(!string.IsNullOrWhiteSpace(Color)) { num++; }
                // A null DepartmentCode counts as unset, because the null test runs before the
                // comparison.
                if(DepartmentCode != null && DepartmentCode > 0) { num++; }
                if(!string.IsNullOrWhiteSpace(Brand)) { num++; }
                if(CategoryCode > 0) { num++; }
                if(SubCategoryId > 0) { num++; }
                if(BrandId > 0) {  num++; }
                return num;
            }
        }

        public long ExcludeId { get; set; }
        public bool ExcludeCaseProducts { get; set; }
    }
}
