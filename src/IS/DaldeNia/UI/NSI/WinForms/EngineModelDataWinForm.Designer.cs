namespace IS.DaldeNia.UI.NSI.WinForms
{
    partial class EngineModelDataWinForm
    {
        private System.ComponentModel.IContainer components;
        private IS.DaldeNia.UI.Common.WinControls.DataGridControl gcData;
        private IS.DaldeNia.UI.Common.WinControls.DataGridView gvData;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colEnginePowerKW;
        private DevExpress.XtraGrid.Columns.GridColumn colEnginePowerLS;
        private DevExpress.XtraGrid.Columns.GridColumn colEngineVolume;
        private IS.DaldeNia.UI.Common.WinControls.DataBarManager bmData;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;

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
            this.gcData = new IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.gvData = new IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEnginePowerKW = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEnginePowerLS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEngineVolume = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmData = new IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
            this.SuspendLayout();
            // 
            // gcData
            // 
            this.gcData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcData.MainView = this.gvData;
            this.gcData.Name = "gcData";
            this.gcData.TabIndex = 0;
            this.gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvData});
            // 
            // gvData
            // 
            this.gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colEnginePowerKW,
            this.colEnginePowerLS,
            this.colEngineVolume});
            this.gvData.GridControl = this.gcData;
            this.gvData.Name = "gvData";
            this.gvData.OptionsView.ColumnAutoWidth = true;
            // 
            // colName
            // 
            this.colName.Caption = "Модель";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // colEnginePowerKW
            // 
            this.colEnginePowerKW.Caption = "Мощность, кВт";
            this.colEnginePowerKW.FieldName = "EnginePowerKW";
            this.colEnginePowerKW.Name = "colEnginePowerKW";
            this.colEnginePowerKW.OptionsColumn.AllowEdit = false;
            this.colEnginePowerKW.OptionsColumn.ReadOnly = true;
            this.colEnginePowerKW.Visible = true;
            this.colEnginePowerKW.VisibleIndex = 1;
            // 
            // colEnginePowerLS
            // 
            this.colEnginePowerLS.Caption = "Мощность, л.с.";
            this.colEnginePowerLS.FieldName = "EnginePowerLS";
            this.colEnginePowerLS.Name = "colEnginePowerLS";
            this.colEnginePowerLS.OptionsColumn.AllowEdit = false;
            this.colEnginePowerLS.OptionsColumn.ReadOnly = true;
            this.colEnginePowerLS.Visible = true;
            this.colEnginePowerLS.VisibleIndex = 2;
            // 
            // colEngineVolume
            // 
            this.colEngineVolume.Caption = "Рабочий объём, куб. см";
            this.colEngineVolume.FieldName = "EngineVolume";
            this.colEngineVolume.Name = "colEngineVolume";
            this.colEngineVolume.OptionsColumn.AllowEdit = false;
            this.colEngineVolume.OptionsColumn.ReadOnly = true;
            this.colEngineVolume.Visible = true;
            this.colEngineVolume.VisibleIndex = 3;
            // 
            // bmData
            // 
            this.bmData.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmData.DockControls.Add(this.barDockControlTop);
            this.bmData.Form = this;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = "Tools";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // EngineModelDataWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "EngineModelDataWinForm";
            this.Text = "Модели двигателей";
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
