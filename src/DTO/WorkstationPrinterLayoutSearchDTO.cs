/*
 * Search values for workstation printer layouts by company, layout, printer type and workstation
 * id, with IncludeSpans and a nullable IsEnabled.
 */
namespace EntityServices.DTO
{
    public class WorkstationPrinterLayoutSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public bool IncludeSpans { get; set; }
        public bool? IsEnabled { get; set; }
        public long PrinterLayoutId { get; set; }
        public long PrinterTypeId { get; set; }
        public long WorkstationId { get; set; }
    }
}
