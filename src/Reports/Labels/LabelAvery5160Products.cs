/*
 * Prints one Code 39 Extended barcode per ProductLabelViewModel row, with the barcode text taken
 * from its Barcode field. Each detail band is 100 units tall, and the barcode sits 2 units in from
 * each edge (2 + 96 + 2 = 100).
 */
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.Drawing;

namespace EntityServices.Reports.Labels
{
    /// <summary>
    /// Avery 5160 sheet of product labels (3 across): the product barcode with its text.
    /// </summary>
    public class LabelAvery5160Products : XtraReport
    {
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;
        /// <summary>
        /// Code 39 Extended can encode the full ASCII set, not just the uppercase letters, digits
        /// and few symbols of plain Code 39.
        /// </summary>
        private XRBarCode xrBarCode1;
        private IContainer components = null;

        public LabelAvery5160Products()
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
        /// The top and bottom margin bands are 50 high, equal to the 50-unit top and bottom page
        /// margins; the side margins are 19 each.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components) { DataSource = typeof(EntityServices.ViewModels.ProductLabelViewModel), Name = "objectDataSource1" };
            TopMargin = new TopMarginBand() { HeightF = 50F, Name = "TopMargin" };
            BottomMargin = new BottomMarginBand() { HeightF = 50F, Name = "BottomMargin" };
            Detail = new DetailBand() { HeightF = 100F, Name = "Detail" };
            xrBarCode1 = new XRBarCode() { LocationFloat = new PointFloat(2F, 2F), Name = "xrBarCode1", SizeF = new SizeF(258F, 96F), Symbology = new DevExpress.XtraPrinting.BarCode.Code39ExtendedGenerator() };
            xrBarCode1.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Barcode]"));
            Detail.Controls.AddRange(new XRControl[] { xrBarCode1 });
            Bands.AddRange(new Band[] { TopMargin, BottomMargin, Detail });
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { objectDataSource1 });
            DataSource = objectDataSource1;
            Margins = new DevExpress.Drawing.DXMargins(19F, 19F, 50F, 50F);
        }

        #endregion
    }
}
