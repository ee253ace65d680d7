using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.Registration.WinForms.CarConstraint
{
    partial class CarConstraintTypeDataWinForm
    {
        private IContainer components;
        private DataGridControl gcData;
        private BindingSource modelBindingSource;
        private global::IS.DaldeNia.UI.Common.WinControls.DataGridView dataGridView1;
        private GridColumn colName;
        private global::IS.DaldeNia.UI.Common.WinControls.DataBarManager bmData;
        private global::DevExpress.XtraBars.Bar bar1;
        private global::DevExpress.XtraBars.BarDockControl barDockControlTop;
        private global::DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private global::DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private global::DevExpress.XtraBars.BarDockControl barDockControlRight;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gcData = new global::IS.DaldeNia.UI.Common.WinControls.DataGridControl();
            this.modelBindingSource = new global::System.Windows.Forms.BindingSource();
            this.dataGridView1 = new global::IS.DaldeNia.UI.Common.WinControls.DataGridView();
            this.colName = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.bmData = new global::IS.DaldeNia.UI.Common.WinControls.DataBarManager();
            this.bar1 = new global::DevExpress.XtraBars.Bar();
            this.barDockControlTop = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new global::DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new global::DevExpress.XtraBars.BarDockControl();
            ((global::System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.bmData)).BeginInit();
            this.SuspendLayout();
            // 
            // gcData
            // 
            this.gcData.DataCollection = null;
            this.gcData.DataSource = this.modelBindingSource;
            this.gcData.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.gcData.Location = new global::System.Drawing.Point(0, 29);
            this.gcData.MainView = this.dataGridView1;
            this.gcData.Name = "gcData";
            this.gcData.Size = new global::System.Drawing.Size(684, 432);
            this.gcData.TabIndex = 0;
            this.gcData.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dataGridView1});
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(global::IS.DaldeNia.Core.Data.CarConstraintType);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName});
            this.dataGridView1.GridControl = this.gcData;
            this.dataGridView1.GroupFooterShowMode = global::DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.OptionsView.ColumnAutoWidth = true;
            // 
            // colName
            // 
            this.colName.Caption = "Наименование";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // bmData
            // 
            this.bmData.Bars.AddRange(new global::DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmData.BarsCollection = null;
            this.bmData.DockControls.Add(this.barDockControlTop);
            this.bmData.DockControls.Add(this.barDockControlBottom);
            this.bmData.DockControls.Add(this.barDockControlLeft);
            this.bmData.DockControls.Add(this.barDockControlRight);
            this.bmData.Form = this;
            this.bmData.MaxItemId = 0;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = global::DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.Text = "Tools";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new global::System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new global::System.Drawing.Size(684, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new global::System.Drawing.Point(0, 461);
            this.barDockControlBottom.Size = new global::System.Drawing.Size(684, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new global::System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new global::System.Drawing.Size(0, 432);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new global::System.Drawing.Point(684, 29);
            this.barDockControlRight.Size = new global::System.Drawing.Size(0, 432);
            // 
            // CarConstraintTypeDataWinForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(684, 461);
            this.Controls.Add(this.gcData);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CarConstraintTypeDataWinForm";
            this.Text = "Справочник типов ограничения";
            ((global::System.ComponentModel.ISupportInitialize)(this.gcData)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.bmData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
