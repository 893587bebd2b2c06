/*
 * Adds a company code, a report name, a nullable report type and an ExcludeFactory flag.
 */
namespace EntityServices.DTO
{
  public class ReportDefinitionSearchDTO : BaseSearchDTO
  {
    /// <summary>
    /// A null companyCode becomes 0 through GetValueOrDefault; reportName also fills DisplayName,
    /// and ExcludeFactory starts false.
    /// </summary>
    public ReportDefinitionSearchDTO(string reportName, long? companyCode)
    {
        CompanyCode = companyCode.GetValueOrDefault();
        ReportName = reportName;
        DisplayName = reportName;
        ExcludeFactory = false;
    }
    public long CompanyCode { get; set; }
    public string? ReportName { get; set; }
    public int? ReportType { get; set; }
    public bool ExcludeFactory { get; set; }
  }
}
