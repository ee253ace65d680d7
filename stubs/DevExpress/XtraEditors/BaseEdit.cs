// Stand-in for DevExpress.XtraEditors.BaseControl and BaseEdit (DevExpress WinForms, not served here):
// a UserControl that hosts the Windows Forms control doing the editing, docked inside. EditValue is
// the edited value; EditValueChanged tells Windows Forms data binding (Binding("EditValue", ...)) and
// the form when it changes, whether the user or the code changed it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseControl : UserControl
    {
        /// <summary>The component (the form's LayoutControl) that lays the editor out; kept for it.</summary>
        public IComponent StyleController { get; set; }
    }

    public class BaseEdit : BaseControl
    {
        private readonly RepositoryItem properties;
        private object editValue;

        private protected BaseEdit(RepositoryItem properties)
        {
            this.properties = properties;
            properties.SetOwner(this);
            DataBindings.CollectionChanged += (sender, e) => PassNullAsNull();
        }

        public RepositoryItem Properties
        {
            get { return properties; }
        }

        /// <summary>The bar manager that would give the editor its context menu; kept for it.</summary>
        public IDXMenuManager MenuManager { get; set; }

        [Bindable(true)]
        public object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value, true); }
        }

        public event EventHandler EditValueChanged;

        /// <summary>An explicit back colour goes to the inner control (a TextBox keeps its own otherwise).</summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                if (InnerControl != null)
                {
                    InnerControl.BackColor = value;
                }
            }
        }

        /// <summary>The Windows Forms control that does the editing.</summary>
        internal Control InnerControl { get; set; }

        /// <summary>
        /// The width the editor needs to show its value whole, or -1 when it takes the width it is given; a
        /// LayoutControl gives the editors that need more the room that the others of their row can spare.
        /// </summary>
        internal virtual int ContentWidth
        {
            get { return -1; }
        }

        /// <summary>True when ContentWidth shows every value the editor can take, so that room beyond it can be spared.</summary>
        internal virtual bool FixedContentWidth
        {
            get { return false; }
        }

        protected override Size DefaultSize
        {
            get { return new Size(100, 20); }
        }

        /// <summary>Stores a new value; refreshDisplay is false when the value came from the inner control.</summary>
        internal void SetEditValue(object value, bool refreshDisplay)
        {
            value = NormalizeValue(value);
            if (Equals(editValue, value))
            {
                if (refreshDisplay)
                {
                    RefreshDisplay();
                }
                return;
            }
            editValue = value;
            if (refreshDisplay)
            {
                RefreshDisplay();
            }
            OnEditValueChanged();
        }

        internal virtual object NormalizeValue(object value)
        {
            return value is DBNull ? null : value;
        }

        /// <summary>Shows EditValue in the inner control.</summary>
        internal virtual void RefreshDisplay()
        {
        }

        /// <summary>Applies Properties to the inner control; called whenever a setting changes.</summary>
        internal virtual void ApplyProperties()
        {
        }

        internal virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            PassNullAsNull();
        }

        /// <summary>
        /// A null EditValue must reach a bound property as null. Mono's Binding writes its
        /// DataSourceNullValue (DBNull by default) instead, which no such property takes, so bindings
        /// of EditValue to a property that can hold null are told to write null.
        /// </summary>
        private void PassNullAsNull()
        {
            foreach (Binding binding in DataBindings)
            {
                if (binding.PropertyName != nameof(EditValue) || binding.DataSourceNullValue != DBNull.Value)
                {
                    continue;
                }
                Type type = BoundType;
                if (type != null && (!type.IsValueType || Nullable.GetUnderlyingType(type) != null))
                {
                    binding.DataSourceNullValue = null;
                }
            }
        }

        /// <summary>The type of the property that EditValue is bound to (null where it is not bound).</summary>
        internal Type BoundType
        {
            get
            {
                foreach (Binding binding in DataBindings)
                {
                    if (binding.PropertyName == nameof(EditValue))
                    {
                        return binding.BindingManagerBase?.GetItemProperties()
                            .Find(binding.BindingMemberInfo.BindingField, true)?.PropertyType;
                    }
                }
                return null;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyProperties();
        }

        /// <summary>Focus given to the editor goes on to the control that edits.</summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (InnerControl != null && InnerControl.CanFocus)
            {
                InnerControl.Focus();
            }
        }
    }
}
