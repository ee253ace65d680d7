namespace IS.DaldeNia.UI.Registration.WinForms
{
    partial class PersonCardWinForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnSummary;
        private DevExpress.XtraEditors.LabelControl lbPerson;
        private DevExpress.XtraEditors.LabelControl lbSummary;
        private DevExpress.XtraTab.XtraTabControl tcPages;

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
            this.pnSummary = new System.Windows.Forms.Panel();
            this.lbPerson = new DevExpress.XtraEditors.LabelControl();
            this.lbSummary = new DevExpress.XtraEditors.LabelControl();
            this.tcPages = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.tcPages)).BeginInit();
            this.pnSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnSummary
            // 
            this.pnSummary.Controls.Add(this.lbSummary);
            this.pnSummary.Controls.Add(this.lbPerson);
            this.pnSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnSummary.Name = "pnSummary";
            this.pnSummary.Size = new System.Drawing.Size(984, 44);
            this.pnSummary.TabIndex = 0;
            // 
            // lbPerson
            // 
            this.lbPerson.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.lbPerson.Location = new System.Drawing.Point(6, 4);
            this.lbPerson.Name = "lbPerson";
            // 
            // lbSummary
            // 
            this.lbSummary.Location = new System.Drawing.Point(6, 24);
            this.lbSummary.Name = "lbSummary";
            // 
            // tcPages
            // 
            this.tcPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPages.Name = "tcPages";
            this.tcPages.TabIndex = 1;
            // 
            // PersonCardWinForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 600);
            this.Controls.Add(this.tcPages);
            this.Controls.Add(this.pnSummary);
            this.Name = "PersonCardWinForm";
            this.Text = "Владелец";
            ((System.ComponentModel.ISupportInitialize)(this.tcPages)).EndInit();
            this.pnSummary.ResumeLayout(false);
            this.pnSummary.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
