/*
 * Modal picker that lists SetOfParameters records in a grid with inspectorate code, name and note
 * columns. Execute builds a SetOfParametersSelectionViewModel from the given strings, feeds its
 * collection to the grid and shows the dialog. On OK it returns the view model's current item, and
 * it returns null otherwise. The OK and Cancel buttons close the dialog only through their
 * DialogResult values, and the delete button forwards to the view model.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Registration.Forms;
using System.Windows.Forms;
using DataGridView = IS.DaldeNia.UI.Common.WinControls.DataGridView;
using System;
using System.Collections.Generic;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    /// <summary>
    /// Форма выбора набора параметров
    /// </summary>
    public class SetOfParametersSelectionWinForm : AbstractWinForm
    {
        /// <summary>
        /// Created anew by each Execute call; btnDelete_Click relies on it being set.
        /// </summary>
        private SetOfParametersSelectionViewModel _viewModel;
        private System.ComponentModel.IContainer components;
        private BindingSource dataBindingSource;
        private DataGridControl gcData;
        private DataGridView gvData;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn colInspectorate;
        private DevExpress.XtraEditors.SimpleButton btnDelete;

        /// <summary>
        /// Конструктор
        /// </summary>
        public SetOfParametersSelectionWinForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null on Cancel or a window close, and also when CurrentItem is not a
        /// SetOfParameters, because of the as cast.
        /// </summary>
        public SetOfParameters Execute(List<string> list)
        {
            _viewModel = new SetOfParametersSelectionViewModel(list);
            // This replaces the null DataCollection set at design time.
            gcData.DataCollection = _viewModel.SetOfParametersCollection;

            if (ShowDialog() == DialogResult.OK)
            {
                return _viewModel.CurrentItem as SetOfParameters;
            }

            return null;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            _viewModel.DeleteCurrentSetOfParameters();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// colInspectorate reads the nested path Inspectorate.Code.
        /// </summary>
        private void InitializeComponent()
        {
            dataBindingSource = new BindingSource();
            gcData = new DataGridControl();
            gvData = new DataGridView();
            colInspectorate = new DevExpress.XtraGrid.Columns.GridColumn();
            colName = new DevExpress.XtraGrid.Columns.GridColumn();
            colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            btnDelete = new DevExpress.XtraEditors.SimpleButton();
            btnOk = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(dataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gvData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // dataBindingSource
            // 
            dataBindingSource.DataSource = typeof(SetOfParameters);
            dataBindingSource.Sort = "";
            // 
            // gcData
            // 
            gcData.DataCollection = null;
            gcData.DataSource = dataBindingSource;
            gcData.Dock = DockStyle.Fill;
            gcData.Location = new System.Drawing.Point(0, 0);
            gcData.MainView = gvData;
            gcData.Name = "gcData";
            gcData.Size = new System.Drawing.Size(742, 538);
            gcData.TabIndex = 15;
            gcData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvData });
            // 
            // gvData
            // 
            gvData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colInspectorate, colName, colNote });
            gvData.GridControl = gcData;
            gvData.Name = "gvData";
            gvData.OptionsView.ColumnAutoWidth = true;
            // 
            // colInspectorate
            // 
            colInspectorate.Caption = "Код инсп.";
            colInspectorate.FieldName = "Inspectorate.Code";
            colInspectorate.Name = "colInspectorate";
            colInspectorate.Visible = true;
            colInspectorate.VisibleIndex = 0;
            // 
            // colName
            // 
            colName.Caption = "Наименование";
            colName.FieldName = "Name";
            colName.Name = "colName";
            colName.Visible = true;
            colName.VisibleIndex = 1;
            colName.Width = 200;
            // 
            // colNote
            // 
            colNote.Caption = "Примечание";
            colNote.FieldName = "Note";
            colNote.Name = "colNote";
            colNote.Visible = true;
            colNote.VisibleIndex = 2;
            colNote.Width = 200;
            // 
            // panelControl1
            // 
            panelControl1.Appearance.BorderColor = System.Drawing.Color.White;
            panelControl1.Appearance.Options.UseBorderColor = true;
            panelControl1.Controls.Add(btnDelete);
            panelControl1.Controls.Add(btnOk);
            panelControl1.Controls.Add(btnCancel);
            panelControl1.Dock = DockStyle.Bottom;
            panelControl1.Location = new System.Drawing.Point(0, 538);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(742, 36);
            panelControl1.TabIndex = 16;
            // 
            // btnDelete
            // 
            btnDelete.Location = new System.Drawing.Point(5, 6);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(75, 23);
            btnDelete.TabIndex = 2;
            btnDelete.Text = "Удалить";
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(581, 5);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 0;
            btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(662, 5);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Отмена";
            // 
            // SetOfParametersSelectionWinForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(742, 574);
            Controls.Add(gcData);
            Controls.Add(panelControl1);
            Name = "SetOfParametersSelectionWinForm";
            Text = "Справочник наборов параметров";
            ((System.ComponentModel.ISupportInitialize)(dataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gcData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gvData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
