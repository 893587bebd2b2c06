/*
 * Only the company code is taken at construction; all three properties have private setters, so
 * outside code cannot change them.
 */
using System.Collections.Generic;

namespace EntityServices.DTO
{
  public class PriceChangeAuditSearchDTO : BaseSearchDTO
  {
    public PriceChangeAuditSearchDTO(long companyCode) 
    {
        CompanyCode = companyCode;
    }

    public long CompanyCode { get; private set; }

    public long ProductId { get; private set; }
    public List<long> ProductIds {  get; private set; } 
  }
}
