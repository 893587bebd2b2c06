/*
 * Search criteria made of four string fields and an int ClassId that only code in the same
 * assembly can set.
 */
namespace EntityServices.DTO {
    public class viewRetailOrbitClassMappingSearchDTO : BaseSearchDTO {

        public string PkId { get; set; }
        public string ClassName { get; set; }
        public string ClassCode { get; set; }
        public string Department { get; set; }
        public int ClassId { get; internal set; }

        public viewRetailOrbitClassMappingSearchDTO() {
        }
    }
}
