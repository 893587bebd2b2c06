/*
 * Extends BaseSearchDTO with six string fields, all null after the empty constructor; CustomerId
 * is among them as a string rather than a number.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procSearchCustomerSearchDTO: BaseSearchDTO {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Company { get; set; }
        public string CustomerId { get; set; }
        public procSearchCustomerSearchDTO() { }
    }
}
