/*
 * Configures DevExpress pivot grids and their printouts. It fills a print header and footer with
 * the layout name, the user and page/date placeholders, and applies one number format to every
 * cell and value format of a field. It also locks a field out of the end user's layout controls
 * and computes two custom summaries from a cell's drill-down rows. The summary helpers are meant
 * to be called from a CustomSummary event with the field names to read, and each walks every
 * underlying row once and returns the value to display. The methods share no state.
 */
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraPrinting;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace EntityServices.Utilities
{
    public static class PivotGridTools
    {
        /// <summary>
        /// Mutates and returns the same PageHeaderFooter. The header gets two lines, an empty first
        /// line above the layout name, in bold at headerFontSize using the existing header font's
        /// family. The footer gets page count, user and print date. The bracketed texts are
        /// DevExpress page-info placeholders filled in when the document is rendered, and
        /// IncreaseMarginsByContent lets the margins grow so the added lines are not clipped.
        /// </summary>
        public static PageHeaderFooter BuildPivotHeaderFooter(PageHeaderFooter phf, string pLayoutName,
            int headerFontSize, string username)
        {
            string pStoreNameLine = "";
            string pLayoutNameLine = pLayoutName;
            phf.Header.Content.Clear();
            phf.Header.Content.AddRange(new string[] { pStoreNameLine, pLayoutNameLine });
            phf.Header.LineAlignment = BrickAlignment.Center;
            Font font = new Font(phf.Header.Font.Name, headerFontSize, FontStyle.Bold);
            phf.Header.Font = (DevExpress.Drawing.DXFont)font;
            string pTotalPageLine = "Pages: [Page # of Pages #]";
            string pUserLine = $"User: {username}";
            string pDateLine = "Date: [Date Printed]";
            phf.Footer.Content.Clear();
            phf.Footer.Content.AddRange(new string[] { pTotalPageLine, pUserLine, pDateLine });
            phf.Footer.LineAlignment = BrickAlignment.Center;
            phf.IncreaseMarginsByContent = true;
            return phf;
        }

        /// <summary>
        /// Same effect as FormatFieldAs(field, Numeric, "P"). "P" multiplies by 100 and appends a
        /// percent sign, so the data must be a fraction: 0.25 shows as about 25.00 %, while a
        /// stored 25 would show as 2,500.00 %.
        /// </summary>
        public static void FormatFieldAsPercentage(PivotGridField pivotGridField)
        {
            pivotGridField.CellFormat.FormatString = "P";
            pivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridField.GrandTotalCellFormat.FormatString = "P";
            pivotGridField.GrandTotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridField.TotalCellFormat.FormatString = "P";
            pivotGridField.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridField.TotalValueFormat.FormatString = "P";
            pivotGridField.TotalValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridField.ValueFormat.FormatString = "P";
            pivotGridField.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        }

        /// <summary>
        /// "0.##" keeps at most two decimals and drops trailing zeros: 3.456 shows as 3.46, 3.5 as
        /// 3.5 and 3 as 3.
        /// </summary>
        public static void FormatFieldAsNumeric2Places(PivotGridField pivotGridField)
        {
            PivotGridTools.FormatFieldAs(pivotGridField, DevExpress.Utils.FormatType.Numeric, "0.##");
        }

        /// <summary>
        /// Writes the same type and pattern into all five formats the field uses (cells, totals,
        /// grand totals, total headers and field values), so the field reads the same wherever it
        /// appears.
        /// </summary>
        public static void FormatFieldAs(PivotGridField pivotGridField, DevExpress.Utils.FormatType formatType, string formatString)
        {
            pivotGridField.CellFormat.FormatString = formatString;
            pivotGridField.CellFormat.FormatType = formatType;
            pivotGridField.GrandTotalCellFormat.FormatString = formatString;
            pivotGridField.GrandTotalCellFormat.FormatType = formatType;
            pivotGridField.TotalCellFormat.FormatString = formatString;
            pivotGridField.TotalCellFormat.FormatType = formatType;
            pivotGridField.TotalValueFormat.FormatString = formatString;
            pivotGridField.TotalValueFormat.FormatType = formatType;
            pivotGridField.ValueFormat.FormatString = formatString;
            pivotGridField.ValueFormat.FormatType = formatType;
        }

        /// <summary>
        /// Removes the field from the customization form and from totals and grand totals, and
        /// blocks dragging, hiding, sorting, expanding and editing. Filtering and sort-by-summary
        /// stay allowed, so the field can still filter or order the grid.
        /// </summary>
        public static void FullyHideField(PivotGridField field)
        {
            field.Options.AllowDrag = DevExpress.Utils.DefaultBoolean.False;
            field.Options.AllowEdit = false;
            field.Options.AllowExpand = DevExpress.Utils.DefaultBoolean.False;
            field.Options.AllowFilter = DevExpress.Utils.DefaultBoolean.True;
            field.Options.AllowFilterBySummary = DevExpress.Utils.DefaultBoolean.True;
            field.Options.AllowHide = DevExpress.Utils.DefaultBoolean.False;
            field.Options.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            field.Options.AllowSortBySummary = DevExpress.Utils.DefaultBoolean.True;
            field.Options.ReadOnly = true;
            field.Options.ShowCustomTotals = false;
            field.Options.ShowGrandTotal = false;
            field.Options.ShowInCustomizationForm = false;
            field.Options.ShowTotals = false;
        }

        /// <summary>
        /// Returns sum(numerator) / sum(denominator) over the cell's drill-down rows, a weighted
        /// ratio rather than an average of per-row ratios. Rows (10, 4) and (5, 1) give 15 / 5 =
        /// 3.00. A zero denominator sum returns 0 instead of throwing.
        /// </summary>
        public static decimal CustomSummary_Average(PivotGridCustomSummaryEventArgs e, string numeratorField, string divisorField, int roundPrecision = 2)
        {
            decimal retVal = 0;
            var drillDownDataSource_ReceivedQty = ((PivotGridCustomSummaryEventArgsBase<PivotGridField>)e).CreateDrillDownDataSource();
            System.Collections.Hashtable htReceivedQty = new System.Collections.Hashtable();
            decimal numSum = 0;
            decimal denSum = 0;
            for (int i = 0; i < drillDownDataSource_ReceivedQty.Count; i++)
            {
                PivotDrillDownDataRow row = drillDownDataSource_ReceivedQty[i] as PivotDrillDownDataRow;
                var numerator = row[numeratorField];
                var divisor = row[divisorField];

                decimal numerator_num;
                // TryParse leaves the out value at 0 when the value is null or does not parse, so
                // a bad value adds nothing rather than aborting the summary.
                Decimal.TryParse(numerator?.ToString(), out numerator_num);
                decimal divisor_num;
                Decimal.TryParse(divisor?.ToString(), out divisor_num);
                numSum += numerator_num;
                denSum += divisor_num;
            }
            if (denSum != 0)
                retVal = decimal.Round((numSum / denSum), roundPrecision);
            return retVal;
        }

        /// <summary>
        /// Returns the single distinct value of fieldName among the drill-down rows, or
        /// "[Multiple]" when more than one distinct value appears. With no rows it returns an empty
        /// string.
        /// </summary>
        public static string CustomSummary_ShowUnique(PivotGridCustomSummaryEventArgs e, string fieldName)
        {
            string retVal = string.Empty;
            var drillDownDataSource_ReceivedQty = ((PivotGridCustomSummaryEventArgsBase<PivotGridField>)e).CreateDrillDownDataSource();
            System.Collections.Generic.List<string> sumListUnique = new System.Collections.Generic.List<string>();
            string firstValue = "";
            for (int i = 0; i < drillDownDataSource_ReceivedQty.Count; i++)
            {
                // A row that throws while being read is skipped and does not affect the result.
                try
                {
                    PivotDrillDownDataRow row = drillDownDataSource_ReceivedQty[i] as PivotDrillDownDataRow;
                    var storeField = row[fieldName];
                    string storeFieldString = Convert.ToString(storeField);
                    // Rows already holding the "[Multiple]" marker are skipped, so they neither
                    // become the first value nor count toward the distinct total.
                    if (storeFieldString != "[Multiple]")
                    {
                        if (firstValue == "") firstValue = storeFieldString;
                        if (!sumListUnique.Contains(storeFieldString)) sumListUnique.Add(storeFieldString);
                    }
                }
                catch
                {
                }
            }
            // With exactly one distinct value that value is firstValue, so returning firstValue
            // returns it.
            if (sumListUnique.Count > 1) retVal = "[Multiple]"; else retVal = firstValue;
            return retVal;
        }
    }
}
