/*
 * Search criteria holding only a DepartmentCode, which is 0 until assigned.
 */
namespace EntityServices.DTO {
    public class viewDepartmentProductCountSearchDTO : BaseSearchDTO {

        public long DepartmentCode { get; set; }

        public viewDepartmentProductCountSearchDTO() {
        }
    }
}
