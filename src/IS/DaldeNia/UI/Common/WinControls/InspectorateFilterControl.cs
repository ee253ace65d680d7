using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// The inspectorate filter of a register: "Инспекция" and a look-up of the inspectorates by
    /// name, whose Minus button clears the choice, which stands for all inspectorates ("Все").
    /// </summary>
    public class InspectorateFilterControl : UserControl
    {
        private readonly InspectorateLookUpEdit _edit = new InspectorateLookUpEdit { Location = new Point(64, 0), Size = new Size(216, 20) };

        public InspectorateFilterControl()
        {
            Size = new Size(280, 20);
            Controls.Add(new LabelControl { Text = "Инспекция", Location = new Point(0, 3) });
            _edit.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Combo), new EditorButton(ButtonPredefines.Minus) });
            _edit.Properties.DisplayMember = "Name";
            _edit.Properties.NullText = "Все";
            Controls.Add(_edit);
        }

        /// <summary>Offers the register's inspectorates with its choice (null: all).</summary>
        public void Fill(IEnumerable<Inspectorate> inspectorates, Inspectorate inspectorate)
        {
            _edit.Properties.DataSource = inspectorates;
            _edit.EditValue = inspectorate;
        }

        /// <summary>The inspectorate picked (null: all inspectorates).</summary>
        public Inspectorate Inspectorate
        {
            get { return _edit.EditValue as Inspectorate; }
        }
    }
}
