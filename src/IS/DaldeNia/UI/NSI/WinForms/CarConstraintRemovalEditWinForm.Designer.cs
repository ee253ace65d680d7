namespace IS.DaldeNia.UI.NSI.WinForms
{
    partial class CarConstraintRemovalEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit dtRemovalDate;
        private IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit acRemovalReason;
        private DevExpress.XtraEditors.CheckEdit ceForAll;
        private IS.DaldeNia.UI.Common.WinControls.ImageControl imageControl;
        private DevExpress.XtraGrid.GridControl gcTypes;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTypes;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colIsRemoved;
        private DevExpress.XtraGrid.Columns.GridColumn colRemovalDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRemovalReason;
        private DevExpress.XtraLayout.LayoutControlItem lciRemovalDate;
        private DevExpress.XtraLayout.LayoutControlItem lciRemovalReason;
        private DevExpress.XtraLayout.LayoutControlItem lciForAll;
        private DevExpress.XtraLayout.LayoutControlItem lciImage;
        private DevExpress.XtraLayout.LayoutControlItem lciTypes;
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
            this.viewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.dtRemovalDate = new IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit();
            this.acRemovalReason = new IS.DaldeNia.UI.Common.WinControls.AutoCompleteEdit();
            this.ceForAll = new DevExpress.XtraEditors.CheckEdit();
            this.imageControl = new IS.DaldeNia.UI.Common.WinControls.ImageControl();
            this.gcTypes = new DevExpress.XtraGrid.GridControl();
            this.gvTypes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsRemoved = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemovalDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemovalReason = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lciRemovalDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRemovalReason = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciForAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciImage = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTypes = new DevExpress.XtraLayout.LayoutControlItem();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTypes)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // modelBindingSource
            // 
            this.modelBindingSource.DataSource = typeof(IS.DaldeNia.Core.Data.CarConstraintRemoval);
            // 
            // viewModelBindingSource
            // 
            this.viewModelBindingSource.DataSource = typeof(IS.DaldeNia.UI.Registration.Forms.CarConstraintRemovalEditViewModel);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.dtRemovalDate);
            this.layoutControl1.Controls.Add(this.acRemovalReason);
            this.layoutControl1.Controls.Add(this.ceForAll);
            this.layoutControl1.Controls.Add(this.imageControl);
            this.layoutControl1.Controls.Add(this.gcTypes);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciRemovalDate,
            this.lciRemovalReason,
            this.lciForAll,
            this.lciImage,
            this.lciTypes
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // dtRemovalDate
            // 
            this.dtRemovalDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "RemovalDate", true));
            this.dtRemovalDate.Name = "dtRemovalDate";
            this.dtRemovalDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtRemovalDate.StyleController = this.layoutControl1;
            this.dtRemovalDate.TabIndex = 0;
            // 
            // acRemovalReason
            // 
            this.acRemovalReason.AutoCompleteTypeCode = "ConstraintRemovalReason";
            this.acRemovalReason.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.modelBindingSource, "RemovalReason", true));
            this.acRemovalReason.Name = "acRemovalReason";
            this.acRemovalReason.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.acRemovalReason.StyleController = this.layoutControl1;
            this.acRemovalReason.TabIndex = 1;
            // 
            // ceForAll
            // 
            this.ceForAll.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.viewModelBindingSource, "ForAll", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ceForAll.Name = "ceForAll";
            this.ceForAll.Properties.Caption = "Снять со всех машин, на которые наложено это ограничение";
            this.ceForAll.StyleController = this.layoutControl1;
            this.ceForAll.TabIndex = 2;
            // 
            // imageControl
            // 
            this.imageControl.Name = "imageControl";
            this.imageControl.Size = new System.Drawing.Size(60, 40);
            this.imageControl.TabIndex = 3;
            // 
            // gcTypes
            // 
            this.gcTypes.MainView = this.gvTypes;
            this.gcTypes.Name = "gcTypes";
            this.gcTypes.TabIndex = 4;
            this.gcTypes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTypes});
            // 
            // gvTypes
            // 
            this.gvTypes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colIsRemoved,
            this.colRemovalDate,
            this.colRemovalReason});
            this.gvTypes.Name = "gvTypes";
            this.gvTypes.OptionsBehavior.Editable = false;
            // 
            // colName
            // 
            this.colName.Caption = "Вид ограничения";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 200;
            // 
            // colIsRemoved
            // 
            this.colIsRemoved.Caption = "Снято";
            this.colIsRemoved.FieldName = "IsRemoved";
            this.colIsRemoved.Name = "colIsRemoved";
            this.colIsRemoved.Visible = true;
            this.colIsRemoved.VisibleIndex = 1;
            this.colIsRemoved.Width = 50;
            // 
            // colRemovalDate
            // 
            this.colRemovalDate.Caption = "Дата снятия";
            this.colRemovalDate.FieldName = "RemovalDate";
            this.colRemovalDate.Name = "colRemovalDate";
            this.colRemovalDate.Visible = true;
            this.colRemovalDate.VisibleIndex = 2;
            this.colRemovalDate.Width = 80;
            // 
            // colRemovalReason
            // 
            this.colRemovalReason.Caption = "Причина снятия";
            this.colRemovalReason.FieldName = "RemovalReason";
            this.colRemovalReason.Name = "colRemovalReason";
            this.colRemovalReason.Visible = true;
            this.colRemovalReason.VisibleIndex = 3;
            this.colRemovalReason.Width = 200;
            // 
            // lciRemovalDate
            // 
            this.lciRemovalDate.Control = this.dtRemovalDate;
            this.lciRemovalDate.Location = new System.Drawing.Point(0, 0);
            this.lciRemovalDate.Name = "lciRemovalDate";
            this.lciRemovalDate.Size = new System.Drawing.Size(554, 24);
            this.lciRemovalDate.Text = "Дата снятия";
            this.lciRemovalDate.TextSize = new System.Drawing.Size(100, 13);
            // 
            // lciRemovalReason
            // 
            this.lciRemovalReason.Control = this.acRemovalReason;
            this.lciRemovalReason.Location = new System.Drawing.Point(0, 24);
            this.lciRemovalReason.Name = "lciRemovalReason";
            this.lciRemovalReason.Size = new System.Drawing.Size(554, 24);
            this.lciRemovalReason.Text = "Причина снятия";
            this.lciRemovalReason.TextSize = new System.Drawing.Size(100, 13);
            // 
            // lciForAll
            // 
            this.lciForAll.Control = this.ceForAll;
            this.lciForAll.Location = new System.Drawing.Point(0, 48);
            this.lciForAll.Name = "lciForAll";
            this.lciForAll.Size = new System.Drawing.Size(554, 24);
            this.lciForAll.TextVisible = false;
            // 
            // lciImage
            // 
            this.lciImage.Control = this.imageControl;
            this.lciImage.Location = new System.Drawing.Point(0, 72);
            this.lciImage.Name = "lciImage";
            this.lciImage.Size = new System.Drawing.Size(554, 44);
            this.lciImage.Text = "Фотокопии";
            this.lciImage.TextSize = new System.Drawing.Size(100, 13);
            // 
            // lciTypes
            // 
            this.lciTypes.Control = this.gcTypes;
            this.lciTypes.Location = new System.Drawing.Point(0, 116);
            this.lciTypes.Name = "lciTypes";
            this.lciTypes.Size = new System.Drawing.Size(554, 150);
            this.lciTypes.Text = "Виды ограничения";
            this.lciTypes.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciTypes.TextSize = new System.Drawing.Size(100, 13);
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            this.editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(574, 36);
            this.editFormButtonsControl1.TabIndex = 5;
            // 
            // CarConstraintRemovalEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 320);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.editFormButtonsControl1);
            this.Name = "CarConstraintRemovalEditWinForm";
            this.Text = "Снятие ограничения";
            ((System.ComponentModel.ISupportInitialize)(this.modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
