using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Picker of a dictionary row: its button opens the dictionary's list window to pick a row, the
    /// Delete button clears it, and the editor shows the picked row's name. Value is the row.
    /// </summary>
    public class DictionaryControl<T, TForm, TDAO> : ButtonEdit
        where T : DomainObject
        where TForm : AbstractDataWinForm<T>, new()
        where TDAO : AbstractDAO<T>
    {
        private object _value;

        public DictionaryControl()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            ButtonClick += (s, e) =>
            {
                if (Properties.ReadOnly || !Enabled) return;
                if (e.Button.Kind == ButtonPredefines.Delete)
                    Pick(null);
                else
                    new TForm().Execute(DataFormExecuteType.Select, item => Pick(ToValue(item)));
            };
            // Mono's binding hands an empty value to Value as DBNull and writes an empty Value back as DBNull, which no row or key property takes.
            DataBindings.CollectionChanged += (s, e) => { foreach (Binding binding in DataBindings) binding.DataSourceNullValue = null; };
        }

        public event EventHandler ValueChanged;

        [Bindable(true)]
        public object Value
        {
            get { return _value; }
            set
            {
                _value = value is DBNull ? null : value;
                var item = ToItem(value);
                Text = item == null ? "" : Convert.ToString(typeof(T).GetProperty("Name")?.GetValue(item) ?? item);
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The user's pick reaches the bound property at once: Mono's binding writes only as the picker is validated, which its buttons do not cause.</summary>
        private void Pick(object value)
        {
            Value = value;
            DataBindings[nameof(Value)]?.WriteValue();
        }

        protected virtual object ToValue(T item)
        {
            return item;
        }

        protected virtual T ToItem(object value)
        {
            return value as T;
        }
    }

    /// <summary>Picker of a dictionary row whose Value is the row's key (Id).</summary>
    public class DictionaryKeyControl<T, TForm, TDAO> : DictionaryControl<T, TForm, TDAO>
        where T : DomainObject
        where TForm : AbstractDataWinForm<T>, new()
        where TDAO : AbstractDAO<T>
    {
        protected override object ToValue(T item)
        {
            return item.Id;
        }

        protected override T ToItem(object value)
        {
            if (value == null || value is DBNull) return null;
            return ((TDAO)Activator.CreateInstance(typeof(TDAO), new UnitOfWork())).GetById(Convert.ToInt64(value));
        }
    }
}
