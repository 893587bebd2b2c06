/*
 * Adds a company code, a nullable Selected flag and a list of provider names to BaseSearchDTO.
 */
using System.Collections.Generic;

namespace EntityServices.DTO
{
    public class WebStoreProviderSearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// Selected starts true and ProviderNames starts as an empty list, so the list is not null
        /// on a new instance.
        /// </summary>
        public WebStoreProviderSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
            Selected = true;
            ProviderNames = [];
        }

        public long CompanyCode { get; set; }
        public bool? Selected { get; set; }
        public List<string> ProviderNames { get; set; }
    }
}
