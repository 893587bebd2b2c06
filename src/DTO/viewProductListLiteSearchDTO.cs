/*
 * Adds an Inactive flag, description text, a company code and a nullable modify date.
 */
using System;

namespace EntityServices.DTO
{
  public class viewProductListLiteSearchDTO : BaseSearchDTO
  {
    public bool Inactive { get; set; }
    public string Description { get; set; }
    public long CompanyCode { get; set; }
    public DateTime? ModifyDate { get; set; }
  }
}
