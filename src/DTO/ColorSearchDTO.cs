/*
 * Implements IDataTransmissionObject without BaseSearchDTO, so it has no retry or paging defaults;
 * it adds a company code, color text and an excluded id.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO
{
  public class ColorSearchDTO : IDataTransmissionObject
  {
    public long Id { get; set; }
    public bool ExcludeInactive { get; set; }
    public long CompanyCode { get; set; }
    public string DisplayName { get; set; }
    public string? Color { get; set; }
    public long ExcludeId { get; set; }
  }
}
