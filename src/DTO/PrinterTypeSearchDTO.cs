/*
 * Implements IDataTransmissionObject directly, with a company code, a display name and color text.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO
{
  public class PrinterTypeSearchDTO : IDataTransmissionObject
  {
    public long Id { get; set; }
    public bool ExcludeInactive { get; set; }
    public long CompanyCode { get; set; }
    public string? DisplayName { get; set; }
    public string? Color { get; set; }
    /// <summary>
    /// Only code in the same assembly can set this flag.
    /// </summary>
    public bool IncludeLayouts { get; internal set; }
  }
}
