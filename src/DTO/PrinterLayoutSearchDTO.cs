/*
 * Implements IDataTransmissionObject directly, without BaseSearchDTO's paging defaults, and holds
 * a company code, a display name, color text and a report definition id.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO
{
  public class PrinterLayoutSearchDTO : IDataTransmissionObject
  {
    public long Id { get; set; }
    public bool ExcludeInactive { get; set; }
    public long CompanyCode { get; set; }
    public string? DisplayName { get; set; }
    public string? Color { get; set; }
    public long ReportDefinitionId { get; set; }
  }
}
