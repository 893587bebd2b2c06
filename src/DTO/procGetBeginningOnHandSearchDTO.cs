/*
 * The constructor requires a company code and a start date, and because StartDate is a
 * non-nullable DateTime, a value is always present.
 */
using System;

namespace EntityServices.DTO
{
  public class procGetBeginningOnHandSearchDTO : BaseSearchDTO
  {
    public procGetBeginningOnHandSearchDTO(long companyCode, DateTime startDate)
    {
        CompanyCode = companyCode;
        StartDate = startDate;
    }

    public long CompanyCode { get; set; }

    public DateTime StartDate { get; set; }
  }
}
