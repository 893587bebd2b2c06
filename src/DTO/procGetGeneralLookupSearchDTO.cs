/*
 * Extends BaseSearchDTO with a company code and eleven Include flags, each initialised to false,
 * so a caller turns on only the lookup groups it wants. The constructor is empty, so a new
 * instance asks for none of them until flags are set.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procGetGeneralLookupSearchDTO : BaseSearchDTO {
        public bool IncludeDept { get; set; } = false;
        public bool IncludeCatg { get; set; } = false;
        public bool IncludeSubCatg { get; set; } = false;
        public bool IncludeBrand { get; set; } = false;
        public bool IncludeVend { get; set; } = false;
        public bool IncludeColor { get; set; } = false;
        public bool IncludeProductType { get; set; } = false;
        public bool IncludeReturnReason { get; set; } = false;
        public bool IncludeInvGroup { get; set; } = false;
        public bool IncludePromoTags { get; set; } = false;
        public bool IncludeLabelLayouts { get; set; } = false;

        public procGetGeneralLookupSearchDTO() {
            
        }

        public long CompanyCode { get; set; }
    }
}
