/*
 * Collects a hand-typed gift card number. OK, or Return in the text box, copies the text into
 * GiftCardNumber and sets DialogResult to OK. Cancel empties the field and sets Cancel, so callers
 * should check the result before reading the field.
 */
using System;
using System.Windows.Forms;

namespace EntityServices.Factor4GiftClasses
{
    public class Factor4ManualCardPrompt : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stays empty until OK is clicked, and Cancel resets it to empty.
        /// </summary>
        public string GiftCardNumber;
        private DevExpress.Utils.Layout.StackPanel stackPanel1;
        private DevExpress.XtraEditors.SimpleButton btnOkay;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtGiftCardNumber;
        /// <summary>
        /// Keys.Return converts to character 13, a carriage return, which is what KeyPress reports
        /// for the Enter key.
        /// </summary>
        private char _keyReturn = Convert.ToChar(Keys.Return);
        private System.ComponentModel.IContainer components = null;

        public Factor4ManualCardPrompt()
        {
            InitializeComponent();
            GiftCardNumber = string.Empty;

        }

        private void btnOkay_Click(object sender, EventArgs e)
        {
            // The text is taken as typed, without trimming or checks, so an empty box still
            // returns OK with an empty string.
            GiftCardNumber = this.txtGiftCardNumber.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            GiftCardNumber = string.Empty;
            this.DialogResult = DialogResult.Cancel;
        }

        private void txtGiftCardNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == _keyReturn)
            {
                // Goes through btnOkay_Click, so the Enter key and the button share one path.
                this.btnOkay.PerformClick();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer.
        // It can be modified using the Windows Form Designer.
        private void InitializeComponent()
        {
            stackPanel1 = new DevExpress.Utils.Layout.StackPanel();
            btnOkay = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            txtGiftCardNumber = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)stackPanel1).BeginInit();
            stackPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
            tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtGiftCardNumber.Properties).BeginInit();
            SuspendLayout();
            // 
            // stackPanel1
            // 
            stackPanel1.Controls.Add(btnOkay);
            stackPanel1.Controls.Add(btnCancel);
            stackPanel1.Dock = DockStyle.Right;
            stackPanel1.LayoutDirection = DevExpress.Utils.Layout.StackPanelLayoutDirection.TopDown;
            stackPanel1.Location = new System.Drawing.Point(523, 0);
            stackPanel1.Margin = new Padding(3, 4, 3, 4);
            stackPanel1.Name = "stackPanel1";
            stackPanel1.Size = new System.Drawing.Size(175, 118);
            stackPanel1.TabIndex = 1;
            // 
            // btnOkay
            // 
            btnOkay.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
            btnOkay.Appearance.Options.UseBackColor = true;
            btnOkay.Location = new System.Drawing.Point(6, 4);
            btnOkay.Margin = new Padding(3, 4, 3, 4);
            btnOkay.Name = "btnOkay";
            btnOkay.Size = new System.Drawing.Size(163, 46);
            btnOkay.TabIndex = 0;
            btnOkay.Text = "OK";
            btnOkay.Click += btnOkay_Click;
            // 
            // btnCancel
            // 
            btnCancel.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            btnCancel.Appearance.Options.UseBackColor = true;
            btnCancel.Location = new System.Drawing.Point(6, 58);
            btnCancel.Margin = new Padding(3, 4, 3, 4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(163, 46);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            // 
            // tablePanel1
            // 
            tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 400F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F) });
            tablePanel1.Controls.Add(labelControl1);
            tablePanel1.Controls.Add(txtGiftCardNumber);
            tablePanel1.Dock = DockStyle.Fill;
            tablePanel1.Location = new System.Drawing.Point(0, 0);
            tablePanel1.Margin = new Padding(3, 4, 3, 4);
            tablePanel1.Name = "tablePanel1";
            tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 26F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F) });
            tablePanel1.Size = new System.Drawing.Size(523, 118);
            tablePanel1.TabIndex = 0;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            labelControl1.Appearance.Options.UseFont = true;
            tablePanel1.SetColumn(labelControl1, 1);
            labelControl1.Dock = DockStyle.Fill;
            labelControl1.Location = new System.Drawing.Point(31, 4);
            labelControl1.Margin = new Padding(3, 4, 3, 4);
            labelControl1.Name = "labelControl1";
            tablePanel1.SetRow(labelControl1, 0);
            labelControl1.Size = new System.Drawing.Size(461, 16);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Enter Card Number";
            // 
            // txtGiftCardNumber
            // 
            tablePanel1.SetColumn(txtGiftCardNumber, 1);
            txtGiftCardNumber.Location = new System.Drawing.Point(31, 28);
            txtGiftCardNumber.Margin = new Padding(3, 4, 3, 4);
            txtGiftCardNumber.Name = "txtGiftCardNumber";
            tablePanel1.SetRow(txtGiftCardNumber, 1);
            txtGiftCardNumber.Size = new System.Drawing.Size(461, 36);
            txtGiftCardNumber.TabIndex = 1;
            txtGiftCardNumber.KeyPress += txtGiftCardNumber_KeyPress;
            // 
            // Factor4ManualCardPrompt
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(698, 118);
            Controls.Add(tablePanel1);
            Controls.Add(stackPanel1);
            Margin = new Padding(3, 4, 3, 4);
            MinimumSize = new System.Drawing.Size(600, 122);
            Name = "Factor4ManualCardPrompt";
            StartPosition = FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)stackPanel1).EndInit();
            stackPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tablePanel1).EndInit();
            tablePanel1.ResumeLayout(false);
            tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtGiftCardNumber.Properties).EndInit();
            ResumeLayout(false);

        }
    }
}
