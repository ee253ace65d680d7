namespace IS.DaldeNia.UI.Registration.WinForms.EquipmentCertification
{
    partial class CertificationEditWinForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPerson = new DevExpress.XtraEditors.LabelControl();
            this.edPerson = new DevExpress.XtraEditors.ButtonEdit();
            this.lblNameEquipment = new DevExpress.XtraEditors.LabelControl();
            this.edNameEquipment = new DevExpress.XtraEditors.TextEdit();
            this.lblEquipmentType = new DevExpress.XtraEditors.LabelControl();
            this.cbEquipmentType = new IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit();
            this.lblEnginePowerKW = new DevExpress.XtraEditors.LabelControl();
            this.edEnginePowerKW = new DevExpress.XtraEditors.TextEdit();
            this.lblFactoryInventoryNumber = new DevExpress.XtraEditors.LabelControl();
            this.edFactoryInventoryNumber = new DevExpress.XtraEditors.TextEdit();
            this.editFormButtonsControl1 = new IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl();
            this.SuspendLayout();
            // 
            // lblPerson
            // 
            this.lblPerson.Location = new System.Drawing.Point(12, 15);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(150, 13);
            this.lblPerson.Text = "Владелец";
            // 
            // edPerson
            // 
            this.edPerson.Location = new System.Drawing.Point(170, 12);
            this.edPerson.Name = "edPerson";
            this.edPerson.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edPerson.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.edPerson.Size = new System.Drawing.Size(300, 20);
            this.edPerson.TabIndex = 0;
            // 
            // lblNameEquipment
            // 
            this.lblNameEquipment.Location = new System.Drawing.Point(12, 41);
            this.lblNameEquipment.Name = "lblNameEquipment";
            this.lblNameEquipment.Size = new System.Drawing.Size(150, 13);
            this.lblNameEquipment.Text = "Наименование оборудования";
            // 
            // edNameEquipment
            // 
            this.edNameEquipment.Location = new System.Drawing.Point(170, 38);
            this.edNameEquipment.Name = "edNameEquipment";
            this.edNameEquipment.Size = new System.Drawing.Size(300, 20);
            this.edNameEquipment.TabIndex = 1;
            // 
            // lblEquipmentType
            // 
            this.lblEquipmentType.Location = new System.Drawing.Point(12, 67);
            this.lblEquipmentType.Name = "lblEquipmentType";
            this.lblEquipmentType.Size = new System.Drawing.Size(150, 13);
            this.lblEquipmentType.Text = "Тип оборудования";
            // 
            // cbEquipmentType
            // 
            this.cbEquipmentType.Location = new System.Drawing.Point(170, 64);
            this.cbEquipmentType.Name = "cbEquipmentType";
            this.cbEquipmentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbEquipmentType.Properties.DisplayMember = "Name";
            this.cbEquipmentType.Properties.ValueMember = "Id";
            this.cbEquipmentType.Properties.NullText = "";
            this.cbEquipmentType.Size = new System.Drawing.Size(300, 20);
            this.cbEquipmentType.TabIndex = 2;
            // 
            // lblEnginePowerKW
            // 
            this.lblEnginePowerKW.Location = new System.Drawing.Point(12, 93);
            this.lblEnginePowerKW.Name = "lblEnginePowerKW";
            this.lblEnginePowerKW.Size = new System.Drawing.Size(150, 13);
            this.lblEnginePowerKW.Text = "Мощность двигателя, кВт";
            // 
            // edEnginePowerKW
            // 
            this.edEnginePowerKW.Location = new System.Drawing.Point(170, 90);
            this.edEnginePowerKW.Name = "edEnginePowerKW";
            this.edEnginePowerKW.Size = new System.Drawing.Size(120, 20);
            this.edEnginePowerKW.TabIndex = 3;
            // 
            // lblFactoryInventoryNumber
            // 
            this.lblFactoryInventoryNumber.Location = new System.Drawing.Point(12, 119);
            this.lblFactoryInventoryNumber.Name = "lblFactoryInventoryNumber";
            this.lblFactoryInventoryNumber.Size = new System.Drawing.Size(150, 13);
            this.lblFactoryInventoryNumber.Text = "Заводской (инвентарный) №";
            // 
            // edFactoryInventoryNumber
            // 
            this.edFactoryInventoryNumber.Location = new System.Drawing.Point(170, 116);
            this.edFactoryInventoryNumber.Name = "edFactoryInventoryNumber";
            this.edFactoryInventoryNumber.Size = new System.Drawing.Size(300, 20);
            this.edFactoryInventoryNumber.TabIndex = 4;
            // 
            // editFormButtonsControl1
            // 
            this.editFormButtonsControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.editFormButtonsControl1.Name = "editFormButtonsControl1";
            this.editFormButtonsControl1.Size = new System.Drawing.Size(484, 36);
            this.editFormButtonsControl1.TabIndex = 5;
            // 
            // CertificationEditWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 186);
            this.Controls.Add(this.lblPerson);
            this.Controls.Add(this.edPerson);
            this.Controls.Add(this.lblNameEquipment);
            this.Controls.Add(this.edNameEquipment);
            this.Controls.Add(this.lblEquipmentType);
            this.Controls.Add(this.cbEquipmentType);
            this.Controls.Add(this.lblEnginePowerKW);
            this.Controls.Add(this.edEnginePowerKW);
            this.Controls.Add(this.lblFactoryInventoryNumber);
            this.Controls.Add(this.edFactoryInventoryNumber);
            this.Controls.Add(this.editFormButtonsControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CertificationEditWinForm";
            this.Text = "Аттестация оборудования";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblPerson;
        private DevExpress.XtraEditors.ButtonEdit edPerson;
        private DevExpress.XtraEditors.LabelControl lblNameEquipment;
        private DevExpress.XtraEditors.TextEdit edNameEquipment;
        private DevExpress.XtraEditors.LabelControl lblEquipmentType;
        private IS.DaldeNia.UI.Common.WinControls.DataLookUpEdit cbEquipmentType;
        private DevExpress.XtraEditors.LabelControl lblEnginePowerKW;
        private DevExpress.XtraEditors.TextEdit edEnginePowerKW;
        private DevExpress.XtraEditors.LabelControl lblFactoryInventoryNumber;
        private DevExpress.XtraEditors.TextEdit edFactoryInventoryNumber;
        private IS.DaldeNia.UI.Common.WinControls.EditFormButtonsControl editFormButtonsControl1;
    }
}
