using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using EntityServices.Reports.Labels;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using RT2_5.Models;
using RT2_5.Models.Extensions;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace EntityServices.Utilities
{
    public class PrinterTools
    {
        public static System.Drawing.Printing.PrinterSettings.StringCollection GetInstalledPrinters(string loggingLevel)
        {
            // If reading the installed printers throws a Win32Exception, the error is logged and
            // callers get this one-item collection holding an empty name rather than null.
            string[] printerNames = new string[] { "" };
            PrinterSettings.StringCollection stringCollection = new PrinterSettings.StringCollection(printerNames);
            try
            {
                stringCollection = PrinterSettings.InstalledPrinters;
            }
            catch (Win32Exception ex)
            {

                LoggingService.Instance.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel,false);
            }

            return stringCollection;
        }

        /// <summary>
        /// Builds a throwaway PrintDocument aimed at the named printer and reports whether the
        /// framework accepts that name; any exception is logged and treated as an invalid printer.
        /// </summary>
        public static bool IsValid(string printerName, string loggingLevel)
        {
            bool isValidPrinter = false;

            try
            {
                PrintDocument printDocument = new PrintDocument();
                printDocument.PrinterSettings.PrinterName = printerName;
                isValidPrinter = printDocument.PrinterSettings.IsValid;
            }
            catch (Exception ex)
            {

                LoggingService.Instance.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false,"","","","","IsValid",@"C:\RT2_5 Dev\RT2_5-ALPHA\EntityServices\Utilities\PrinterTools.cs",53);
                isValidPrinter = false;
            }

            return isValidPrinter;
        }

        public static XtraReport BuildReport(List<ProductLabelViewModel> labelList, string layoutName)
        {
            XtraReport report = new XtraReport();
            // A null layoutName also reaches the default branch, because C# matches a null string
            // only to default when there is no null case.
            switch (layoutName)
            {
                case "Label 2.25 x 1.25":
                    report = new LabelReport2_25By1_25();
                    break;

                case "Avery 5160 Product Labels":
                    report = new LabelAvery5160Products();
                    break;

                // "Label 1 x 1.25" falls through to default, so it shares the LabelReport1By1_25
                // layout with every unrecognised layout name.
                case "Label 1 x 1.25":

                default:
                    report = new LabelReport1By1_25();
                    break;
            }

            // Every built report gets the same label list as its data source, whichever layout
            // class was chosen.
            report.DataSource = labelList;

            return report;
        }

        public static XtraReport BuildReport(ReportDefinition reportDef, List<ProductLabelViewModel> labelList, ExCoreInfo exCoreInfo )
        {
            XtraReport report = new XtraReport();
            // The stored layout text is converted with ASCII encoding, so any character outside
            // ASCII becomes '?' before the XML is parsed.
            byte[] bytes = Encoding.ASCII.GetBytes(reportDef.ReportLayout);

            using (var layoutStream = new System.IO.MemoryStream(bytes))
            {
                try
                {
                    // If the layout fails to load, the error is logged and execution continues, so
                    // the caller still gets a named report bound to the data, just without the
                    // stored layout.
                    report.LoadLayoutFromXml(layoutStream, true);
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, exCoreInfo, false);
                }
                

                report.Name = reportDef.ReportName;
            }

            report.DataSource = labelList;

            return report;
        }

        public static XtraReport BuildReport(ReportDefinition reportDef, List<PurchaseOrderCoverLetterData> labelList, ExCoreInfo exCoreInfo)
        {
            XtraReport report = new XtraReport();
            byte[] bytes = Encoding.ASCII.GetBytes(reportDef.ReportLayout);

            // Same steps as the label overload, but the data source is cover letter data rather
            // than product labels.
            using (var layoutStream = new System.IO.MemoryStream(bytes))
            {
                try
                {
                    report.LoadLayoutFromXml(layoutStream, true);
                }
                catch (Exception ex)
                {
                    LoggingService.Instance.LogException(ex, exCoreInfo, false);
                }


                report.Name = reportDef.ReportName;
            }

            report.DataSource = labelList;

            return report;
        }

        //shortestbarcodes
        public static List<ProductLabelViewModel> LoadShortestBarcodes(PersistenceManager manager, List<ProductLabelViewModel> labelList, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
        {
          
            // Grouping by Id keeps one Id per product, so labels with Ids 5, 5 and 7 produce the
            // list [5, 7] and each product is queried once.
            List<long> productIds = labelList
                   .GroupBy(x => x.Id)
                   .Select(g => g.First().Id)
                   .ToList();

            Dictionary<long, string> products = new Dictionary<long, string>();

            EntityList<viewProductShortestBarcode> productBarcodeList = new EntityList<viewProductShortestBarcode>();

            // The Id list is split by Batch using this size, and each group becomes a separate
            // In-clause query.
            int batchSize = 100;

            foreach (var batch in productIds.Batch(batchSize))
            {
                // A new service is created and disposed for each batch, while all results
                // accumulate in the one productBarcodeList.
                using (var productService = new viewProductShortestBarcodeService())
                {
                    var query = new RdbQuery(typeof(viewProductShortestBarcode));

                    query.AddClause(viewProductShortestBarcodeDataRow.IdEntityColumn, EntityQueryOp.In, batch);
                    productBarcodeList.AddRange(productService.ToEntityList(manager, logger, query, strategy, loggingLevel));
                }
            }

            // ToDictionary throws ArgumentException if the view returns two rows with the same Id,
            // so at most one row per Id is expected.
            products = productBarcodeList.ToDictionary(x => x.Id,x => x.Barcode);
            
            // Labels are changed in place; a label whose Id has no row keeps its current Barcode,
            // and several labels sharing an Id all get the same barcode.
            foreach (var label in labelList)
            {
                if (products.ContainsKey(label.Id))
                    label.Barcode = products[label.Id];
                
            }

            // The returned list is the same instance that was passed in, now holding the updated
            // barcodes.
            return labelList;
        }

        public static PrintableComponentLink BuildDefaultPrintableComponentLink(PrintingSystem printingSystem1)
        {
            // Each call returns a new link with default settings.
            PrintableComponentLink componentLink1 = new PrintableComponentLink();

            return componentLink1;
        }

        public static void SendLabelsToPrinter(List<ProductLabelViewModel> labelList, string layoutName,  string printerName)
        {
            // Builds the report from the fixed layout names and prints it straight away, with no
            // error handling and no preview fallback.
            var report = BuildReport(labelList, layoutName);
            report.Print(printerName);
        }

        public static void PrintReport(XtraReport report, string printerName, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // A null, empty or whitespace printer name is not treated as an error; the user
                // gets a modal preview and can pick a printer there.
                if (!string.IsNullOrWhiteSpace(printerName))
                {
                    report.Print(printerName);
                }
                else
                {
                    PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
                }

            }
            catch (Exception ex)
            {

                logger.LogException(ex, exCoreInfo, false);

                // Only the invalid printer settings message for this printer name leads to a
                // preview; any other print failure is logged and nothing else happens.
                if (ex.Message.Contains("Settings to access printer '" + printerName + "' are not valid."))
                {
                    PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
                }
            }
        }

        public static void PrintReport(XtraReport report, string printerName, int copies, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(printerName))
                {
                    // Print is called once per copy, so a copies value of zero or less prints
                    // nothing and shows no preview; if copy 3 fails, copies 1 and 2 are already
                    // printed and the rest are skipped.
                    for (int i = 0; i < copies; i++)
                    {
                        report.Print(printerName);
                    }
                   
                }
                else
                {
                    PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
                }

            }
            catch (Exception ex)
            {

                logger.LogException(ex, exCoreInfo, false);

                if (ex.Message.Contains("Settings to access printer '" + printerName + "' are not valid."))
                {
                    PrinterTools.ShowPreviewDialog(report, logger, exCoreInfo);
                }
            }
        }

        public static void PrintReport_Task(XtraReport report, string printerName, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // The print runs on a thread-pool thread and is not awaited; the caller gets no
            // completion signal, and exceptions are handled and logged inside PrintReport.
            Task.Run(() => PrintReport(report, printerName, logger, exCoreInfo));
        }

        public static void ShowPreviewDialog(XtraReport report, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // Wraps the report in a print tool and opens its preview window.
                ReportPrintTool printTool = new ReportPrintTool(report, false);
                // SaveState is false, so the window does not keep a size or position from earlier
                // runs and always opens centred, maximised and on top.
                printTool.PreviewForm.SaveState = false;

                printTool.PreviewForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                printTool.PreviewForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                printTool.PreviewForm.TopMost = true;
                // Blocks until the user closes the modal preview; any error while opening it is
                // logged rather than passed to the caller.
                printTool.ShowPreviewDialog();
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            

        }

        /// <summary>
        /// Uses the same window settings as ShowPreviewDialog, but ShowPreview opens the preview
        /// without blocking.
        /// </summary>
        public static void ShowPreview(XtraReport report, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                ReportPrintTool printTool = new ReportPrintTool(report, false);
                printTool.PreviewForm.SaveState = false;

                printTool.PreviewForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                printTool.PreviewForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                printTool.PreviewForm.TopMost = true;
                printTool.ShowPreview();
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }


        }
    }
}
