/*
 * The same card receipt block as the 40-column subreport, laid out for a 750-unit page. Caption
 * labels take 0–150 and values take 150–750, and the full-width rows span all 750 units. The
 * fourteen 14-unit rows, the field bindings, the zero margins and the empty-data setting are
 * unchanged. A field added to one of the two subreports has to be added to the other by hand.
 */
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.Drawing;

namespace EntityServices.Reports
{
    /// <summary>
    /// Card payment receipts (CardResponseBase rows) printed inside the letter receipts.
    /// </summary>
    public class EpsReceiptLetterSub : XtraReport
    {
        /// <summary>
        /// Holds only the CardResponseBase type, which supplies the field names for the expression
        /// bindings.
        /// </summary>
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;
        private XRLabel xrCopyLabel;
        private XRLabel xrCardType;
        private XRLabel xrAmount;
        private XRLabel xrCardNumLabel;
        private XRLabel xrCardNum;
        private XRLabel xrCardHolderLabel;
        private XRLabel xrCardHolder;
        private XRLabel xrAuthCodeLabel;
        private XRLabel xrAuthCode;
        private XRLabel xrEntryMethod;
        private XRLabel xrDateLabel;
        private XRLabel xrDate;
        private XRLabel xrTimeLabel;
        private XRLabel xrTime;
        private XRLabel xrAidLabel;
        private XRLabel xrAid;
        private XRLabel xrTvrLabel;
        private XRLabel xrTvr;
        private XRLabel xrTsiLabel;
        private XRLabel xrTsi;
        private XRLabel xrTransNum;
        private XRLabel xrTimeStamp;
        private XRLabel xrPrintData;
        /// <summary>
        /// Owns the data source and is freed by Dispose.
        /// </summary>
        private IContainer components = null;

        public EpsReceiptLetterSub()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// A caption and its value together fill 150 + 600 = 750, matching PageWidth, so wider
        /// labels would run past the page.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components) { DataSource = typeof(EntityServices.Models.CardResponseBase), Name = "objectDataSource1" };
            TopMargin = new TopMarginBand() { HeightF = 0F, Name = "TopMargin" };
            BottomMargin = new BottomMarginBand() { HeightF = 0F, Name = "BottomMargin" };
            Detail = new DetailBand() { HeightF = 196F, Name = "Detail" };
            xrCopyLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrCopyLabel", SizeF = new SizeF(750F, 14F) };
            xrCopyLabel.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[CopyLabel]"));
            xrCardType = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 14F), Multiline = true, Name = "xrCardType", SizeF = new SizeF(150F, 14F) };
            xrCardType.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[CardType]"));
            xrAmount = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(150F, 14F), Multiline = true, Name = "xrAmount", SizeF = new SizeF(600F, 14F) };
            xrAmount.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Amount]"));
            xrCardNumLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 28F), Multiline = true, Name = "xrCardNumLabel", SizeF = new SizeF(150F, 14F) };
            xrCardNumLabel.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[CardNumLabel]"));
            xrCardNum = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(150F, 28F), Multiline = true, Name = "xrCardNum", SizeF = new SizeF(600F, 14F) };
            xrCardNum.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[CardNum]"));
            xrCardHolderLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 42F), Multiline = true, Name = "xrCardHolderLabel", SizeF = new SizeF(150F, 14F) };
            xrCardHolderLabel.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[CardHolderLabel]"));
            xrCardHolder = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(150F, 42F), Multiline = true, Name = "xrCardHolder", SizeF = new SizeF(600F, 14F) };
            xrCardHolder.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[CardHolderName]"));
            xrAuthCodeLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 56F), Multiline = true, Name = "xrAuthCodeLabel", SizeF = new SizeF(150F, 14F) };
            xrAuthCodeLabel.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[AuthCodeLabel]"));
            xrAuthCode = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(150F, 56F), Multiline = true, Name = "xrAuthCode", SizeF = new SizeF(600F, 14F) };
            xrAuthCode.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[AuthCode]"));
            xrEntryMethod = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 70F), Multiline = true, Name = "xrEntryMethod", SizeF = new SizeF(750F, 14F) };
            xrEntryMethod.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[EntryMethod]"));
            xrDateLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 84F), Multiline = true, Name = "xrDateLabel", SizeF = new SizeF(150F, 14F) };
            xrDateLabel.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[DateLabel]"));
            xrDate = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(150F, 84F), Multiline = true, Name = "xrDate", SizeF = new SizeF(600F, 14F) };
            xrDate.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Date]"));
            xrTimeLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 98F), Multiline = true, Name = "xrTimeLabel", SizeF = new SizeF(150F, 14F) };
            xrTimeLabel.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TimeLabel]"));
            xrTime = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(150F, 98F), Multiline = true, Name = "xrTime", SizeF = new SizeF(600F, 14F) };
            xrTime.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Time]"));
            xrAidLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 112F), Multiline = true, Name = "xrAidLabel", SizeF = new SizeF(150F, 14F) };
            xrAidLabel.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[AidLabel]"));
            xrAid = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(150F, 112F), Multiline = true, Name = "xrAid", SizeF = new SizeF(600F, 14F) };
            xrAid.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[AID]"));
            xrTvrLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 126F), Multiline = true, Name = "xrTvrLabel", SizeF = new SizeF(150F, 14F) };
            xrTvrLabel.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TvrLabel]"));
            xrTvr = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(150F, 126F), Multiline = true, Name = "xrTvr", SizeF = new SizeF(600F, 14F) };
            xrTvr.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TVR]"));
            xrTsiLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 140F), Multiline = true, Name = "xrTsiLabel", SizeF = new SizeF(150F, 14F) };
            xrTsiLabel.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TsiLabel]"));
            xrTsi = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(150F, 140F), Multiline = true, Name = "xrTsi", SizeF = new SizeF(600F, 14F) };
            xrTsi.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TSI]"));
            xrTransNum = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 154F), Multiline = true, Name = "xrTransNum", SizeF = new SizeF(750F, 14F) };
            xrTransNum.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TransNum_label]"));
            xrTimeStamp = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 168F), Multiline = true, Name = "xrTimeStamp", SizeF = new SizeF(750F, 14F) };
            xrTimeStamp.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TimeStamp_label]"));
            xrPrintData = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 182F), Multiline = true, Name = "xrPrintData", SizeF = new SizeF(750F, 14F) };
            xrPrintData.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[PrintDataString]"));
            Detail.Controls.AddRange(new XRControl[] { xrCopyLabel, xrCardType, xrAmount, xrCardNumLabel, xrCardNum, xrCardHolderLabel, xrCardHolder, xrAuthCodeLabel, xrAuthCode, xrEntryMethod, xrDateLabel, xrDate, xrTimeLabel, xrTime, xrAidLabel, xrAid, xrTvrLabel, xrTvr, xrTsiLabel, xrTsi, xrTransNum, xrTimeStamp, xrPrintData });
            Bands.AddRange(new Band[] { TopMargin, Detail, BottomMargin });
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { objectDataSource1 });
            DataSource = objectDataSource1;
            Margins = new DevExpress.Drawing.DXMargins(0F, 0F, 0F, 0F);
            PageWidth = 750;
            ReportPrintOptions.DetailCountOnEmptyDataSource = 0;
        }

        #endregion
    }
}
