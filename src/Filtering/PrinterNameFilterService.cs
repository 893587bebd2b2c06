using System.Collections.Generic;
using System.Drawing.Printing;

namespace EntityServices.Filtering
{
    /// <summary>
    /// The printers installed on this machine, numbered from 0 in the order the system lists them.
    /// </summary>
    public static class PrinterNameFilterService
    {
        public static List<FilterTypeBase> GetPrinterNames()
        {
            var printers = new List<FilterTypeBase>();
            foreach (string name in PrinterSettings.InstalledPrinters)
                printers.Add(new FilterTypeBase { Id = printers.Count, Name = name });
            return printers;
        }
    }
}
