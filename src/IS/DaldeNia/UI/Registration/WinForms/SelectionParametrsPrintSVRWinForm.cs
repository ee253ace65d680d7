using System;
using System.Windows.Forms;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>Asks which of the car's parameters the SVR's notes list.</summary>
    public partial class SelectionParametrsPrintSVRWinForm : AbstractWinForm
    {
        public SelectionParametrsPrintSVRWinForm()
        {
            InitializeComponent();
        }

        /// <summary>On OK the caller gets the choice as { mass, power, dimensions }.</summary>
        public void Execute(Action<bool[]> afterExecute)
        {
            StartPosition = FormStartPosition.CenterParent;
            if (ShowDialog(MdiManager.MainForm) == DialogResult.OK)
                afterExecute(new[] { ceMass.Checked, cePower.Checked, ceDimensions.Checked });
        }
    }
}
