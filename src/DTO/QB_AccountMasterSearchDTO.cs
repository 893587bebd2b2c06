/*
 * Holds a company code and a list of account type strings. The constructor creates an empty list,
 * so callers can add to it without a null check.
 */
using System.Collections.Generic;

namespace EntityServices.DTO
{
    public class QB_AccountMasterSearchDTO : BaseSearchDTO
    {
        public QB_AccountMasterSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
            AccountTypeList = new List<string>();
        }

        public long CompanyCode { get; set; }
        public List<string> AccountTypeList { get; set; }

    }
}
