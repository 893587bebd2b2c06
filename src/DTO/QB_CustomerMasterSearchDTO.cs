/*
 * Holds a company code fixed by the constructor plus optional name, email and id strings and a
 * display name list.
 */
using System.Collections.Generic;

namespace EntityServices.DTO
{
    public class QB_CustomerMasterSearchDTO : BaseSearchDTO
    {
        public QB_CustomerMasterSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }

        public string CompanyName { get; set; }
        public string Other { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string CustomerDid { get; set; }

        /// <summary>
        /// Starts as an empty list, unlike the string criteria, which stay null until set.
        /// </summary>
        public List<string> DisplayNameList { get; set; } = new List<string>();
    }
}
