using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.UI.NSI.WinControls
{
    /// <summary>
    /// Picker of a car mark: the Delete button clears it, the other buttons open the list of the
    /// marks of MarkGroup (of every group when MarkGroup is null) to pick one. Value is the mark.
    /// </summary>
    public class MarkControl : ButtonEdit
    {
        private Mark _value;
        private MarkGroup _markGroup;

        public MarkControl()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            ButtonClick += (s, e) =>
            {
                if (Properties.ReadOnly || !Enabled) return;
                if (e.Button.Kind == ButtonPredefines.Delete)
                    Value = null;
                else
                    PickMark();
            };
        }

        /// <summary>
        /// The group (a top-level one, or any) whose marks are offered. It and Value are typed
        /// object so that a binding may push an empty value (DBNull) into them.
        /// </summary>
        [Bindable(true)]
        public object MarkGroup
        {
            get { return _markGroup; }
            set { _markGroup = value as MarkGroup; }
        }

        public event EventHandler ValueChanged;

        [Bindable(true)]
        public object Value
        {
            get { return _value; }
            set
            {
                var mark = value as Mark;
                bool changed = (_value == null) != (mark == null) || (mark != null && mark.Id != _value.Id);
                _value = mark;
                Text = mark == null ? "" : mark.Name;
                if (changed)
                    ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void PickMark()
        {
            List<Mark> marks;
            using (var unitOfWork = new UnitOfWork(false))
            {
                var parents = unitOfWork.DbSet<MarkGroup>().ToDictionary(x => x.Id, x => x.ParentMarkGroup_Id);
                marks = unitOfWork.DbSet<Mark>().Include(x => x.CarName).OrderBy(x => x.Name).ToList()
                    .Where(x => _markGroup == null || (x.CarName != null && InGroup(x.CarName.MarkGroup_Id, _markGroup.Id, parents)))
                    .ToList();
            }
            using (var form = new MarkPickForm(marks))
            {
                if (form.ShowDialog(FindForm()) == DialogResult.OK && form.Picked != null)
                    Value = form.Picked;
            }
        }

        /// <summary>Whether the group or one of its parents is the group asked for.</summary>
        private static bool InGroup(long groupId, long wantedId, Dictionary<long, long?> parents)
        {
            for (long? id = groupId; id != null; id = parents.TryGetValue(id.Value, out var parent) ? parent : null)
            {
                if (id == wantedId) return true;
            }
            return false;
        }

        /// <summary>The marks with a filter on the name; Enter or a double click picks one.</summary>
        private class MarkPickForm : Form
        {
            private readonly List<Mark> _marks;
            private readonly TextBox _filter = new TextBox { Dock = DockStyle.Top };
            private readonly ListBox _list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, DisplayMember = "Name" };

            public MarkPickForm(List<Mark> marks)
            {
                _marks = marks;
                Text = "Выбор марки";
                Size = new Size(400, 500);
                StartPosition = FormStartPosition.CenterParent;
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
                var cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Width = 90 };
                var ok = new Button { Text = "Выбрать", DialogResult = DialogResult.OK, Width = 90 };
                buttons.Controls.AddRange(new Control[] { cancel, ok });
                Controls.Add(_list);
                Controls.Add(_filter);
                Controls.Add(buttons);
                AcceptButton = ok;
                CancelButton = cancel;
                _filter.TextChanged += (s, e) => Fill();
                _list.DoubleClick += (s, e) => { if (_list.SelectedItem != null) DialogResult = DialogResult.OK; };
                Fill();
            }

            public Mark Picked
            {
                get { return _list.SelectedItem as Mark; }
            }

            private void Fill()
            {
                _list.BeginUpdate();
                _list.Items.Clear();
                _list.Items.AddRange(_marks.Where(x => (x.Name ?? "").IndexOf(_filter.Text, StringComparison.CurrentCultureIgnoreCase) >= 0).ToArray<object>());
                if (_list.Items.Count > 0) _list.SelectedIndex = 0;
                _list.EndUpdate();
            }
        }
    }
}
