namespace IS.DaldeNia.UI.Stealing.WinForms
{
    partial class StealingEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.DateEdit edStealingDate;
        private DevExpress.XtraLayout.LayoutControlItem lciStealingDate;
        private DevExpress.XtraEditors.DateEdit edDateReturn;
        private DevExpress.XtraLayout.LayoutControlItem lciDateReturn;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edOwnerName;
        private DevExpress.XtraLayout.LayoutControlItem lciOwnerName;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edMark;
        private DevExpress.XtraLayout.LayoutControlItem lciMark;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edGrzNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciGrzNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edVIN;
        private DevExpress.XtraLayout.LayoutControlItem lciVIN;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edWorkNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciWorkNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edEngineNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciEngineNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edTransmissionNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciTransmissionNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edMainAxleNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciMainAxleNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPsmSerie;
        private DevExpress.XtraLayout.LayoutControlItem lciPsmSerie;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edPsmNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciPsmNumber;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edSvrSerie;
        private DevExpress.XtraLayout.LayoutControlItem lciSvrSerie;
        private IS.DaldeNia.UI.Common.WinControls.DataTextEdit edSvrNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciSvrNumber;
        private DevExpress.XtraEditors.SimpleButton btnCarInfo;
        private DevExpress.XtraLayout.LayoutControlItem lciCarInfo;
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
            this.edStealingDate = new DevExpress.XtraEditors.DateEdit();
            this.lciStealingDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.edDateReturn = new DevExpress.XtraEditors.DateEdit();
            this.lciDateReturn = new DevExpress.XtraLayout.LayoutControlItem();
            this.edOwnerName = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciOwnerName = new DevExpress.XtraLayout.LayoutControlItem();
            this.edMark = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciMark = new DevExpress.XtraLayout.LayoutControlItem();
            this.edGrzNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciGrzNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edVIN = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciVIN = new DevExpress.XtraLayout.LayoutControlItem();
            this.edWorkNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciWorkNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edEngineNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciEngineNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edTransmissionNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciTransmissionNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edMainAxleNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciMainAxleNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPsmSerie = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPsmSerie = new DevExpress.XtraLayout.LayoutControlItem();
            this.edPsmNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciPsmNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.edSvrSerie = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciSvrSerie = new DevExpress.XtraLayout.LayoutControlItem();
            this.edSvrNumber = new IS.DaldeNia.UI.Common.WinControls.DataTextEdit();
            this.lciSvrNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnCarInfo = new DevExpress.XtraEditors.SimpleButton();
            this.lciCarInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.Stealing);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.edStealingDate);
            this.layoutControl1.Controls.Add(this.edDateReturn);
            this.layoutControl1.Controls.Add(this.edOwnerName);
            this.layoutControl1.Controls.Add(this.edMark);
            this.layoutControl1.Controls.Add(this.edGrzNumber);
            this.layoutControl1.Controls.Add(this.edVIN);
            this.layoutControl1.Controls.Add(this.edWorkNumber);
            this.layoutControl1.Controls.Add(this.edEngineNumber);
            this.layoutControl1.Controls.Add(this.edTransmissionNumber);
            this.layoutControl1.Controls.Add(this.edMainAxleNumber);
            this.layoutControl1.Controls.Add(this.edPsmSerie);
            this.layoutControl1.Controls.Add(this.edPsmNumber);
            this.layoutControl1.Controls.Add(this.edSvrSerie);
            this.layoutControl1.Controls.Add(this.edSvrNumber);
            this.layoutControl1.Controls.Add(this.btnCarInfo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciStealingDate,
            this.lciDateReturn,
            this.lciOwnerName,
            this.lciMark,
            this.lciGrzNumber,
            this.lciVIN,
            this.lciWorkNumber,
            this.lciEngineNumber,
            this.lciTransmissionNumber,
            this.lciMainAxleNumber,
            this.lciPsmSerie,
            this.lciPsmNumber,
            this.lciSvrSerie,
            this.lciSvrNumber,
            this.lciCarInfo
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // edStealingDate
            // 
            this.edStealingDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "StealingDate", true));
            this.edStealingDate.Name = "edStealingDate";
            this.edStealingDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edStealingDate.StyleController = this.layoutControl1;
            this.edStealingDate.TabIndex = 0;
            // 
            // lciStealingDate
            // 
            this.lciStealingDate.Control = this.edStealingDate;
            this.lciStealingDate.Location = new System.Drawing.Point(0, 0);
            this.lciStealingDate.Name = "lciStealingDate";
            this.lciStealingDate.Size = new System.Drawing.Size(454, 24);
            this.lciStealingDate.Text = "Дата угона";
            this.lciStealingDate.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edDateReturn
            // 
            this.edDateReturn.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "DateReturn", true));
            this.edDateReturn.Name = "edDateReturn";
            this.edDateReturn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edDateReturn.StyleController = this.layoutControl1;
            this.edDateReturn.TabIndex = 1;
            // 
            // lciDateReturn
            // 
            this.lciDateReturn.Control = this.edDateReturn;
            this.lciDateReturn.Location = new System.Drawing.Point(0, 24);
            this.lciDateReturn.Name = "lciDateReturn";
            this.lciDateReturn.Size = new System.Drawing.Size(454, 24);
            this.lciDateReturn.Text = "Дата возврата";
            this.lciDateReturn.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edOwnerName
            // 
            this.edOwnerName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "OwnerName", true));
            this.edOwnerName.Name = "edOwnerName";
            this.edOwnerName.StyleController = this.layoutControl1;
            this.edOwnerName.TabIndex = 2;
            // 
            // lciOwnerName
            // 
            this.lciOwnerName.Control = this.edOwnerName;
            this.lciOwnerName.Location = new System.Drawing.Point(0, 48);
            this.lciOwnerName.Name = "lciOwnerName";
            this.lciOwnerName.Size = new System.Drawing.Size(454, 24);
            this.lciOwnerName.Text = "Владелец";
            this.lciOwnerName.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edMark
            // 
            this.edMark.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "Mark", true));
            this.edMark.Name = "edMark";
            this.edMark.StyleController = this.layoutControl1;
            this.edMark.TabIndex = 3;
            // 
            // lciMark
            // 
            this.lciMark.Control = this.edMark;
            this.lciMark.Location = new System.Drawing.Point(0, 72);
            this.lciMark.Name = "lciMark";
            this.lciMark.Size = new System.Drawing.Size(454, 24);
            this.lciMark.Text = "Марка";
            this.lciMark.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edGrzNumber
            // 
            this.edGrzNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "GrzNumber", true));
            this.edGrzNumber.Name = "edGrzNumber";
            this.edGrzNumber.StyleController = this.layoutControl1;
            this.edGrzNumber.TabIndex = 4;
            // 
            // lciGrzNumber
            // 
            this.lciGrzNumber.Control = this.edGrzNumber;
            this.lciGrzNumber.Location = new System.Drawing.Point(0, 96);
            this.lciGrzNumber.Name = "lciGrzNumber";
            this.lciGrzNumber.Size = new System.Drawing.Size(454, 24);
            this.lciGrzNumber.Text = "ГРЗ";
            this.lciGrzNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edVIN
            // 
            this.edVIN.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "VIN", true));
            this.edVIN.Name = "edVIN";
            this.edVIN.StyleController = this.layoutControl1;
            this.edVIN.TabIndex = 5;
            // 
            // lciVIN
            // 
            this.lciVIN.Control = this.edVIN;
            this.lciVIN.Location = new System.Drawing.Point(0, 120);
            this.lciVIN.Name = "lciVIN";
            this.lciVIN.Size = new System.Drawing.Size(454, 24);
            this.lciVIN.Text = "VIN";
            this.lciVIN.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edWorkNumber
            // 
            this.edWorkNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "WorkNumber", true));
            this.edWorkNumber.Name = "edWorkNumber";
            this.edWorkNumber.StyleController = this.layoutControl1;
            this.edWorkNumber.TabIndex = 6;
            // 
            // lciWorkNumber
            // 
            this.lciWorkNumber.Control = this.edWorkNumber;
            this.lciWorkNumber.Location = new System.Drawing.Point(0, 144);
            this.lciWorkNumber.Name = "lciWorkNumber";
            this.lciWorkNumber.Size = new System.Drawing.Size(454, 24);
            this.lciWorkNumber.Text = "Заводской №";
            this.lciWorkNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edEngineNumber
            // 
            this.edEngineNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "EngineNumber", true));
            this.edEngineNumber.Name = "edEngineNumber";
            this.edEngineNumber.StyleController = this.layoutControl1;
            this.edEngineNumber.TabIndex = 7;
            // 
            // lciEngineNumber
            // 
            this.lciEngineNumber.Control = this.edEngineNumber;
            this.lciEngineNumber.Location = new System.Drawing.Point(0, 168);
            this.lciEngineNumber.Name = "lciEngineNumber";
            this.lciEngineNumber.Size = new System.Drawing.Size(454, 24);
            this.lciEngineNumber.Text = "Двигатель №";
            this.lciEngineNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edTransmissionNumber
            // 
            this.edTransmissionNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "TransmissionNumber", true));
            this.edTransmissionNumber.Name = "edTransmissionNumber";
            this.edTransmissionNumber.StyleController = this.layoutControl1;
            this.edTransmissionNumber.TabIndex = 8;
            // 
            // lciTransmissionNumber
            // 
            this.lciTransmissionNumber.Control = this.edTransmissionNumber;
            this.lciTransmissionNumber.Location = new System.Drawing.Point(0, 192);
            this.lciTransmissionNumber.Name = "lciTransmissionNumber";
            this.lciTransmissionNumber.Size = new System.Drawing.Size(454, 24);
            this.lciTransmissionNumber.Text = "Коробка передач №";
            this.lciTransmissionNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edMainAxleNumber
            // 
            this.edMainAxleNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "MainAxleNumber", true));
            this.edMainAxleNumber.Name = "edMainAxleNumber";
            this.edMainAxleNumber.StyleController = this.layoutControl1;
            this.edMainAxleNumber.TabIndex = 9;
            // 
            // lciMainAxleNumber
            // 
            this.lciMainAxleNumber.Control = this.edMainAxleNumber;
            this.lciMainAxleNumber.Location = new System.Drawing.Point(0, 216);
            this.lciMainAxleNumber.Name = "lciMainAxleNumber";
            this.lciMainAxleNumber.Size = new System.Drawing.Size(454, 24);
            this.lciMainAxleNumber.Text = "Основной мост №";
            this.lciMainAxleNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edPsmSerie
            // 
            this.edPsmSerie.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PsmSerie", true));
            this.edPsmSerie.Name = "edPsmSerie";
            this.edPsmSerie.StyleController = this.layoutControl1;
            this.edPsmSerie.TabIndex = 10;
            // 
            // lciPsmSerie
            // 
            this.lciPsmSerie.Control = this.edPsmSerie;
            this.lciPsmSerie.Location = new System.Drawing.Point(0, 240);
            this.lciPsmSerie.Name = "lciPsmSerie";
            this.lciPsmSerie.Size = new System.Drawing.Size(454, 24);
            this.lciPsmSerie.Text = "Серия ПСМ";
            this.lciPsmSerie.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edPsmNumber
            // 
            this.edPsmNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "PsmNumber", true));
            this.edPsmNumber.Name = "edPsmNumber";
            this.edPsmNumber.StyleController = this.layoutControl1;
            this.edPsmNumber.TabIndex = 11;
            // 
            // lciPsmNumber
            // 
            this.lciPsmNumber.Control = this.edPsmNumber;
            this.lciPsmNumber.Location = new System.Drawing.Point(0, 264);
            this.lciPsmNumber.Name = "lciPsmNumber";
            this.lciPsmNumber.Size = new System.Drawing.Size(454, 24);
            this.lciPsmNumber.Text = "Номер ПСМ";
            this.lciPsmNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edSvrSerie
            // 
            this.edSvrSerie.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "SvrSerie", true));
            this.edSvrSerie.Name = "edSvrSerie";
            this.edSvrSerie.StyleController = this.layoutControl1;
            this.edSvrSerie.TabIndex = 12;
            // 
            // lciSvrSerie
            // 
            this.lciSvrSerie.Control = this.edSvrSerie;
            this.lciSvrSerie.Location = new System.Drawing.Point(0, 288);
            this.lciSvrSerie.Name = "lciSvrSerie";
            this.lciSvrSerie.Size = new System.Drawing.Size(454, 24);
            this.lciSvrSerie.Text = "Серия СВР";
            this.lciSvrSerie.TextSize = new System.Drawing.Size(130, 13);
            // 
            // edSvrNumber
            // 
            this.edSvrNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "SvrNumber", true));
            this.edSvrNumber.Name = "edSvrNumber";
            this.edSvrNumber.StyleController = this.layoutControl1;
            this.edSvrNumber.TabIndex = 13;
            // 
            // lciSvrNumber
            // 
            this.lciSvrNumber.Control = this.edSvrNumber;
            this.lciSvrNumber.Location = new System.Drawing.Point(0, 312);
            this.lciSvrNumber.Name = "lciSvrNumber";
            this.lciSvrNumber.Size = new System.Drawing.Size(454, 24);
            this.lciSvrNumber.Text = "Номер СВР";
            this.lciSvrNumber.TextSize = new System.Drawing.Size(130, 13);
            // 
            // btnCarInfo
            // 
            this.btnCarInfo.Name = "btnCarInfo";
            this.btnCarInfo.StyleController = this.layoutControl1;
            this.btnCarInfo.TabIndex = 14;
            this.btnCarInfo.Text = "Карточка машины";
            this.btnCarInfo.Click += new System.EventHandler(this.btnCarInfo_Click);
            // 
            // lciCarInfo
            // 
            this.lciCarInfo.Control = this.btnCarInfo;
            this.lciCarInfo.Location = new System.Drawing.Point(0, 336);
            this.lciCarInfo.Name = "lciCarInfo";
            this.lciCarInfo.Size = new System.Drawing.Size(454, 26);
            this.lciCarInfo.TextVisible = false;
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(474, 36);
            this.editFormButtonsControl1.TabIndex = 15;
            // 
            // StealingEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 418);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "StealingEditWinForm";
            this.Text = "Машина в розыске";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
