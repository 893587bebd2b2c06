namespace EntityServices.Reports
{
    #region Designer generated code

    partial class ReceiptReport
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraPrinting.BarCode.Code39ExtendedGenerator code39ExtendedGenerator1 = new DevExpress.XtraPrinting.BarCode.Code39ExtendedGenerator();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            customerPanel = new DevExpress.XtraReports.UI.XRPanel();
            xrlStoreCredit = new DevExpress.XtraReports.UI.XRLabel();
            xrlSC = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel50 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel48 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel49 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel47 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel35 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel36 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel38 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel37 = new DevExpress.XtraReports.UI.XRLabel();
            xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            xrLabel22 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel21 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel20 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel19 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel18 = new DevExpress.XtraReports.UI.XRLabel();
            xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            xrDate = new DevExpress.XtraReports.UI.XRLabel();
            xrValuCompletedOn = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            xrHeaderUDF1 = new DevExpress.XtraReports.UI.XRLabel();
            xrHEaderUDF1Label = new DevExpress.XtraReports.UI.XRLabel();
            xrHeaderUdf2 = new DevExpress.XtraReports.UI.XRLabel();
            xrHeaderUdf2Label = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel70 = new DevExpress.XtraReports.UI.XRLabel();
            xrCompletedOn = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel43 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel44 = new DevExpress.XtraReports.UI.XRLabel();
            xlIsVoided = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            xrStoreName = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            DetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail1 = new DevExpress.XtraReports.UI.DetailBand();
            xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            serialNumber = new DevExpress.XtraReports.UI.XRLabel();
            deliveryInfoString = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel46 = new DevExpress.XtraReports.UI.XRLabel();
            xrDiscountInfoLabel = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel17 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel16 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            GroupHeader5 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            xrLabel45 = new DevExpress.XtraReports.UI.XRLabel();
            GroupHeader6 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            xrLabel86 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel91 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel88 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel89 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel90 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel92 = new DevExpress.XtraReports.UI.XRLabel();
            GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            xrLabel32 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel41 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel56 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel57 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel58 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel34 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel59 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel60 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel61 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel62 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel55 = new DevExpress.XtraReports.UI.XRLabel();
            printTenderHeader_Title = new DevExpress.XtraReports.UI.XRLabel();
            printTenderHistoryAmount = new DevExpress.XtraReports.UI.XRLabel();
            printHeaderTender_Type = new DevExpress.XtraReports.UI.XRLabel();
            printTenderHeader_date = new DevExpress.XtraReports.UI.XRLabel();
            xrlLoyalty = new DevExpress.XtraReports.UI.XRLabel();
            xrLoyaltyEarned = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel40 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel42 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel39 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel30 = new DevExpress.XtraReports.UI.XRLabel();
            xrSubreport3 = new DevExpress.XtraReports.UI.XRSubreport();
            lblDiscountsText = new DevExpress.XtraReports.UI.XRLabel();
            lblDiscountsVal = new DevExpress.XtraReports.UI.XRLabel();
            xrBarCode1 = new DevExpress.XtraReports.UI.XRBarCode();
            xrLabel66 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel64 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel65 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel63 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            xrLine7 = new DevExpress.XtraReports.UI.XRLine();
            xrLabel54 = new DevExpress.XtraReports.UI.XRLabel();
            xrSubreport2 = new DevExpress.XtraReports.UI.XRSubreport();
            xrSubreport1 = new DevExpress.XtraReports.UI.XRSubreport();
            xrLabel52 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel51 = new DevExpress.XtraReports.UI.XRLabel();
            xrAmountDue = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel33 = new DevExpress.XtraReports.UI.XRLabel();
            xrAmountDueValue = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel31 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel29 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel28 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel27 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel26 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel25 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel24 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel23 = new DevExpress.XtraReports.UI.XRLabel();
            xrLine4 = new DevExpress.XtraReports.UI.XRLine();
            xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            GroupHeader2 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            GroupHeader3 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            GroupHeader4 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            DetailReport1 = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail2 = new DevExpress.XtraReports.UI.DetailBand();
            xrLabel53 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components);
            ((System.ComponentModel.ISupportInitialize)(objectDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 10F;
            TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 12.36357F;
            BottomMargin.Name = "BottomMargin";
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { customerPanel });
            Detail.HeightF = 61.99999F;
            Detail.Name = "Detail";
            // 
            // customerPanel
            // 
            customerPanel.CanShrink = true;
            customerPanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrlStoreCredit, xrlSC, xrLabel50, xrLabel48, xrLabel49, xrLabel47, xrLabel10, xrLabel35, xrLabel11, xrLabel36 });
            customerPanel.LocationFloat = new DevExpress.Utils.PointFloat(0.0005086263F, 0F);
            customerPanel.Name = "customerPanel";
            customerPanel.SizeF = new System.Drawing.SizeF(253.9995F, 61.99999F);
            // 
            // xrlStoreCredit
            // 
            xrlStoreCredit.CanShrink = true;
            xrlStoreCredit.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrlStoreCredit.LocationFloat = new DevExpress.Utils.PointFloat(1.998997F, 27.99997F);
            xrlStoreCredit.Multiline = true;
            xrlStoreCredit.Name = "xrlStoreCredit";
            xrlStoreCredit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlStoreCredit.SizeF = new System.Drawing.SizeF(66.00085F, 2F);
            xrlStoreCredit.StylePriority.UseFont = false;
            xrlStoreCredit.StylePriority.UseTextAlignment = false;
            xrlStoreCredit.Text = "Store Credit:";
            xrlStoreCredit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlSC
            // 
            xrlSC.CanShrink = true;
            xrlSC.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[StoreCredit]") });
            xrlSC.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrlSC.LocationFloat = new DevExpress.Utils.PointFloat(67.99974F, 27.99997F);
            xrlSC.Multiline = true;
            xrlSC.Name = "xrlSC";
            xrlSC.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlSC.SizeF = new System.Drawing.SizeF(181.9995F, 2F);
            xrlSC.StylePriority.UseFont = false;
            xrlSC.StylePriority.UseTextAlignment = false;
            xrlSC.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrlSC.TextFormatString = "{0:C}";
            // 
            // xrLabel50
            // 
            xrLabel50.CanShrink = true;
            xrLabel50.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ShipToAddressInfo]") });
            xrLabel50.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel50.LocationFloat = new DevExpress.Utils.PointFloat(67.99974F, 43.99997F);
            xrLabel50.Multiline = true;
            xrLabel50.Name = "xrLabel50";
            xrLabel50.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel50.SizeF = new System.Drawing.SizeF(180.9999F, 13.99997F);
            xrLabel50.StylePriority.UseFont = false;
            xrLabel50.StylePriority.UseTextAlignment = false;
            xrLabel50.Text = "xrLabel50";
            xrLabel50.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel48
            // 
            xrLabel48.CanShrink = true;
            xrLabel48.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[BillToAddressInfo]") });
            xrLabel48.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel48.LocationFloat = new DevExpress.Utils.PointFloat(67.99974F, 30F);
            xrLabel48.Multiline = true;
            xrLabel48.Name = "xrLabel48";
            xrLabel48.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel48.SizeF = new System.Drawing.SizeF(181F, 13.99997F);
            xrLabel48.StylePriority.UseFont = false;
            xrLabel48.StylePriority.UseTextAlignment = false;
            xrLabel48.Text = "xrLabel48";
            xrLabel48.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel49
            // 
            xrLabel49.CanShrink = true;
            xrLabel49.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ShipToLabel]") });
            xrLabel49.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel49.LocationFloat = new DevExpress.Utils.PointFloat(1.000404F, 43.99997F);
            xrLabel49.Multiline = true;
            xrLabel49.Name = "xrLabel49";
            xrLabel49.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel49.SizeF = new System.Drawing.SizeF(66.99937F, 13.99997F);
            xrLabel49.StylePriority.UseFont = false;
            xrLabel49.StylePriority.UseTextAlignment = false;
            xrLabel49.Text = "xrLabel49";
            xrLabel49.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel47
            // 
            xrLabel47.CanShrink = true;
            xrLabel47.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[BillToLabel]") });
            xrLabel47.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel47.LocationFloat = new DevExpress.Utils.PointFloat(3.000227F, 29.99997F);
            xrLabel47.Multiline = true;
            xrLabel47.Name = "xrLabel47";
            xrLabel47.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel47.SizeF = new System.Drawing.SizeF(63.1986F, 13.99997F);
            xrLabel47.StylePriority.UseFont = false;
            xrLabel47.StylePriority.UseTextAlignment = false;
            xrLabel47.Text = "xrLabel47";
            xrLabel47.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel10
            // 
            xrLabel10.CanShrink = true;
            xrLabel10.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CustomerLabel]") });
            xrLabel10.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(1.000118F, 0F);
            xrLabel10.Multiline = true;
            xrLabel10.Name = "xrLabel10";
            xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel10.SizeF = new System.Drawing.SizeF(66.99966F, 13.99997F);
            xrLabel10.StylePriority.UseFont = false;
            xrLabel10.StylePriority.UseTextAlignment = false;
            xrLabel10.Text = "Customer:";
            xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel35
            // 
            xrLabel35.CanShrink = true;
            xrLabel35.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CustomerId]") });
            xrLabel35.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel35.LocationFloat = new DevExpress.Utils.PointFloat(67.99978F, 13.99997F);
            xrLabel35.Multiline = true;
            xrLabel35.Name = "xrLabel35";
            xrLabel35.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel35.SizeF = new System.Drawing.SizeF(181.9995F, 13.99997F);
            xrLabel35.StylePriority.UseFont = false;
            xrLabel35.StylePriority.UseTextAlignment = false;
            xrLabel35.Text = "xrLabel35";
            xrLabel35.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel11
            // 
            xrLabel11.CanShrink = true;
            xrLabel11.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CustomerReceiptPrintInfo]") });
            xrLabel11.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(67.99978F, 0F);
            xrLabel11.Multiline = true;
            xrLabel11.Name = "xrLabel11";
            xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel11.SizeF = new System.Drawing.SizeF(181.9995F, 13.99997F);
            xrLabel11.StylePriority.UseFont = false;
            xrLabel11.StylePriority.UseTextAlignment = false;
            xrLabel11.Text = "xrLabel11";
            xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel36
            // 
            xrLabel36.CanShrink = true;
            xrLabel36.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CustomerIdLabel]") });
            xrLabel36.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel36.LocationFloat = new DevExpress.Utils.PointFloat(1.000118F, 14F);
            xrLabel36.Multiline = true;
            xrLabel36.Name = "xrLabel36";
            xrLabel36.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel36.SizeF = new System.Drawing.SizeF(66.99966F, 13.99997F);
            xrLabel36.StylePriority.UseFont = false;
            xrLabel36.StylePriority.UseTextAlignment = false;
            xrLabel36.Text = "Customer Id:";
            xrLabel36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel38
            // 
            xrLabel38.CanShrink = true;
            xrLabel38.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CashierUsername_Label]") });
            xrLabel38.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel38.LocationFloat = new DevExpress.Utils.PointFloat(0F, 111.9998F);
            xrLabel38.Multiline = true;
            xrLabel38.Name = "xrLabel38";
            xrLabel38.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel38.SizeF = new System.Drawing.SizeF(79.99965F, 13.99994F);
            xrLabel38.StylePriority.UseFont = false;
            xrLabel38.StylePriority.UseTextAlignment = false;
            xrLabel38.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel37
            // 
            xrLabel37.CanShrink = true;
            xrLabel37.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CashierUsername_Print]") });
            xrLabel37.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel37.LocationFloat = new DevExpress.Utils.PointFloat(79.99992F, 111.9998F);
            xrLabel37.Multiline = true;
            xrLabel37.Name = "xrLabel37";
            xrLabel37.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel37.SizeF = new System.Drawing.SizeF(169.9998F, 13.99994F);
            xrLabel37.StylePriority.UseFont = false;
            xrLabel37.StylePriority.UseTextAlignment = false;
            xrLabel37.Text = "xrLabel37";
            xrLabel37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLine3
            // 
            xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 47.77062F);
            xrLine3.Name = "xrLine3";
            xrLine3.SizeF = new System.Drawing.SizeF(252.0017F, 6F);
            // 
            // xrLabel22
            // 
            xrLabel22.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel22.LocationFloat = new DevExpress.Utils.PointFloat(0F, 33.77065F);
            xrLabel22.Multiline = true;
            xrLabel22.Name = "xrLabel22";
            xrLabel22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel22.SizeF = new System.Drawing.SizeF(80.00002F, 13.99997F);
            xrLabel22.StylePriority.UseFont = false;
            xrLabel22.StylePriority.UseTextAlignment = false;
            xrLabel22.Text = "Price";
            xrLabel22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel21
            // 
            xrLabel21.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel21.LocationFloat = new DevExpress.Utils.PointFloat(80.00056F, 33.77065F);
            xrLabel21.Multiline = true;
            xrLabel21.Name = "xrLabel21";
            xrLabel21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel21.SizeF = new System.Drawing.SizeF(79.99932F, 13.99997F);
            xrLabel21.StylePriority.UseFont = false;
            xrLabel21.StylePriority.UseTextAlignment = false;
            xrLabel21.Text = "Qty";
            xrLabel21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel20
            // 
            xrLabel20.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel20.LocationFloat = new DevExpress.Utils.PointFloat(159.9999F, 33.77062F);
            xrLabel20.Multiline = true;
            xrLabel20.Name = "xrLabel20";
            xrLabel20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel20.SizeF = new System.Drawing.SizeF(90.00162F, 13.99997F);
            xrLabel20.StylePriority.UseFont = false;
            xrLabel20.StylePriority.UseTextAlignment = false;
            xrLabel20.Text = "Ext Price";
            xrLabel20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel19
            // 
            xrLabel19.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel19.LocationFloat = new DevExpress.Utils.PointFloat(80.00056F, 20.13876F);
            xrLabel19.Multiline = true;
            xrLabel19.Name = "xrLabel19";
            xrLabel19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel19.SizeF = new System.Drawing.SizeF(173.0007F, 13.26347F);
            xrLabel19.StylePriority.UseFont = false;
            xrLabel19.StylePriority.UseTextAlignment = false;
            xrLabel19.Text = "Description";
            xrLabel19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel19.TextTrimming = DevExpress.Drawing.DXStringTrimming.None;
            // 
            // xrLabel18
            // 
            xrLabel18.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel18.LocationFloat = new DevExpress.Utils.PointFloat(0F, 20.13876F);
            xrLabel18.Multiline = true;
            xrLabel18.Name = "xrLabel18";
            xrLabel18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel18.SizeF = new System.Drawing.SizeF(80.00056F, 13.63185F);
            xrLabel18.StylePriority.UseFont = false;
            xrLabel18.StylePriority.UseTextAlignment = false;
            xrLabel18.Text = "SKU";
            xrLabel18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel18.TextTrimming = DevExpress.Drawing.DXStringTrimming.None;
            // 
            // xrLine2
            // 
            xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrLine2.Name = "xrLine2";
            xrLine2.SizeF = new System.Drawing.SizeF(253.0014F, 6.506912F);
            // 
            // xrDate
            // 
            xrDate.CanShrink = true;
            xrDate.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrDate.LocationFloat = new DevExpress.Utils.PointFloat(0F, 69.99998F);
            xrDate.Multiline = true;
            xrDate.Name = "xrDate";
            xrDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrDate.SizeF = new System.Drawing.SizeF(79.99965F, 13.99994F);
            xrDate.StylePriority.UseFont = false;
            xrDate.StylePriority.UseTextAlignment = false;
            xrDate.Text = "Start Date:";
            xrDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrValuCompletedOn
            // 
            xrValuCompletedOn.CanShrink = true;
            xrValuCompletedOn.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[EndDatePrint]") });
            xrValuCompletedOn.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrValuCompletedOn.LocationFloat = new DevExpress.Utils.PointFloat(79.99992F, 97.99989F);
            xrValuCompletedOn.Multiline = true;
            xrValuCompletedOn.Name = "xrValuCompletedOn";
            xrValuCompletedOn.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrValuCompletedOn.SizeF = new System.Drawing.SizeF(169.0003F, 13.99994F);
            xrValuCompletedOn.StylePriority.UseFont = false;
            xrValuCompletedOn.StylePriority.UseTextAlignment = false;
            xrValuCompletedOn.Text = "xrValuCompletedOn";
            xrValuCompletedOn.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel7
            // 
            xrLabel7.CanShrink = true;
            xrLabel7.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(0F, 56.00001F);
            xrLabel7.Multiline = true;
            xrLabel7.Name = "xrLabel7";
            xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel7.SizeF = new System.Drawing.SizeF(79.99965F, 13.99994F);
            xrLabel7.StylePriority.UseFont = false;
            xrLabel7.StylePriority.UseTextAlignment = false;
            xrLabel7.Text = "Receipt #:";
            xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel4
            // 
            xrLabel4.CanShrink = true;
            xrLabel4.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TransactionNumber]") });
            xrLabel4.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(80.00056F, 56.00001F);
            xrLabel4.Multiline = true;
            xrLabel4.Name = "xrLabel4";
            xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel4.SizeF = new System.Drawing.SizeF(169.9993F, 13.99997F);
            xrLabel4.StylePriority.UseFont = false;
            xrLabel4.StylePriority.UseTextAlignment = false;
            xrLabel4.Text = "xrLabel4";
            xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrHeaderUDF1, xrHEaderUDF1Label, xrHeaderUdf2, xrHeaderUdf2Label, xrLabel70, xrCompletedOn, xrLabel43, xrLabel44, xlIsVoided, xrLabel38, xrLabel37, xrDate, xrLabel4, xrLabel7, xrValuCompletedOn, xrLabel12, xrLabel6, xrLabel5, xrStoreName });
            GroupHeader1.HeightF = 158.1062F;
            GroupHeader1.Name = "GroupHeader1";
            // 
            // xrHeaderUDF1
            // 
            xrHeaderUDF1.CanShrink = true;
            xrHeaderUDF1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[HeaderUDF1]"), new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "NOT IsNullOrEmpty([HeaderUDF1])") });
            xrHeaderUDF1.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrHeaderUDF1.LocationFloat = new DevExpress.Utils.PointFloat(80.0013F, 125.9998F);
            xrHeaderUDF1.Multiline = true;
            xrHeaderUDF1.Name = "xrHeaderUDF1";
            xrHeaderUDF1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrHeaderUDF1.SizeF = new System.Drawing.SizeF(169.9993F, 2F);
            xrHeaderUDF1.StylePriority.UseFont = false;
            xrHeaderUDF1.StylePriority.UseTextAlignment = false;
            xrHeaderUDF1.Text = "xrLabel4";
            xrHeaderUDF1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrHEaderUDF1Label
            // 
            xrHEaderUDF1Label.CanShrink = true;
            xrHEaderUDF1Label.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[HeaderUDF1Label]"), new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "NOT IsNullOrEmpty([HeaderUDF1])") });
            xrHEaderUDF1Label.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrHEaderUDF1Label.LocationFloat = new DevExpress.Utils.PointFloat(0F, 125.9998F);
            xrHEaderUDF1Label.Multiline = true;
            xrHEaderUDF1Label.Name = "xrHEaderUDF1Label";
            xrHEaderUDF1Label.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrHEaderUDF1Label.SizeF = new System.Drawing.SizeF(79.99965F, 2F);
            xrHEaderUDF1Label.StylePriority.UseFont = false;
            xrHEaderUDF1Label.StylePriority.UseTextAlignment = false;
            xrHEaderUDF1Label.Text = "Receipt #:";
            xrHEaderUDF1Label.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrHeaderUdf2
            // 
            xrHeaderUdf2.CanShrink = true;
            xrHeaderUdf2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[HeaderUDF2]"), new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "NOT IsNullOrEmpty([HeaderUDF2])\n") });
            xrHeaderUdf2.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrHeaderUdf2.LocationFloat = new DevExpress.Utils.PointFloat(80.00296F, 127.9998F);
            xrHeaderUdf2.Multiline = true;
            xrHeaderUdf2.Name = "xrHeaderUdf2";
            xrHeaderUdf2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrHeaderUdf2.SizeF = new System.Drawing.SizeF(169.9993F, 2.000015F);
            xrHeaderUdf2.StylePriority.UseFont = false;
            xrHeaderUdf2.StylePriority.UseTextAlignment = false;
            xrHeaderUdf2.Text = "xrLabel4";
            xrHeaderUdf2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrHeaderUdf2Label
            // 
            xrHeaderUdf2Label.CanShrink = true;
            xrHeaderUdf2Label.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[HeaderUDF2Label]"), new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "NOT IsNullOrEmpty([HeaderUDF2])") });
            xrHeaderUdf2Label.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrHeaderUdf2Label.LocationFloat = new DevExpress.Utils.PointFloat(0.001655684F, 127.9998F);
            xrHeaderUdf2Label.Multiline = true;
            xrHeaderUdf2Label.Name = "xrHeaderUdf2Label";
            xrHeaderUdf2Label.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrHeaderUdf2Label.SizeF = new System.Drawing.SizeF(79.99965F, 2F);
            xrHeaderUdf2Label.StylePriority.UseFont = false;
            xrHeaderUdf2Label.StylePriority.UseTextAlignment = false;
            xrHeaderUdf2Label.Text = "Receipt #:";
            xrHeaderUdf2Label.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel70
            // 
            xrLabel70.CanShrink = true;
            xrLabel70.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[StartDatePrint]") });
            xrLabel70.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel70.LocationFloat = new DevExpress.Utils.PointFloat(79.99992F, 69.99998F);
            xrLabel70.Multiline = true;
            xrLabel70.Name = "xrLabel70";
            xrLabel70.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel70.SizeF = new System.Drawing.SizeF(169.9998F, 13.99997F);
            xrLabel70.StylePriority.UseFont = false;
            xrLabel70.StylePriority.UseTextAlignment = false;
            xrLabel70.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrCompletedOn
            // 
            xrCompletedOn.CanShrink = true;
            xrCompletedOn.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[EndDateLabel]") });
            xrCompletedOn.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrCompletedOn.LocationFloat = new DevExpress.Utils.PointFloat(0F, 97.99989F);
            xrCompletedOn.Multiline = true;
            xrCompletedOn.Name = "xrCompletedOn";
            xrCompletedOn.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrCompletedOn.SizeF = new System.Drawing.SizeF(79.99965F, 13.99994F);
            xrCompletedOn.StylePriority.UseFont = false;
            xrCompletedOn.StylePriority.UseTextAlignment = false;
            xrCompletedOn.Text = "Completed on:";
            xrCompletedOn.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel43
            // 
            xrLabel43.CanShrink = true;
            xrLabel43.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DueDatePrint]") });
            xrLabel43.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel43.LocationFloat = new DevExpress.Utils.PointFloat(79.99993F, 83.99995F);
            xrLabel43.Multiline = true;
            xrLabel43.Name = "xrLabel43";
            xrLabel43.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel43.SizeF = new System.Drawing.SizeF(170.0001F, 13.99994F);
            xrLabel43.StylePriority.UseFont = false;
            xrLabel43.StylePriority.UseTextAlignment = false;
            xrLabel43.Text = "xrLabel37";
            xrLabel43.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel44
            // 
            xrLabel44.CanShrink = true;
            xrLabel44.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DueDateLabel]") });
            xrLabel44.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel44.LocationFloat = new DevExpress.Utils.PointFloat(0.0002649095F, 83.99995F);
            xrLabel44.Multiline = true;
            xrLabel44.Name = "xrLabel44";
            xrLabel44.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel44.SizeF = new System.Drawing.SizeF(79.99964F, 13.99994F);
            xrLabel44.StylePriority.UseFont = false;
            xrLabel44.StylePriority.UseTextAlignment = false;
            xrLabel44.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xlIsVoided
            // 
            xlIsVoided.CanShrink = true;
            xlIsVoided.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "IIF([IsVoided], \'**VOIDED**\', \'\')") });
            xlIsVoided.Font = new DevExpress.Drawing.DXFont("Calibri", 16F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xlIsVoided.LocationFloat = new DevExpress.Utils.PointFloat(0F, 129.9998F);
            xlIsVoided.Multiline = true;
            xlIsVoided.Name = "xlIsVoided";
            xlIsVoided.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xlIsVoided.SizeF = new System.Drawing.SizeF(249.0002F, 28.10646F);
            xlIsVoided.StylePriority.UseFont = false;
            xlIsVoided.StylePriority.UseTextAlignment = false;
            xlIsVoided.Text = "**VOIDED**";
            xlIsVoided.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xlIsVoided.TextTrimming = DevExpress.Drawing.DXStringTrimming.None;
            // 
            // xrLabel12
            // 
            xrLabel12.CanShrink = true;
            xrLabel12.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[StorePhone]") });
            xrLabel12.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(0.0002543131F, 42.00004F);
            xrLabel12.Multiline = true;
            xrLabel12.Name = "xrLabel12";
            xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel12.SizeF = new System.Drawing.SizeF(250F, 13.99997F);
            xrLabel12.StylePriority.UseFont = false;
            xrLabel12.StylePriority.UseTextAlignment = false;
            xrLabel12.Text = "xrLabel12";
            xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel6
            // 
            xrLabel6.CanShrink = true;
            xrLabel6.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CityStateZip]") });
            xrLabel6.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(0.0002543131F, 28.00004F);
            xrLabel6.Multiline = true;
            xrLabel6.Name = "xrLabel6";
            xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel6.SizeF = new System.Drawing.SizeF(250F, 13.99997F);
            xrLabel6.StylePriority.UseFont = false;
            xrLabel6.StylePriority.UseTextAlignment = false;
            xrLabel6.Text = "xrLabel6";
            xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel5
            // 
            xrLabel5.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Address1]") });
            xrLabel5.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(0.0002543131F, 14.00003F);
            xrLabel5.Multiline = true;
            xrLabel5.Name = "xrLabel5";
            xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel5.SizeF = new System.Drawing.SizeF(250F, 13.99997F);
            xrLabel5.StylePriority.UseFont = false;
            xrLabel5.StylePriority.UseTextAlignment = false;
            xrLabel5.Text = "xrLabel5";
            xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrStoreName
            // 
            xrStoreName.CanShrink = true;
            xrStoreName.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[RecDisplayName]") });
            xrStoreName.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrStoreName.LocationFloat = new DevExpress.Utils.PointFloat(0.0002543131F, 3.178914E-05F);
            xrStoreName.Multiline = true;
            xrStoreName.Name = "xrStoreName";
            xrStoreName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrStoreName.SizeF = new System.Drawing.SizeF(250F, 13.99997F);
            xrStoreName.StylePriority.UseFont = false;
            xrStoreName.StylePriority.UseTextAlignment = false;
            xrStoreName.Text = "xrStoreName";
            xrStoreName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel2
            // 
            xrLabel2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CompanyName]") });
            xrLabel2.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(1.999982F, 1.589457E-05F);
            xrLabel2.Multiline = true;
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel2.SizeF = new System.Drawing.SizeF(249.9999F, 19.99998F);
            xrLabel2.StylePriority.UseFont = false;
            xrLabel2.StylePriority.UseTextAlignment = false;
            xrLabel2.Text = "xrLabel2";
            xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel1
            // 
            xrLabel1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ReceiptTitleText]") });
            xrLabel1.Font = new DevExpress.Drawing.DXFont("Calibri", 11.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0.0002543131F, 0F);
            xrLabel1.Multiline = true;
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new System.Drawing.SizeF(250F, 23.08678F);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // DetailReport
            // 
            DetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail1, GroupHeader5, GroupHeader6 });
            DetailReport.DataMember = "TransactionDetails";
            DetailReport.DataSource = objectDataSource1;
            DetailReport.Level = 1;
            DetailReport.Name = "DetailReport";
            // 
            // Detail1
            // 
            Detail1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel8, xrLine1, serialNumber, deliveryInfoString, xrLabel46, xrDiscountInfoLabel, xrLabel17, xrLabel16, xrLabel15, xrLabel14, xrLabel13 });
            Detail1.HeightF = 47.12496F;
            Detail1.Name = "Detail1";
            // 
            // xrLabel8
            // 
            xrLabel8.CanShrink = true;
            xrLabel8.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ReturnReasonPrint]") });
            xrLabel8.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(10.99981F, 35.99994F);
            xrLabel8.Multiline = true;
            xrLabel8.Name = "xrLabel8";
            xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel8.SizeF = new System.Drawing.SizeF(237F, 2F);
            xrLabel8.StylePriority.UseFont = false;
            xrLabel8.StylePriority.UseTextAlignment = false;
            xrLabel8.Text = "xrReturnReason";
            xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel8.TextTrimming = DevExpress.Drawing.DXStringTrimming.None;
            // 
            // xrLine1
            // 
            xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(0.9997101F, 37.99995F);
            xrLine1.Name = "xrLine1";
            xrLine1.SizeF = new System.Drawing.SizeF(252.0017F, 9.125015F);
            // 
            // serialNumber
            // 
            serialNumber.CanShrink = true;
            serialNumber.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SerialNumberPrintLabel]") });
            serialNumber.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            serialNumber.LocationFloat = new DevExpress.Utils.PointFloat(9.999384F, 33.99994F);
            serialNumber.Multiline = true;
            serialNumber.Name = "serialNumber";
            serialNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            serialNumber.SizeF = new System.Drawing.SizeF(240.0003F, 2F);
            serialNumber.StylePriority.UseFont = false;
            serialNumber.StylePriority.UseTextAlignment = false;
            serialNumber.Text = "xrLabel46";
            serialNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            serialNumber.TextTrimming = DevExpress.Drawing.DXStringTrimming.None;
            // 
            // deliveryInfoString
            // 
            deliveryInfoString.CanShrink = true;
            deliveryInfoString.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DeliveryInfoString]") });
            deliveryInfoString.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            deliveryInfoString.LocationFloat = new DevExpress.Utils.PointFloat(9.999893F, 29.99994F);
            deliveryInfoString.Multiline = true;
            deliveryInfoString.Name = "deliveryInfoString";
            deliveryInfoString.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            deliveryInfoString.SizeF = new System.Drawing.SizeF(239.9998F, 2F);
            deliveryInfoString.StylePriority.UseFont = false;
            deliveryInfoString.StylePriority.UseTextAlignment = false;
            deliveryInfoString.Text = "deliveryInfoString";
            deliveryInfoString.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            deliveryInfoString.TextTrimming = DevExpress.Drawing.DXStringTrimming.None;
            // 
            // xrLabel46
            // 
            xrLabel46.CanShrink = true;
            xrLabel46.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Notes]") });
            xrLabel46.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel46.LocationFloat = new DevExpress.Utils.PointFloat(9.999893F, 31.99994F);
            xrLabel46.Multiline = true;
            xrLabel46.Name = "xrLabel46";
            xrLabel46.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel46.SizeF = new System.Drawing.SizeF(239.9998F, 2F);
            xrLabel46.StylePriority.UseFont = false;
            xrLabel46.StylePriority.UseTextAlignment = false;
            xrLabel46.Text = "xrNotes";
            xrLabel46.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel46.TextTrimming = DevExpress.Drawing.DXStringTrimming.None;
            // 
            // xrDiscountInfoLabel
            // 
            xrDiscountInfoLabel.CanShrink = true;
            xrDiscountInfoLabel.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DiscountPrintInfo]") });
            xrDiscountInfoLabel.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrDiscountInfoLabel.LocationFloat = new DevExpress.Utils.PointFloat(9.999893F, 27.99994F);
            xrDiscountInfoLabel.Multiline = true;
            xrDiscountInfoLabel.Name = "xrDiscountInfoLabel";
            xrDiscountInfoLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrDiscountInfoLabel.SizeF = new System.Drawing.SizeF(239.9998F, 2F);
            xrDiscountInfoLabel.StylePriority.UseFont = false;
            xrDiscountInfoLabel.StylePriority.UseTextAlignment = false;
            xrDiscountInfoLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrDiscountInfoLabel.TextTrimming = DevExpress.Drawing.DXStringTrimming.None;
            // 
            // xrLabel17
            // 
            xrLabel17.CanShrink = true;
            xrLabel17.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ExtPrice]") });
            xrLabel17.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel17.LocationFloat = new DevExpress.Utils.PointFloat(159.9999F, 14F);
            xrLabel17.Multiline = true;
            xrLabel17.Name = "xrLabel17";
            xrLabel17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel17.SizeF = new System.Drawing.SizeF(89.99983F, 13.99994F);
            xrLabel17.StylePriority.UseFont = false;
            xrLabel17.StylePriority.UseTextAlignment = false;
            xrLabel17.Text = "xrLabel17";
            xrLabel17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrLabel17.TextFormatString = "{0:C}";
            // 
            // xrLabel16
            // 
            xrLabel16.CanShrink = true;
            xrLabel16.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[QuantityPrint]") });
            xrLabel16.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel16.LocationFloat = new DevExpress.Utils.PointFloat(80.00056F, 14F);
            xrLabel16.Multiline = true;
            xrLabel16.Name = "xrLabel16";
            xrLabel16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel16.SizeF = new System.Drawing.SizeF(79.99932F, 13.99994F);
            xrLabel16.StylePriority.UseFont = false;
            xrLabel16.StylePriority.UseTextAlignment = false;
            xrLabel16.Text = "xrLabel16";
            xrLabel16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel15
            // 
            xrLabel15.CanShrink = true;
            xrLabel15.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[UnitPrice]") });
            xrLabel15.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel15.LocationFloat = new DevExpress.Utils.PointFloat(2.0003F, 14F);
            xrLabel15.Multiline = true;
            xrLabel15.Name = "xrLabel15";
            xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel15.SizeF = new System.Drawing.SizeF(78.00023F, 13.99994F);
            xrLabel15.StylePriority.UseFont = false;
            xrLabel15.StylePriority.UseTextAlignment = false;
            xrLabel15.Text = "xrLabel15";
            xrLabel15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel15.TextFormatString = "{0:C}";
            // 
            // xrLabel14
            // 
            xrLabel14.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DescriptionPrint]") });
            xrLabel14.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel14.LocationFloat = new DevExpress.Utils.PointFloat(79.99998F, 0F);
            xrLabel14.Multiline = true;
            xrLabel14.Name = "xrLabel14";
            xrLabel14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel14.SizeF = new System.Drawing.SizeF(171.0001F, 14F);
            xrLabel14.StylePriority.UseFont = false;
            xrLabel14.StylePriority.UseTextAlignment = false;
            xrLabel14.Text = "xrLabel14";
            xrLabel14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel14.TextTrimming = DevExpress.Drawing.DXStringTrimming.None;
            // 
            // xrLabel13
            // 
            xrLabel13.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SkuPrint]") });
            xrLabel13.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(0F, 6.008148E-05F);
            xrLabel13.Multiline = true;
            xrLabel13.Name = "xrLabel13";
            xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel13.SizeF = new System.Drawing.SizeF(79.99998F, 13.99994F);
            xrLabel13.StylePriority.UseFont = false;
            xrLabel13.StylePriority.UseTextAlignment = false;
            xrLabel13.Text = "xrLabel13";
            xrLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel13.TextTrimming = DevExpress.Drawing.DXStringTrimming.None;
            // 
            // GroupHeader5
            // 
            GroupHeader5.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel45 });
            GroupHeader5.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("LineItemCustomer", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending) });
            GroupHeader5.HeightF = 13.99994F;
            GroupHeader5.Name = "GroupHeader5";
            // 
            // xrLabel45
            // 
            xrLabel45.CanShrink = true;
            xrLabel45.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[LineItemCustomer]") });
            xrLabel45.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel45.LocationFloat = new DevExpress.Utils.PointFloat(3.000898F, 0F);
            xrLabel45.Multiline = true;
            xrLabel45.Name = "xrLabel45";
            xrLabel45.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel45.SizeF = new System.Drawing.SizeF(250.9992F, 13.99994F);
            xrLabel45.StylePriority.UseFont = false;
            xrLabel45.StylePriority.UseTextAlignment = false;
            xrLabel45.Text = "xrLabel13";
            xrLabel45.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel45.TextTrimming = DevExpress.Drawing.DXStringTrimming.None;
            // 
            // GroupHeader6
            // 
            GroupHeader6.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel9, xrLabel86, xrLabel91, xrLabel88, xrLabel89, xrLabel90, xrLabel92 });
            GroupHeader6.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("WorkOrderNumPrint", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending) });
            GroupHeader6.HeightF = 14.83672F;
            GroupHeader6.Level = 1;
            GroupHeader6.Name = "GroupHeader6";
            // 
            // xrLabel86
            // 
            xrLabel86.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            xrLabel86.CanShrink = true;
            xrLabel86.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[WorkOrderNumPrint]") });
            xrLabel86.Font = new DevExpress.Drawing.DXFont("Calibri", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel86.LocationFloat = new DevExpress.Utils.PointFloat(0.8336334F, 0F);
            xrLabel86.Multiline = true;
            xrLabel86.Name = "xrLabel86";
            xrLabel86.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel86.SizeF = new System.Drawing.SizeF(248.9984F, 2F);
            xrLabel86.StylePriority.UseBorders = false;
            xrLabel86.StylePriority.UseFont = false;
            xrLabel86.StylePriority.UseTextAlignment = false;
            xrLabel86.Text = "xrLabel86";
            xrLabel86.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel91
            // 
            xrLabel91.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel91.CanShrink = true;
            xrLabel91.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SI_IDNumber_Print]") });
            xrLabel91.Font = new DevExpress.Drawing.DXFont("Calibri", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel91.LocationFloat = new DevExpress.Utils.PointFloat(1.002248F, 4F);
            xrLabel91.Multiline = true;
            xrLabel91.Name = "xrLabel91";
            xrLabel91.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel91.SizeF = new System.Drawing.SizeF(248.9984F, 2F);
            xrLabel91.StylePriority.UseBorders = false;
            xrLabel91.StylePriority.UseFont = false;
            xrLabel91.StylePriority.UseTextAlignment = false;
            xrLabel91.Text = "xrLabel86";
            xrLabel91.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel88
            // 
            xrLabel88.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel88.CanShrink = true;
            xrLabel88.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SI_Desc1_Print]") });
            xrLabel88.Font = new DevExpress.Drawing.DXFont("Calibri", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel88.LocationFloat = new DevExpress.Utils.PointFloat(0.8336384F, 6.000015F);
            xrLabel88.Multiline = true;
            xrLabel88.Name = "xrLabel88";
            xrLabel88.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel88.SizeF = new System.Drawing.SizeF(248.9984F, 2F);
            xrLabel88.StylePriority.UseBorders = false;
            xrLabel88.StylePriority.UseFont = false;
            xrLabel88.StylePriority.UseTextAlignment = false;
            xrLabel88.Text = "xrLabel86";
            xrLabel88.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel89
            // 
            xrLabel89.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel89.CanShrink = true;
            xrLabel89.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SI_Desc3_Print]") });
            xrLabel89.Font = new DevExpress.Drawing.DXFont("Calibri", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel89.LocationFloat = new DevExpress.Utils.PointFloat(0.8336334F, 10.00001F);
            xrLabel89.Multiline = true;
            xrLabel89.Name = "xrLabel89";
            xrLabel89.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel89.SizeF = new System.Drawing.SizeF(248.9984F, 2F);
            xrLabel89.StylePriority.UseBorders = false;
            xrLabel89.StylePriority.UseFont = false;
            xrLabel89.StylePriority.UseTextAlignment = false;
            xrLabel89.Text = "xrLabel86";
            xrLabel89.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel90
            // 
            xrLabel90.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel90.CanShrink = true;
            xrLabel90.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SI_Desc2_Print]") });
            xrLabel90.Font = new DevExpress.Drawing.DXFont("Calibri", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel90.LocationFloat = new DevExpress.Utils.PointFloat(0.8336334F, 7.999996F);
            xrLabel90.Multiline = true;
            xrLabel90.Name = "xrLabel90";
            xrLabel90.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel90.SizeF = new System.Drawing.SizeF(248.9984F, 2F);
            xrLabel90.StylePriority.UseBorders = false;
            xrLabel90.StylePriority.UseFont = false;
            xrLabel90.StylePriority.UseTextAlignment = false;
            xrLabel90.Text = "xrLabel86";
            xrLabel90.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabel92
            // 
            xrLabel92.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel92.CanShrink = true;
            xrLabel92.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SI_Desc4_Print]") });
            xrLabel92.Font = new DevExpress.Drawing.DXFont("Calibri", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel92.LocationFloat = new DevExpress.Utils.PointFloat(1.002248F, 11.99999F);
            xrLabel92.Multiline = true;
            xrLabel92.Name = "xrLabel92";
            xrLabel92.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel92.SizeF = new System.Drawing.SizeF(248.9984F, 2F);
            xrLabel92.StylePriority.UseBorders = false;
            xrLabel92.StylePriority.UseFont = false;
            xrLabel92.StylePriority.UseTextAlignment = false;
            xrLabel92.Text = "xrLabel86";
            xrLabel92.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GroupFooter1
            // 
            GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel32, xrLabel41, xrLabel56, xrLabel57, xrLabel58, xrLabel34, xrLabel59, xrLabel60, xrLabel61, xrLabel62, xrLabel55, printTenderHeader_Title, printTenderHistoryAmount, printHeaderTender_Type, printTenderHeader_date, xrlLoyalty, xrLoyaltyEarned, xrLabel40, xrLabel42, xrLabel39, xrLabel30, xrSubreport3, lblDiscountsText, lblDiscountsVal, xrBarCode1, xrLabel66, xrLabel64, xrLabel65, xrLabel63, xrLabel3, xrLine7, xrLabel54, xrSubreport2, xrSubreport1, xrLabel52, xrLabel51, xrAmountDue, xrLabel33, xrAmountDueValue, xrLabel31, xrLabel29, xrLabel28, xrLabel27, xrLabel26, xrLabel25, xrLabel24, xrLabel23, xrLine4 });
            GroupFooter1.HeightF = 352.635F;
            GroupFooter1.Name = "GroupFooter1";
            GroupFooter1.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
            // 
            // xrLabel32
            // 
            xrLabel32.CanShrink = true;
            xrLabel32.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Notes1Label]") });
            xrLabel32.LocationFloat = new DevExpress.Utils.PointFloat(0F, 6.506919F);
            xrLabel32.Multiline = true;
            xrLabel32.Name = "xrLabel32";
            xrLabel32.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel32.SizeF = new System.Drawing.SizeF(80F, 2F);
            xrLabel32.Text = "xrLabel32";
            // 
            // xrLabel41
            // 
            xrLabel41.CanShrink = true;
            xrLabel41.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Notes2Label]") });
            xrLabel41.LocationFloat = new DevExpress.Utils.PointFloat(0F, 8.50692F);
            xrLabel41.Multiline = true;
            xrLabel41.Name = "xrLabel41";
            xrLabel41.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel41.SizeF = new System.Drawing.SizeF(80F, 2F);
            xrLabel41.Text = "xrLabel41";
            // 
            // xrLabel56
            // 
            xrLabel56.CanShrink = true;
            xrLabel56.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Notes3Label]") });
            xrLabel56.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10.50692F);
            xrLabel56.Multiline = true;
            xrLabel56.Name = "xrLabel56";
            xrLabel56.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel56.SizeF = new System.Drawing.SizeF(80F, 2F);
            xrLabel56.Text = "xrLabel56";
            // 
            // xrLabel57
            // 
            xrLabel57.CanShrink = true;
            xrLabel57.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Notes4Label]") });
            xrLabel57.LocationFloat = new DevExpress.Utils.PointFloat(0.0003814697F, 12.50692F);
            xrLabel57.Multiline = true;
            xrLabel57.Name = "xrLabel57";
            xrLabel57.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel57.SizeF = new System.Drawing.SizeF(80F, 2F);
            xrLabel57.Text = "xrLabel57";
            // 
            // xrLabel58
            // 
            xrLabel58.CanShrink = true;
            xrLabel58.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NotesLongLabel]") });
            xrLabel58.LocationFloat = new DevExpress.Utils.PointFloat(0.0005086064F, 14.50692F);
            xrLabel58.Multiline = true;
            xrLabel58.Name = "xrLabel58";
            xrLabel58.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel58.SizeF = new System.Drawing.SizeF(78.99895F, 2F);
            xrLabel58.Text = "xrLabel58";
            // 
            // xrLabel34
            // 
            xrLabel34.CanShrink = true;
            xrLabel34.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Notes1]") });
            xrLabel34.LocationFloat = new DevExpress.Utils.PointFloat(79.99992F, 6.506919F);
            xrLabel34.Multiline = true;
            xrLabel34.Name = "xrLabel34";
            xrLabel34.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel34.SizeF = new System.Drawing.SizeF(171.0001F, 2F);
            xrLabel34.Text = "xrLabel34";
            // 
            // xrLabel59
            // 
            xrLabel59.CanShrink = true;
            xrLabel59.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Notes2]") });
            xrLabel59.LocationFloat = new DevExpress.Utils.PointFloat(79.99992F, 8.50692F);
            xrLabel59.Multiline = true;
            xrLabel59.Name = "xrLabel59";
            xrLabel59.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel59.SizeF = new System.Drawing.SizeF(171.0001F, 2F);
            xrLabel59.Text = "xrLabel59";
            // 
            // xrLabel60
            // 
            xrLabel60.CanShrink = true;
            xrLabel60.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Notes3]") });
            xrLabel60.LocationFloat = new DevExpress.Utils.PointFloat(80.00043F, 10.50692F);
            xrLabel60.Multiline = true;
            xrLabel60.Name = "xrLabel60";
            xrLabel60.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel60.SizeF = new System.Drawing.SizeF(170.9995F, 2F);
            xrLabel60.Text = "xrLabel60";
            // 
            // xrLabel61
            // 
            xrLabel61.CanShrink = true;
            xrLabel61.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Notes4]") });
            xrLabel61.LocationFloat = new DevExpress.Utils.PointFloat(80.00043F, 12.50692F);
            xrLabel61.Multiline = true;
            xrLabel61.Name = "xrLabel61";
            xrLabel61.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel61.SizeF = new System.Drawing.SizeF(170.9995F, 2F);
            xrLabel61.Text = "xrLabel61";
            // 
            // xrLabel62
            // 
            xrLabel62.CanShrink = true;
            xrLabel62.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NotesLong]") });
            xrLabel62.LocationFloat = new DevExpress.Utils.PointFloat(0F, 16.50692F);
            xrLabel62.Multiline = true;
            xrLabel62.Name = "xrLabel62";
            xrLabel62.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel62.SizeF = new System.Drawing.SizeF(250.0015F, 2F);
            xrLabel62.Text = "xrLabel62";
            // 
            // xrLabel55
            // 
            xrLabel55.CanShrink = true;
            xrLabel55.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DocTrailer]") });
            xrLabel55.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel55.LocationFloat = new DevExpress.Utils.PointFloat(1.001485F, 278.5065F);
            xrLabel55.Multiline = true;
            xrLabel55.Name = "xrLabel55";
            xrLabel55.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel55.SizeF = new System.Drawing.SizeF(249.9999F, 2F);
            xrLabel55.StylePriority.UseFont = false;
            xrLabel55.StylePriority.UseTextAlignment = false;
            xrLabel55.Text = "xrLabel55";
            xrLabel55.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // printTenderHeader_Title
            // 
            printTenderHeader_Title.CanShrink = true;
            printTenderHeader_Title.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[PrintTenderHistory_Header]") });
            printTenderHeader_Title.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            printTenderHeader_Title.LocationFloat = new DevExpress.Utils.PointFloat(6.049545F, 274.5066F);
            printTenderHeader_Title.Multiline = true;
            printTenderHeader_Title.Name = "printTenderHeader_Title";
            printTenderHeader_Title.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            printTenderHeader_Title.SizeF = new System.Drawing.SizeF(239.9999F, 2F);
            printTenderHeader_Title.StylePriority.UseFont = false;
            printTenderHeader_Title.Text = "printTenderHeader";
            // 
            // printTenderHistoryAmount
            // 
            printTenderHistoryAmount.CanShrink = true;
            printTenderHistoryAmount.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[PrintTenderHistory_Amount]") });
            printTenderHistoryAmount.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            printTenderHistoryAmount.LocationFloat = new DevExpress.Utils.PointFloat(166.0495F, 276.5065F);
            printTenderHistoryAmount.Multiline = true;
            printTenderHistoryAmount.Name = "printTenderHistoryAmount";
            printTenderHistoryAmount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            printTenderHistoryAmount.SizeF = new System.Drawing.SizeF(80.00002F, 2F);
            printTenderHistoryAmount.StylePriority.UseFont = false;
            printTenderHistoryAmount.StylePriority.UseTextAlignment = false;
            printTenderHistoryAmount.Text = "printTenderHistoryAmount";
            printTenderHistoryAmount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // printHeaderTender_Type
            // 
            printHeaderTender_Type.CanShrink = true;
            printHeaderTender_Type.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[PrintTenderHistory_Type]") });
            printHeaderTender_Type.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            printHeaderTender_Type.LocationFloat = new DevExpress.Utils.PointFloat(78.99928F, 276.5065F);
            printHeaderTender_Type.Multiline = true;
            printHeaderTender_Type.Name = "printHeaderTender_Type";
            printHeaderTender_Type.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            printHeaderTender_Type.SizeF = new System.Drawing.SizeF(87.05013F, 2.000015F);
            printHeaderTender_Type.StylePriority.UseFont = false;
            printHeaderTender_Type.Text = "printHeaderTender_Type";
            // 
            // printTenderHeader_date
            // 
            printTenderHeader_date.CanShrink = true;
            printTenderHeader_date.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[PrintTenderHistory_Date]") });
            printTenderHeader_date.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            printTenderHeader_date.LocationFloat = new DevExpress.Utils.PointFloat(6.049545F, 276.5065F);
            printTenderHeader_date.Multiline = true;
            printTenderHeader_date.Name = "printTenderHeader_date";
            printTenderHeader_date.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            printTenderHeader_date.SizeF = new System.Drawing.SizeF(72.94987F, 2.000015F);
            printTenderHeader_date.StylePriority.UseFont = false;
            printTenderHeader_date.Text = "printTenderHeader_date";
            // 
            // xrlLoyalty
            // 
            xrlLoyalty.CanShrink = true;
            xrlLoyalty.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[LoyaltyEarnedLabel]") });
            xrlLoyalty.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrlLoyalty.LocationFloat = new DevExpress.Utils.PointFloat(3.0009F, 189.5066F);
            xrlLoyalty.Multiline = true;
            xrlLoyalty.Name = "xrlLoyalty";
            xrlLoyalty.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrlLoyalty.SizeF = new System.Drawing.SizeF(146.9993F, 13.99994F);
            xrlLoyalty.StylePriority.UseFont = false;
            xrlLoyalty.StylePriority.UseTextAlignment = false;
            xrlLoyalty.Text = "Total Payments:";
            xrlLoyalty.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLoyaltyEarned
            // 
            xrLoyaltyEarned.CanShrink = true;
            xrLoyaltyEarned.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[LoyaltyEarnedPrint]") });
            xrLoyaltyEarned.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLoyaltyEarned.LocationFloat = new DevExpress.Utils.PointFloat(150.0002F, 189.5066F);
            xrLoyaltyEarned.Multiline = true;
            xrLoyaltyEarned.Name = "xrLoyaltyEarned";
            xrLoyaltyEarned.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLoyaltyEarned.SizeF = new System.Drawing.SizeF(100F, 14F);
            xrLoyaltyEarned.StylePriority.UseFont = false;
            xrLoyaltyEarned.Text = "xrLabel31";
            xrLoyaltyEarned.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLoyaltyEarned.TextFormatString = "{0:C}";
            // 
            // xrLabel40
            // 
            xrLabel40.CanShrink = true;
            xrLabel40.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ARBalancePrint]") });
            xrLabel40.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel40.LocationFloat = new DevExpress.Utils.PointFloat(150.0002F, 175.5066F);
            xrLabel40.Multiline = true;
            xrLabel40.Name = "xrLabel40";
            xrLabel40.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel40.SizeF = new System.Drawing.SizeF(100F, 14F);
            xrLabel40.StylePriority.UseFont = false;
            xrLabel40.Text = "xrLabel31";
            xrLabel40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel40.TextFormatString = "{0:C}";
            // 
            // xrLabel42
            // 
            xrLabel42.CanShrink = true;
            xrLabel42.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ARBalanceLabel]") });
            xrLabel42.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel42.LocationFloat = new DevExpress.Utils.PointFloat(3.0009F, 175.5066F);
            xrLabel42.Multiline = true;
            xrLabel42.Name = "xrLabel42";
            xrLabel42.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel42.SizeF = new System.Drawing.SizeF(146.9993F, 13.99994F);
            xrLabel42.StylePriority.UseFont = false;
            xrLabel42.StylePriority.UseTextAlignment = false;
            xrLabel42.Text = "Total Payments:";
            xrLabel42.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel39
            // 
            xrLabel39.CanShrink = true;
            xrLabel39.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TotalNonCashPrint]") });
            xrLabel39.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel39.LocationFloat = new DevExpress.Utils.PointFloat(149.9997F, 102.5065F);
            xrLabel39.Multiline = true;
            xrLabel39.Name = "xrLabel39";
            xrLabel39.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel39.SizeF = new System.Drawing.SizeF(100F, 13.99994F);
            xrLabel39.StylePriority.UseFont = false;
            xrLabel39.Text = "xrLabel25";
            xrLabel39.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel39.TextFormatString = "{0:C}";
            // 
            // xrLabel30
            // 
            xrLabel30.CanShrink = true;
            xrLabel30.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TotalNonCashLabel]") });
            xrLabel30.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel30.LocationFloat = new DevExpress.Utils.PointFloat(3.000397F, 102.5065F);
            xrLabel30.Multiline = true;
            xrLabel30.Name = "xrLabel30";
            xrLabel30.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel30.SizeF = new System.Drawing.SizeF(146.9993F, 13.99993F);
            xrLabel30.StylePriority.UseFont = false;
            xrLabel30.StylePriority.UseTextAlignment = false;
            xrLabel30.Text = "Total:";
            xrLabel30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrSubreport3
            // 
            xrSubreport3.CanShrink = true;
            xrSubreport3.LocationFloat = new DevExpress.Utils.PointFloat(1.001485F, 249.5066F);
            xrSubreport3.Name = "xrSubreport3";
            xrSubreport3.SizeF = new System.Drawing.SizeF(252F, 23F);
            // 
            // lblDiscountsText
            // 
            lblDiscountsText.CanShrink = true;
            lblDiscountsText.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TotalDiscountsLabel]") });
            lblDiscountsText.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            lblDiscountsText.LocationFloat = new DevExpress.Utils.PointFloat(3.000895F, 161.5066F);
            lblDiscountsText.Multiline = true;
            lblDiscountsText.Name = "lblDiscountsText";
            lblDiscountsText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            lblDiscountsText.SizeF = new System.Drawing.SizeF(146.9993F, 13.99994F);
            lblDiscountsText.StylePriority.UseFont = false;
            lblDiscountsText.StylePriority.UseTextAlignment = false;
            lblDiscountsText.Text = "Total Discounts:";
            lblDiscountsText.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblDiscountsVal
            // 
            lblDiscountsVal.CanShrink = true;
            lblDiscountsVal.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TotalDiscountsPrint]") });
            lblDiscountsVal.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            lblDiscountsVal.LocationFloat = new DevExpress.Utils.PointFloat(150.0001F, 161.5066F);
            lblDiscountsVal.Multiline = true;
            lblDiscountsVal.Name = "lblDiscountsVal";
            lblDiscountsVal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            lblDiscountsVal.SizeF = new System.Drawing.SizeF(100F, 14F);
            lblDiscountsVal.StylePriority.UseFont = false;
            lblDiscountsVal.Text = "lblDiscountsVal";
            lblDiscountsVal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            lblDiscountsVal.TextFormatString = "{0:C}";
            // 
            // xrBarCode1
            // 
            xrBarCode1.AutoModule = true;
            xrBarCode1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Id]") });
            xrBarCode1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 294.5065F);
            xrBarCode1.Name = "xrBarCode1";
            xrBarCode1.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 10, 0, 0, 100F);
            xrBarCode1.ShowText = false;
            xrBarCode1.SizeF = new System.Drawing.SizeF(250F, 54.62486F);
            code39ExtendedGenerator1.CalcCheckSum = false;
            code39ExtendedGenerator1.WideNarrowRatio = 2F;
            xrBarCode1.Symbology = code39ExtendedGenerator1;
            // 
            // xrLabel66
            // 
            xrLabel66.CanShrink = true;
            xrLabel66.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TransactionNumber]") });
            xrLabel66.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel66.LocationFloat = new DevExpress.Utils.PointFloat(1.99941F, 280.5065F);
            xrLabel66.Multiline = true;
            xrLabel66.Name = "xrLabel66";
            xrLabel66.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel66.SizeF = new System.Drawing.SizeF(244.999F, 13.99997F);
            xrLabel66.StylePriority.UseFont = false;
            xrLabel66.StylePriority.UseTextAlignment = false;
            xrLabel66.Text = "xrLabel4";
            xrLabel66.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel64
            // 
            xrLabel64.CanShrink = true;
            xrLabel64.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SupplementalTaxLabel]") });
            xrLabel64.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F);
            xrLabel64.LocationFloat = new DevExpress.Utils.PointFloat(3.0009F, 74.50674F);
            xrLabel64.Multiline = true;
            xrLabel64.Name = "xrLabel64";
            xrLabel64.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel64.SizeF = new System.Drawing.SizeF(146.9993F, 13.99987F);
            xrLabel64.StylePriority.UseFont = false;
            xrLabel64.Text = "xrLabel3";
            // 
            // xrLabel65
            // 
            xrLabel65.CanShrink = true;
            xrLabel65.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SupplementalTaxPrint]") });
            xrLabel65.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F);
            xrLabel65.LocationFloat = new DevExpress.Utils.PointFloat(150.0002F, 74.50681F);
            xrLabel65.Multiline = true;
            xrLabel65.Name = "xrLabel65";
            xrLabel65.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel65.SizeF = new System.Drawing.SizeF(99.9995F, 13.99987F);
            xrLabel65.StylePriority.UseFont = false;
            xrLabel65.StylePriority.UseTextAlignment = false;
            xrLabel65.Text = "xrLabel63";
            xrLabel65.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel63
            // 
            xrLabel63.CanShrink = true;
            xrLabel63.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TobaccoTaxPrint]") });
            xrLabel63.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F);
            xrLabel63.LocationFloat = new DevExpress.Utils.PointFloat(150.0002F, 60.50693F);
            xrLabel63.Multiline = true;
            xrLabel63.Name = "xrLabel63";
            xrLabel63.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel63.SizeF = new System.Drawing.SizeF(99.99953F, 13.99987F);
            xrLabel63.StylePriority.UseFont = false;
            xrLabel63.StylePriority.UseTextAlignment = false;
            xrLabel63.Text = "xrLabel63";
            xrLabel63.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel3
            // 
            xrLabel3.CanShrink = true;
            xrLabel3.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TobaccoTaxLabel]") });
            xrLabel3.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F);
            xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(3.000397F, 60.50686F);
            xrLabel3.Multiline = true;
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel3.SizeF = new System.Drawing.SizeF(146.9993F, 13.99987F);
            xrLabel3.StylePriority.UseFont = false;
            xrLabel3.Text = "xrLabel3";
            // 
            // xrLine7
            // 
            xrLine7.LocationFloat = new DevExpress.Utils.PointFloat(0F, 272.5066F);
            xrLine7.Name = "xrLine7";
            xrLine7.SizeF = new System.Drawing.SizeF(247.9999F, 2F);
            // 
            // xrLabel54
            // 
            xrLabel54.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ReceiptTenderTypes]") });
            xrLabel54.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel54.LocationFloat = new DevExpress.Utils.PointFloat(3.000641F, 116.5066F);
            xrLabel54.Multiline = true;
            xrLabel54.Name = "xrLabel54";
            xrLabel54.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel54.SizeF = new System.Drawing.SizeF(146.9993F, 13.99987F);
            xrLabel54.StylePriority.UseFont = false;
            xrLabel54.StylePriority.UseTextAlignment = false;
            xrLabel54.Text = "xrLabel54";
            xrLabel54.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel54.WordWrap = false;
            // 
            // xrSubreport2
            // 
            xrSubreport2.CanShrink = true;
            xrSubreport2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 226.5066F);
            xrSubreport2.Name = "xrSubreport2";
            xrSubreport2.SizeF = new System.Drawing.SizeF(252F, 23F);
            // 
            // xrSubreport1
            // 
            xrSubreport1.CanShrink = true;
            xrSubreport1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 203.5066F);
            xrSubreport1.Name = "xrSubreport1";
            xrSubreport1.SizeF = new System.Drawing.SizeF(252F, 23F);
            // 
            // xrLabel52
            // 
            xrLabel52.CanShrink = true;
            xrLabel52.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ShippingCharge]") });
            xrLabel52.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel52.LocationFloat = new DevExpress.Utils.PointFloat(150.0001F, 32.50692F);
            xrLabel52.Multiline = true;
            xrLabel52.Name = "xrLabel52";
            xrLabel52.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel52.SizeF = new System.Drawing.SizeF(100F, 14F);
            xrLabel52.StylePriority.UseFont = false;
            xrLabel52.Text = "xrLabel52";
            xrLabel52.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel52.TextFormatString = "{0:C}";
            // 
            // xrLabel51
            // 
            xrLabel51.CanShrink = true;
            xrLabel51.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ShippingChargeLabel]") });
            xrLabel51.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel51.LocationFloat = new DevExpress.Utils.PointFloat(3.000736F, 32.50692F);
            xrLabel51.Multiline = true;
            xrLabel51.Name = "xrLabel51";
            xrLabel51.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel51.SizeF = new System.Drawing.SizeF(146.9992F, 13.99994F);
            xrLabel51.StylePriority.UseFont = false;
            xrLabel51.StylePriority.UseTextAlignment = false;
            xrLabel51.Text = "xrLabel51";
            xrLabel51.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel51.WordWrap = false;
            // 
            // xrAmountDue
            // 
            xrAmountDue.CanShrink = true;
            xrAmountDue.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            xrAmountDue.LocationFloat = new DevExpress.Utils.PointFloat(3.000768F, 144.5068F);
            xrAmountDue.Multiline = true;
            xrAmountDue.Name = "xrAmountDue";
            xrAmountDue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrAmountDue.SizeF = new System.Drawing.SizeF(146.9993F, 16.99994F);
            xrAmountDue.StylePriority.UseFont = false;
            xrAmountDue.StylePriority.UseTextAlignment = false;
            xrAmountDue.Text = "Amount Due:";
            xrAmountDue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel33
            // 
            xrLabel33.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TotalPaymentsLabel]") });
            xrLabel33.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel33.LocationFloat = new DevExpress.Utils.PointFloat(3.000705F, 130.5065F);
            xrLabel33.Multiline = true;
            xrLabel33.Name = "xrLabel33";
            xrLabel33.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel33.SizeF = new System.Drawing.SizeF(146.9993F, 13.99994F);
            xrLabel33.StylePriority.UseFont = false;
            xrLabel33.StylePriority.UseTextAlignment = false;
            xrLabel33.Text = "Total Payments:";
            xrLabel33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrAmountDueValue
            // 
            xrAmountDueValue.CanShrink = true;
            xrAmountDueValue.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[AmountDuePrint]") });
            xrAmountDueValue.Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F, DevExpress.Drawing.DXFontStyle.Bold);
            xrAmountDueValue.LocationFloat = new DevExpress.Utils.PointFloat(150F, 144.5066F);
            xrAmountDueValue.Multiline = true;
            xrAmountDueValue.Name = "xrAmountDueValue";
            xrAmountDueValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrAmountDueValue.SizeF = new System.Drawing.SizeF(100F, 17F);
            xrAmountDueValue.StylePriority.UseFont = false;
            xrAmountDueValue.Text = "xrAmountDueValue";
            xrAmountDueValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrAmountDueValue.TextFormatString = "{0:C}";
            // 
            // xrLabel31
            // 
            xrLabel31.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TotalPayments]") });
            xrLabel31.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel31.LocationFloat = new DevExpress.Utils.PointFloat(150F, 130.5065F);
            xrLabel31.Multiline = true;
            xrLabel31.Name = "xrLabel31";
            xrLabel31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel31.SizeF = new System.Drawing.SizeF(100F, 14F);
            xrLabel31.StylePriority.UseFont = false;
            xrLabel31.Text = "xrLabel31";
            xrLabel31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel31.TextFormatString = "{0:C}";
            // 
            // xrLabel29
            // 
            xrLabel29.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ReceiptTenderAmounts]") });
            xrLabel29.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel29.LocationFloat = new DevExpress.Utils.PointFloat(150F, 116.5065F);
            xrLabel29.Multiline = true;
            xrLabel29.Name = "xrLabel29";
            xrLabel29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel29.SizeF = new System.Drawing.SizeF(100F, 14F);
            xrLabel29.StylePriority.UseFont = false;
            xrLabel29.StylePriority.UseTextAlignment = false;
            xrLabel29.Text = "xrLabel29";
            xrLabel29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel29.TextFormatString = "{0:C}";
            // 
            // xrLabel28
            // 
            xrLabel28.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TotalLabel]") });
            xrLabel28.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel28.LocationFloat = new DevExpress.Utils.PointFloat(3.000832F, 88.50661F);
            xrLabel28.Multiline = true;
            xrLabel28.Name = "xrLabel28";
            xrLabel28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel28.SizeF = new System.Drawing.SizeF(146.9993F, 13.99993F);
            xrLabel28.StylePriority.UseFont = false;
            xrLabel28.StylePriority.UseTextAlignment = false;
            xrLabel28.Text = "Total:";
            xrLabel28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel27
            // 
            xrLabel27.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel27.LocationFloat = new DevExpress.Utils.PointFloat(3.000768F, 46.50699F);
            xrLabel27.Multiline = true;
            xrLabel27.Name = "xrLabel27";
            xrLabel27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel27.SizeF = new System.Drawing.SizeF(146.9993F, 13.99987F);
            xrLabel27.StylePriority.UseFont = false;
            xrLabel27.StylePriority.UseTextAlignment = false;
            xrLabel27.Text = "Taxes:";
            xrLabel27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel26
            // 
            xrLabel26.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel26.LocationFloat = new DevExpress.Utils.PointFloat(3.000768F, 18.50705F);
            xrLabel26.Multiline = true;
            xrLabel26.Name = "xrLabel26";
            xrLabel26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel26.SizeF = new System.Drawing.SizeF(146.9993F, 13.99987F);
            xrLabel26.StylePriority.UseFont = false;
            xrLabel26.StylePriority.UseTextAlignment = false;
            xrLabel26.Text = "SubTotal:";
            xrLabel26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel25
            // 
            xrLabel25.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Total]") });
            xrLabel25.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel25.LocationFloat = new DevExpress.Utils.PointFloat(150F, 88.50674F);
            xrLabel25.Multiline = true;
            xrLabel25.Name = "xrLabel25";
            xrLabel25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel25.SizeF = new System.Drawing.SizeF(100F, 13.99994F);
            xrLabel25.StylePriority.UseFont = false;
            xrLabel25.Text = "xrLabel25";
            xrLabel25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel25.TextFormatString = "{0:C}";
            // 
            // xrLabel24
            // 
            xrLabel24.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TaxesStandard]") });
            xrLabel24.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel24.LocationFloat = new DevExpress.Utils.PointFloat(150F, 46.50699F);
            xrLabel24.Multiline = true;
            xrLabel24.Name = "xrLabel24";
            xrLabel24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel24.SizeF = new System.Drawing.SizeF(100F, 13.99994F);
            xrLabel24.StylePriority.UseFont = false;
            xrLabel24.Text = "xrLabel24";
            xrLabel24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel24.TextFormatString = "{0:C}";
            // 
            // xrLabel23
            // 
            xrLabel23.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Subtotal]") });
            xrLabel23.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Regular, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel23.LocationFloat = new DevExpress.Utils.PointFloat(150F, 18.50692F);
            xrLabel23.Multiline = true;
            xrLabel23.Name = "xrLabel23";
            xrLabel23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel23.SizeF = new System.Drawing.SizeF(100F, 14F);
            xrLabel23.StylePriority.UseFont = false;
            xrLabel23.Text = "xrLabel23";
            xrLabel23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrLabel23.TextFormatString = "{0:C}";
            // 
            // xrLine4
            // 
            xrLine4.LocationFloat = new DevExpress.Utils.PointFloat(1.999982F, 6.357829E-05F);
            xrLine4.Name = "xrLine4";
            xrLine4.SizeF = new System.Drawing.SizeF(247.9999F, 6.506856F);
            // 
            // xrPictureBox1
            // 
            xrPictureBox1.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleCenter;
            xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrPictureBox1.Name = "xrPictureBox1";
            xrPictureBox1.SizeF = new System.Drawing.SizeF(249.9999F, 72.91666F);
            xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // GroupHeader2
            // 
            GroupHeader2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel2 });
            GroupHeader2.HeightF = 20F;
            GroupHeader2.Level = 1;
            GroupHeader2.Name = "GroupHeader2";
            // 
            // GroupHeader3
            // 
            GroupHeader3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrPictureBox1 });
            GroupHeader3.HeightF = 73.78823F;
            GroupHeader3.Level = 2;
            GroupHeader3.Name = "GroupHeader3";
            GroupHeader3.Visible = false;
            // 
            // GroupHeader4
            // 
            GroupHeader4.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel1 });
            GroupHeader4.HeightF = 23.08678F;
            GroupHeader4.Level = 3;
            GroupHeader4.Name = "GroupHeader4";
            // 
            // DetailReport1
            // 
            DetailReport1.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail2 });
            DetailReport1.Level = 0;
            DetailReport1.Name = "DetailReport1";
            // 
            // Detail2
            // 
            Detail2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel53, xrLine3, xrLabel20, xrLabel21, xrLabel22, xrLabel19, xrLabel18, xrLine2 });
            Detail2.HeightF = 56.5738F;
            Detail2.Name = "Detail2";
            // 
            // xrLabel53
            // 
            xrLabel53.CanShrink = true;
            xrLabel53.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[LineItemCustomerHeader]") });
            xrLabel53.Font = new DevExpress.Drawing.DXFont("Calibri", 8.25F, DevExpress.Drawing.DXFontStyle.Bold, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", (byte)0));
            xrLabel53.LocationFloat = new DevExpress.Utils.PointFloat(1.001404F, 6.506912F);
            xrLabel53.Multiline = true;
            xrLabel53.Name = "xrLabel53";
            xrLabel53.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel53.SizeF = new System.Drawing.SizeF(80.00056F, 13.63185F);
            xrLabel53.StylePriority.UseFont = false;
            xrLabel53.StylePriority.UseTextAlignment = false;
            xrLabel53.Text = "Assn. Customer";
            xrLabel53.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            xrLabel53.TextTrimming = DevExpress.Drawing.DXStringTrimming.None;
            // 
            // xrLabel9
            // 
            xrLabel9.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel9.CanShrink = true;
            xrLabel9.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[WO_Notes_Print]") });
            xrLabel9.Font = new DevExpress.Drawing.DXFont("Calibri", 9F, DevExpress.Drawing.DXFontStyle.Bold);
            xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(1.00386F, 2F);
            xrLabel9.Multiline = true;
            xrLabel9.Name = "xrLabel9";
            xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel9.SizeF = new System.Drawing.SizeF(248.9984F, 2F);
            xrLabel9.StylePriority.UseBorders = false;
            xrLabel9.StylePriority.UseFont = false;
            xrLabel9.StylePriority.UseTextAlignment = false;
            xrLabel9.Text = "xrLabel86";
            xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // objectDataSource1
            // 
            objectDataSource1.DataSource = typeof(EntityServices.ViewModels.TransactionViewModel);
            objectDataSource1.Name = "objectDataSource1";
            // 
            // ReceiptReport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { TopMargin, BottomMargin, Detail, GroupHeader1, DetailReport, GroupFooter1, GroupHeader2, GroupHeader3, GroupHeader4, DetailReport1 });
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { objectDataSource1 });
            DataSource = objectDataSource1;
            Font = new DevExpress.Drawing.DXFont("Calibri", 9.75F);
            Margins = new DevExpress.Drawing.DXMargins(7F, 8F, 10F, 12F);
            PageHeight = 1500;
            PageWidth = 269;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.Custom;
            RollPaper = true;
            Version = "22.1";
            BeforePrint += ReceiptReport_BeforePrint;
            AfterPrint += ReceiptReport_AfterPrint;
            ((System.ComponentModel.ISupportInitialize)(objectDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
