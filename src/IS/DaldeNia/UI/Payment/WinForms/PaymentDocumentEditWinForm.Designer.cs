namespace IS.DaldeNia.UI.Payment.WinForms
{
    partial class PaymentDocumentEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.LookUpEdit lePaymentDocumentType;
        private DevExpress.XtraLayout.LayoutControlItem lciPaymentDocumentType;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciNumber;
        private DevExpress.XtraEditors.DateEdit edPaymentDate;
        private DevExpress.XtraLayout.LayoutControlItem lciPaymentDate;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edMoneySum;
        private DevExpress.XtraLayout.LayoutControlItem lciMoneySum;
        private IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.modelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lePaymentDocumentType = new DevExpress.XtraEditors.LookUpEdit();
            this.lciPaymentDocumentType = new DevExpress.XtraLayout.LayoutControlItem();
            this.edNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPaymentDate = new DevExpress.XtraEditors.DateEdit();
            this.lciPaymentDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edMoneySum = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciMoneySum = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Platform.Core.Data.PaymentDocument);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.lePaymentDocumentType);
            this.layoutControl1.Controls.Add(this.edNumber);
            this.layoutControl1.Controls.Add(this.edPaymentDate);
            this.layoutControl1.Controls.Add(this.edMoneySum);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPaymentDocumentType,
            this.lciNumber,
            this.lciPaymentDate,
            this.lciMoneySum
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lePaymentDocumentType
            // 
            this.lePaymentDocumentType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PaymentDocumentType_Id", true));
            this.lePaymentDocumentType.Name = "lePaymentDocumentType";
            this.lePaymentDocumentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lePaymentDocumentType.StyleController = this.layoutControl1;
            this.lePaymentDocumentType.TabIndex = 0;
            // 
            // lciPaymentDocumentType
            // 
            this.lciPaymentDocumentType.Control = this.lePaymentDocumentType;
            this.lciPaymentDocumentType.Location = new System.Drawing.Point(0, 0);
            this.lciPaymentDocumentType.Name = "lciPaymentDocumentType";
            this.lciPaymentDocumentType.Size = new System.Drawing.Size(454, 24);
            this.lciPaymentDocumentType.Text = "Вид документа";
            this.lciPaymentDocumentType.TextSize = new System.Drawing.Size(120, 13);
            // 
            // edNumber
            // 
            this.edNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Number", true));
            this.edNumber.Name = "edNumber";
            this.edNumber.StyleController = this.layoutControl1;
            this.edNumber.TabIndex = 1;
            // 
            // lciNumber
            // 
            this.lciNumber.Control = this.edNumber;
            this.lciNumber.Location = new System.Drawing.Point(0, 24);
            this.lciNumber.Name = "lciNumber";
            this.lciNumber.Size = new System.Drawing.Size(454, 24);
            this.lciNumber.Text = "Номер";
            this.lciNumber.TextSize = new System.Drawing.Size(120, 13);
            // 
            // edPaymentDate
            // 
            this.edPaymentDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PaymentDate", true));
            this.edPaymentDate.Name = "edPaymentDate";
            this.edPaymentDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edPaymentDate.StyleController = this.layoutControl1;
            this.edPaymentDate.TabIndex = 2;
            // 
            // lciPaymentDate
            // 
            this.lciPaymentDate.Control = this.edPaymentDate;
            this.lciPaymentDate.Location = new System.Drawing.Point(0, 48);
            this.lciPaymentDate.Name = "lciPaymentDate";
            this.lciPaymentDate.Size = new System.Drawing.Size(454, 24);
            this.lciPaymentDate.Text = "Дата платежа";
            this.lciPaymentDate.TextSize = new System.Drawing.Size(120, 13);
            // 
            // edMoneySum
            // 
            this.edMoneySum.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "MoneySum", true));
            this.edMoneySum.Name = "edMoneySum";
            this.edMoneySum.StyleController = this.layoutControl1;
            this.edMoneySum.TabIndex = 3;
            // 
            // lciMoneySum
            // 
            this.lciMoneySum.Control = this.edMoneySum;
            this.lciMoneySum.Location = new System.Drawing.Point(0, 72);
            this.lciMoneySum.Name = "lciMoneySum";
            this.lciMoneySum.Size = new System.Drawing.Size(454, 24);
            this.lciMoneySum.Text = "Сумма";
            this.lciMoneySum.TextSize = new System.Drawing.Size(120, 13);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(474, 36);
            this.editFormButtonsControl1.TabIndex = 4;
            // 
            // PaymentDocumentEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 152);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "PaymentDocumentEditWinForm";
            this.Text = "Платёжный документ";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
