/*
 * Adds a company code, a nullable end date and a nullable department string.
 */
using System;

namespace EntityServices.DTO
{
    public class viewDepartmentTransactionSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public DateTime? EndDate { get; set; }
        public string? Department { get; set;}   
    }
}
