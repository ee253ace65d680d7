namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class ReportParametersWinForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flpFields;
        private System.Windows.Forms.Panel pnlInspectorate;
        private DevExpress.XtraEditors.LabelControl lblInspectorate;
        private IS.DaldeNia.UI.Common.WinControls.InspectorateLookUpEdit leInspectorate;
        private System.Windows.Forms.Panel pnlPeriod;
        private DevExpress.XtraEditors.LabelControl lblBeginDate;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit deBeginDate;
        private DevExpress.XtraEditors.LabelControl lblEndDate;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit deEndDate;
        private System.Windows.Forms.Panel pnlReportDate;
        private DevExpress.XtraEditors.LabelControl lblReportDate;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit deReportDate;
        private System.Windows.Forms.Panel pnlYear;
        private DevExpress.XtraEditors.LabelControl lblYear;
        private DevExpress.XtraEditors.SpinEdit seYear;
        private System.Windows.Forms.Panel pnlPersonGroup;
        private DevExpress.XtraEditors.LabelControl lblPersonGroup;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit lePersonGroup;
        private System.Windows.Forms.Panel pnlActivityType;
        private DevExpress.XtraEditors.LabelControl lblActivityType;
        private DevExpress.XtraEditors.TextEdit teActivityType;
        private System.Windows.Forms.Panel pnlOkato;
        private DevExpress.XtraEditors.LabelControl lblOkato;
        private DevExpress.XtraEditors.TextEdit teOkato;
        private DevExpress.XtraEditors.CheckEdit ceRemoveCommas;
        private System.Windows.Forms.Panel pnlKch1;
        private DevExpress.XtraEditors.CheckEdit ceIsApk;
        private DevExpress.XtraEditors.CheckEdit ceIsFL;
        private DevExpress.XtraEditors.CheckEdit ceWithDetails;
        private System.Windows.Forms.Panel pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.flpFields = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlInspectorate = new System.Windows.Forms.Panel();
            this.lblInspectorate = new DevExpress.XtraEditors.LabelControl();
            this.leInspectorate = new IS.DaldeNia.UI.Common.WinControls.InspectorateLookUpEdit();
            this.pnlPeriod = new System.Windows.Forms.Panel();
            this.lblBeginDate = new DevExpress.XtraEditors.LabelControl();
            this.deBeginDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.lblEndDate = new DevExpress.XtraEditors.LabelControl();
            this.deEndDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.pnlReportDate = new System.Windows.Forms.Panel();
            this.lblReportDate = new DevExpress.XtraEditors.LabelControl();
            this.deReportDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.pnlYear = new System.Windows.Forms.Panel();
            this.lblYear = new DevExpress.XtraEditors.LabelControl();
            this.seYear = new DevExpress.XtraEditors.SpinEdit();
            this.pnlPersonGroup = new System.Windows.Forms.Panel();
            this.lblPersonGroup = new DevExpress.XtraEditors.LabelControl();
            this.lePersonGroup = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.pnlActivityType = new System.Windows.Forms.Panel();
            this.lblActivityType = new DevExpress.XtraEditors.LabelControl();
            this.teActivityType = new DevExpress.XtraEditors.TextEdit();
            this.pnlOkato = new System.Windows.Forms.Panel();
            this.lblOkato = new DevExpress.XtraEditors.LabelControl();
            this.teOkato = new DevExpress.XtraEditors.TextEdit();
            this.ceRemoveCommas = new DevExpress.XtraEditors.CheckEdit();
            this.pnlKch1 = new System.Windows.Forms.Panel();
            this.ceIsApk = new DevExpress.XtraEditors.CheckEdit();
            this.ceIsFL = new DevExpress.XtraEditors.CheckEdit();
            this.ceWithDetails = new DevExpress.XtraEditors.CheckEdit();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.flpFields.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpFields
            // 
            this.flpFields.Controls.Add(this.pnlInspectorate);
            this.flpFields.Controls.Add(this.pnlPeriod);
            this.flpFields.Controls.Add(this.pnlReportDate);
            this.flpFields.Controls.Add(this.pnlYear);
            this.flpFields.Controls.Add(this.pnlPersonGroup);
            this.flpFields.Controls.Add(this.pnlActivityType);
            this.flpFields.Controls.Add(this.pnlOkato);
            this.flpFields.Controls.Add(this.pnlKch1);
            this.flpFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpFields.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpFields.Name = "flpFields";
            this.flpFields.TabIndex = 0;
            this.flpFields.WrapContents = false;
            // 
            // pnlInspectorate
            // 
            this.pnlInspectorate.Controls.Add(this.lblInspectorate);
            this.pnlInspectorate.Controls.Add(this.leInspectorate);
            this.pnlInspectorate.Name = "pnlInspectorate";
            this.pnlInspectorate.Size = new System.Drawing.Size(380, 30);
            this.pnlInspectorate.TabIndex = 0;
            // 
            // lblInspectorate
            // 
            this.lblInspectorate.Location = new System.Drawing.Point(8, 8);
            this.lblInspectorate.Name = "lblInspectorate";
            this.lblInspectorate.Size = new System.Drawing.Size(100, 13);
            this.lblInspectorate.Text = "Инспекция";
            // 
            // leInspectorate
            // 
            this.leInspectorate.Location = new System.Drawing.Point(110, 5);
            this.leInspectorate.Name = "leInspectorate";
            this.leInspectorate.Size = new System.Drawing.Size(250, 20);
            this.leInspectorate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus)});
            this.leInspectorate.EditValueChanged += new System.EventHandler(this.leInspectorate_EditValueChanged);
            // 
            // pnlPeriod
            // 
            this.pnlPeriod.Controls.Add(this.lblBeginDate);
            this.pnlPeriod.Controls.Add(this.deBeginDate);
            this.pnlPeriod.Controls.Add(this.lblEndDate);
            this.pnlPeriod.Controls.Add(this.deEndDate);
            this.pnlPeriod.Name = "pnlPeriod";
            this.pnlPeriod.Size = new System.Drawing.Size(380, 30);
            this.pnlPeriod.TabIndex = 1;
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.Location = new System.Drawing.Point(8, 8);
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Size = new System.Drawing.Size(100, 13);
            this.lblBeginDate.Text = "Период с";
            // 
            // deBeginDate
            // 
            this.deBeginDate.Location = new System.Drawing.Point(110, 5);
            this.deBeginDate.Name = "deBeginDate";
            this.deBeginDate.Size = new System.Drawing.Size(110, 20);
            this.deBeginDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.deBeginDate.EditValueChanged += new System.EventHandler(this.deBeginDate_EditValueChanged);
            // 
            // lblEndDate
            // 
            this.lblEndDate.Location = new System.Drawing.Point(228, 8);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(20, 13);
            this.lblEndDate.Text = "по";
            // 
            // deEndDate
            // 
            this.deEndDate.Location = new System.Drawing.Point(250, 5);
            this.deEndDate.Name = "deEndDate";
            this.deEndDate.Size = new System.Drawing.Size(110, 20);
            this.deEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.deEndDate.EditValueChanged += new System.EventHandler(this.deEndDate_EditValueChanged);
            // 
            // pnlReportDate
            // 
            this.pnlReportDate.Controls.Add(this.lblReportDate);
            this.pnlReportDate.Controls.Add(this.deReportDate);
            this.pnlReportDate.Name = "pnlReportDate";
            this.pnlReportDate.Size = new System.Drawing.Size(380, 30);
            this.pnlReportDate.TabIndex = 2;
            // 
            // lblReportDate
            // 
            this.lblReportDate.Location = new System.Drawing.Point(8, 8);
            this.lblReportDate.Name = "lblReportDate";
            this.lblReportDate.Size = new System.Drawing.Size(100, 13);
            this.lblReportDate.Text = "На дату";
            // 
            // deReportDate
            // 
            this.deReportDate.Location = new System.Drawing.Point(110, 5);
            this.deReportDate.Name = "deReportDate";
            this.deReportDate.Size = new System.Drawing.Size(110, 20);
            this.deReportDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.deReportDate.EditValueChanged += new System.EventHandler(this.deReportDate_EditValueChanged);
            // 
            // pnlYear
            // 
            this.pnlYear.Controls.Add(this.lblYear);
            this.pnlYear.Controls.Add(this.seYear);
            this.pnlYear.Name = "pnlYear";
            this.pnlYear.Size = new System.Drawing.Size(380, 30);
            this.pnlYear.TabIndex = 3;
            // 
            // lblYear
            // 
            this.lblYear.Location = new System.Drawing.Point(8, 8);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(100, 13);
            this.lblYear.Text = "Год";
            // 
            // seYear
            // 
            this.seYear.Location = new System.Drawing.Point(110, 5);
            this.seYear.Name = "seYear";
            this.seYear.Size = new System.Drawing.Size(80, 20);
            this.seYear.Properties.MaxValue = new decimal(new int[] { 2100, 0, 0, 0 });
            this.seYear.EditValueChanged += new System.EventHandler(this.seYear_EditValueChanged);
            // 
            // pnlPersonGroup
            // 
            this.pnlPersonGroup.Controls.Add(this.lblPersonGroup);
            this.pnlPersonGroup.Controls.Add(this.lePersonGroup);
            this.pnlPersonGroup.Name = "pnlPersonGroup";
            this.pnlPersonGroup.Size = new System.Drawing.Size(380, 30);
            this.pnlPersonGroup.TabIndex = 4;
            // 
            // lblPersonGroup
            // 
            this.lblPersonGroup.Location = new System.Drawing.Point(8, 8);
            this.lblPersonGroup.Name = "lblPersonGroup";
            this.lblPersonGroup.Size = new System.Drawing.Size(100, 13);
            this.lblPersonGroup.Text = "Группа владельцев";
            // 
            // lePersonGroup
            // 
            this.lePersonGroup.Location = new System.Drawing.Point(110, 5);
            this.lePersonGroup.Name = "lePersonGroup";
            this.lePersonGroup.Size = new System.Drawing.Size(250, 20);
            this.lePersonGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lePersonGroup.EditValueChanged += new System.EventHandler(this.lePersonGroup_EditValueChanged);
            // 
            // pnlActivityType
            // 
            this.pnlActivityType.Controls.Add(this.lblActivityType);
            this.pnlActivityType.Controls.Add(this.teActivityType);
            this.pnlActivityType.Name = "pnlActivityType";
            this.pnlActivityType.Size = new System.Drawing.Size(380, 30);
            this.pnlActivityType.TabIndex = 5;
            // 
            // lblActivityType
            // 
            this.lblActivityType.Location = new System.Drawing.Point(8, 8);
            this.lblActivityType.Name = "lblActivityType";
            this.lblActivityType.Size = new System.Drawing.Size(100, 13);
            this.lblActivityType.Text = "Вид деятельности";
            // 
            // teActivityType
            // 
            this.teActivityType.Location = new System.Drawing.Point(110, 5);
            this.teActivityType.Name = "teActivityType";
            this.teActivityType.Size = new System.Drawing.Size(250, 20);
            this.teActivityType.EditValueChanged += new System.EventHandler(this.teActivityType_EditValueChanged);
            // 
            // pnlOkato
            // 
            this.pnlOkato.Controls.Add(this.lblOkato);
            this.pnlOkato.Controls.Add(this.teOkato);
            this.pnlOkato.Controls.Add(this.ceRemoveCommas);
            this.pnlOkato.Name = "pnlOkato";
            this.pnlOkato.Size = new System.Drawing.Size(380, 30);
            this.pnlOkato.TabIndex = 6;
            // 
            // lblOkato
            // 
            this.lblOkato.Location = new System.Drawing.Point(8, 8);
            this.lblOkato.Name = "lblOkato";
            this.lblOkato.Size = new System.Drawing.Size(100, 13);
            this.lblOkato.Text = "Код ОКТМО";
            // 
            // teOkato
            // 
            this.teOkato.Location = new System.Drawing.Point(110, 5);
            this.teOkato.Name = "teOkato";
            this.teOkato.Size = new System.Drawing.Size(110, 20);
            this.teOkato.EditValueChanged += new System.EventHandler(this.teOkato_EditValueChanged);
            // 
            // ceRemoveCommas
            // 
            this.ceRemoveCommas.Location = new System.Drawing.Point(228, 5);
            this.ceRemoveCommas.Name = "ceRemoveCommas";
            this.ceRemoveCommas.Properties.Caption = "Убрать запятые";
            this.ceRemoveCommas.Size = new System.Drawing.Size(140, 19);
            this.ceRemoveCommas.CheckedChanged += new System.EventHandler(this.ceRemoveCommas_CheckedChanged);
            // 
            // pnlKch1
            // 
            this.pnlKch1.Controls.Add(this.ceIsApk);
            this.pnlKch1.Controls.Add(this.ceIsFL);
            this.pnlKch1.Controls.Add(this.ceWithDetails);
            this.pnlKch1.Name = "pnlKch1";
            this.pnlKch1.Size = new System.Drawing.Size(380, 30);
            this.pnlKch1.TabIndex = 7;
            // 
            // ceIsApk
            // 
            this.ceIsApk.Location = new System.Drawing.Point(8, 5);
            this.ceIsApk.Name = "ceIsApk";
            this.ceIsApk.Properties.Caption = "АПК";
            this.ceIsApk.Size = new System.Drawing.Size(80, 19);
            this.ceIsApk.CheckedChanged += new System.EventHandler(this.ceIsApk_CheckedChanged);
            // 
            // ceIsFL
            // 
            this.ceIsFL.Location = new System.Drawing.Point(95, 5);
            this.ceIsFL.Name = "ceIsFL";
            this.ceIsFL.Properties.Caption = "Физ. лица";
            this.ceIsFL.Size = new System.Drawing.Size(100, 19);
            this.ceIsFL.CheckedChanged += new System.EventHandler(this.ceIsFL_CheckedChanged);
            // 
            // ceWithDetails
            // 
            this.ceWithDetails.Location = new System.Drawing.Point(200, 5);
            this.ceWithDetails.Name = "ceWithDetails";
            this.ceWithDetails.Properties.Caption = "Подробно";
            this.ceWithDetails.Size = new System.Drawing.Size(100, 19);
            this.ceWithDetails.CheckedChanged += new System.EventHandler(this.ceWithDetails_CheckedChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnPrint);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(390, 40);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(180, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 23);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "Сформировать";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(286, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ReportParametersWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 330);
            this.Controls.Add(this.flpFields);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ReportParametersWinForm";
            this.Text = "Параметры отчета";
            this.flpFields.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
