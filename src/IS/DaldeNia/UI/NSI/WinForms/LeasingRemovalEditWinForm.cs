/*
 * Edit dialog for a LeasingRemoval record, with a date editor bound to RemovalDate and a text
 * editor bound to RemovalReason. CreateEditViewModel builds a LeasingRemovalEditViewModel and sets
 * the layout's read-only mode from it. It then gives that view model to the buttons control and
 * points the two binding sources at the live model and the view model. The constructor's
 * InitializeComponent call must come first, because CreateEditViewModel uses the controls it
 * creates.
 */
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    /// <summary>
    /// Derives from AbstractEditWinForm&lt;LeasingRemoval&gt; through the non-generic
    /// FakeLeasingRemovalEditWinForm declared below.
    /// </summary>
    public class LeasingRemovalEditWinForm : FakeLeasingRemovalEditWinForm
    {
        private System.ComponentModel.IContainer components;
        private DataTextEdit textEdit1;
        private System.Windows.Forms.BindingSource modelBindingSource;
        private System.Windows.Forms.BindingSource viewModelBindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private EditFormButtonsControl editFormButtonsControl1;
        private CurrentDateEdit currentDateEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        /// <summary>
        /// Конструктор
        /// </summary>
        public LeasingRemovalEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Создание ViwModel
        /// </summary>
        /// <param name="executeType">Тип редактирования</param>
        /// <param name="item">Сущность</param>
        /// <param name="properties">Свойства</param>
        /// <returns>ViwModel</returns>
        protected override IAbstractEditViewModel<LeasingRemoval> CreateEditViewModel(ExecuteType executeType, LeasingRemoval item, object[] properties)
        {
            // The form passes itself as the last constructor argument of the view model.
            var viewModel = new LeasingRemovalEditViewModel(executeType, item, properties, this);

            // Both branches set the flag explicitly, so the layout always matches the current view
            // model, even after an earlier call set it to True.
            if (viewModel.IsReadOnly)
            {
                layoutControl1.OptionsView.IsReadOnly = DevExpress.Utils.DefaultBoolean.True;
            }
            else
            {
                layoutControl1.OptionsView.IsReadOnly = DevExpress.Utils.DefaultBoolean.False;
            }

            editFormButtonsControl1.ViewModel = viewModel;

            // This replaces the design-time typeof(LeasingRemoval) source, so the RemovalDate and
            // RemovalReason bindings now read and write this model instance.
            modelBindingSource.DataSource = viewModel.Model;
            viewModelBindingSource.DataSource = viewModel;


            MdiManager.SetMandatory(currentDateEdit1);
            MdiManager.SetMandatory(textEdit1);

            return viewModel;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the two binding sources, which were created with it as their
            // container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The date editor accepts null input and has a minimum of 1900-01-01.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            textEdit1 = new DataTextEdit();
            modelBindingSource = new System.Windows.Forms.BindingSource(components);
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            currentDateEdit1 = new CurrentDateEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            viewModelBindingSource = new System.Windows.Forms.BindingSource(components);
            editFormButtonsControl1 = new EditFormButtonsControl();
            ((System.ComponentModel.ISupportInitialize)(textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(modelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(currentDateEdit1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(currentDateEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(viewModelBindingSource)).BeginInit();
            SuspendLayout();
            // 
            // textEdit1
            // 
            textEdit1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "RemovalReason", true));
            textEdit1.Location = new System.Drawing.Point(283, 12);
            textEdit1.Name = "textEdit1";
            textEdit1.Size = new System.Drawing.Size(316, 20);
            textEdit1.StyleController = layoutControl1;
            textEdit1.TabIndex = 0;
            // 
            // modelBindingSource
            // 
            modelBindingSource.DataSource = typeof(LeasingRemoval);
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(currentDateEdit1);
            layoutControl1.Controls.Add(textEdit1);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(611, 44);
            layoutControl1.TabIndex = 12;
            layoutControl1.Text = "layoutControl1";
            // 
            // currentDateEdit1
            // 
            currentDateEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", modelBindingSource, "RemovalDate", true));
            currentDateEdit1.EditValue = null;
            currentDateEdit1.Location = new System.Drawing.Point(81, 12);
            currentDateEdit1.Name = "currentDateEdit1";
            currentDateEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            currentDateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            currentDateEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            currentDateEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            currentDateEdit1.Properties.MinValue = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            currentDateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            currentDateEdit1.Size = new System.Drawing.Size(100, 20);
            currentDateEdit1.StyleController = layoutControl1;
            currentDateEdit1.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(611, 44);
            layoutControlGroup1.Text = "layoutControlGroup1";
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEdit1;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(173, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(418, 24);
            layoutControlItem1.Text = "Основание снятия";
            layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem1.TextSize = new System.Drawing.Size(93, 13);
            layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = currentDateEdit1;
            layoutControlItem2.CustomizationFormText = "Дата снятия";
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(173, 24);
            layoutControlItem2.Text = "Дата снятия";
            layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem2.TextSize = new System.Drawing.Size(64, 13);
            layoutControlItem2.TextToControlDistance = 5;
            // 
            // viewModelBindingSource
            // 
            viewModelBindingSource.DataSource = typeof(LeasingRemovalEditViewModel);
            // 
            // editFormButtonsControl1
            // 
            editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            editFormButtonsControl1.Location = new System.Drawing.Point(0, 43);
            editFormButtonsControl1.MaximumSize = new System.Drawing.Size(20000, 36);
            editFormButtonsControl1.MinimumSize = new System.Drawing.Size(0, 36);
            editFormButtonsControl1.Name = "editFormButtonsControl1";
            editFormButtonsControl1.Size = new System.Drawing.Size(611, 36);
            editFormButtonsControl1.TabIndex = 13;
            // 
            // LeasingRemovalEditWinForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(611, 79);
            Controls.Add(layoutControl1);
            Controls.Add(editFormButtonsControl1);
            Name = "LeasingRemovalEditWinForm";
            Text = "Снятие лизинга";
            ((System.ComponentModel.ISupportInitialize)(textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(modelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(currentDateEdit1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(currentDateEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(viewModelBindingSource)).EndInit();
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Closes the generic base over LeasingRemoval as a plain class.
    /// </summary>
    public class FakeLeasingRemovalEditWinForm : AbstractEditWinForm<LeasingRemoval> { }
}
