using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Editor of a date with its time (day.month.year hours:minutes), bound through
    /// EditValueWithTime; the calendar picks the day.
    /// </summary>
    public class CurrentDateWithTimeEdit : DateEdit
    {
        public CurrentDateWithTimeEdit()
        {
            Properties.Mask.MaskType = MaskType.DateTimeAdvancingCaret;
            Properties.Mask.EditMask = "dd.MM.yyyy HH:mm";
            EditValueChanged += (s, e) => EditValueWithTimeChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Look settings; kept (a transparent back colour is not given to the text box).</summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>The date with its time (a DateTime), null when empty.</summary>
        [Bindable(true)]
        public object EditValueWithTime
        {
            get { return EditValue; }
            set { EditValue = value; }
        }

        public event EventHandler EditValueWithTimeChanged;

        /// <summary>The date cannot be changed (the editor's Properties.ReadOnly).</summary>
        public bool ReadOnly
        {
            get { return Properties.ReadOnly; }
            set { Properties.ReadOnly = value; }
        }
    }
}
