using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.Controls
{
    /// <summary>
    /// The documents of an operation as a list of rows of editors bound to each document, with an
    /// add button above and a delete button on each row. DataContext is the window's view model;
    /// the control reads the collection and the lists it offers from the view model's properties
    /// of the given names, as an item template would bind them, and follows their changes.
    /// </summary>
    public abstract class DocumentItemsControl<T> : UserControl where T : DomainObject, new()
    {
        private readonly string _collectionName;
        private readonly FlowLayoutPanel _rows = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        private readonly Button _add = new Button { Text = "Добавить", Width = 90, Height = 23 };
        private object _dataContext;
        private DocumentObservableCollection<T> _collection;

        protected DocumentItemsControl(string collectionName)
        {
            _collectionName = collectionName;
            var top = new Panel { Dock = DockStyle.Top, Height = 27 };
            _add.Location = new Point(2, 2);
            top.Controls.Add(_add);
            Controls.Add(_rows);
            Controls.Add(top);
            _add.Click += (s, e) => _collection?.Add(new T(), true);
        }

        /// <summary>The view model whose collection is shown (null detaches the control).</summary>
        public object DataContext
        {
            get { return _dataContext; }
            set
            {
                if (_dataContext is INotifyPropertyChanged old)
                    old.PropertyChanged -= OnContextPropertyChanged;
                _dataContext = value;
                if (_dataContext is INotifyPropertyChanged context)
                    context.PropertyChanged += OnContextPropertyChanged;
                SetCollection();
            }
        }

        /// <summary>Whether the view model shows its record read-only.</summary>
        protected bool IsReadOnly
        {
            get { return (_dataContext as IAbstractEditViewModel)?.IsReadOnly == true; }
        }

        /// <summary>The columns of the rows.</summary>
        protected abstract IEnumerable<Column> Columns();

        /// <summary>A property of the view model, read by its name (null where it has none).</summary>
        protected object ContextProperty(string name)
        {
            return _dataContext == null ? null : TypeDescriptor.GetProperties(_dataContext).Find(name, false)?.GetValue(_dataContext);
        }

        /// <summary>A text editor bound to a property of the document.</summary>
        protected Control Bind(BaseEdit editor, T document, string property)
        {
            editor.DataBindings.Add("EditValue", document, property, true, DataSourceUpdateMode.OnPropertyChanged);
            editor.Properties.ReadOnly = IsReadOnly;
            return editor;
        }

        /// <summary>An editor with a drop-down (combo box, look-up, date) bound to a property of the document.</summary>
        protected Control BindDropDown(ButtonEdit editor, T document, string property)
        {
            editor.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            return Bind(editor, document, property);
        }

        /// <summary>An editor offering the given names and taking a typed text too.</summary>
        protected Control BindNames(T document, string property, IEnumerable<string> names)
        {
            var editor = new ComboBoxEdit();
            foreach (var name in names ?? Enumerable.Empty<string>())
                editor.Properties.Items.Add(name);
            return BindDropDown(editor, document, property);
        }

        private void OnContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != _collectionName && !string.IsNullOrEmpty(e.PropertyName)) return;
            if (InvokeRequired)
                BeginInvoke(new Action(SetCollection));
            else
                SetCollection();
        }

        /// <summary>Shows the collection the view model now has.</summary>
        private void SetCollection()
        {
            if (_collection != null)
                _collection.CollectionChanged -= OnCollectionChanged;
            _collection = ContextProperty(_collectionName) as DocumentObservableCollection<T>;
            if (_collection != null)
                _collection.CollectionChanged += OnCollectionChanged;
            FillRows();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (InvokeRequired)
                BeginInvoke(new Action(FillRows));
            else
                FillRows();
        }

        private void FillRows()
        {
            _rows.SuspendLayout();
            foreach (Control row in _rows.Controls.Cast<Control>().ToList())
                row.Dispose();
            _add.Enabled = _collection != null && !IsReadOnly;
            if (_collection != null)
            {
                var columns = Columns().ToList();
                _rows.Controls.Add(MakeRow(columns.Select(c => (Control)new Label { Text = c.Caption, TextAlign = ContentAlignment.BottomLeft }), columns, null));
                foreach (var item in _collection.Cast<object>().ToList())
                {
                    // An item of the collection is the document's view model: its Model is the document.
                    var document = (T)(Member(item, "Model") ?? item);
                    var delete = new Button { Text = "\u00d7", Width = 24, Height = 21, Enabled = !IsReadOnly };
                    delete.Click += (s, e) => (Member(item, "DeleteItemCommand") as ICommand)?.Execute(null);
                    _rows.Controls.Add(MakeRow(columns.Select(c => c.Editor(document)), columns, delete));
                }
            }
            _rows.ResumeLayout();
        }

        private static Control MakeRow(IEnumerable<Control> cells, List<Column> columns, Control last)
        {
            var row = new FlowLayoutPanel { WrapContents = false, AutoSize = true, Margin = Padding.Empty };
            int i = 0;
            foreach (var cell in cells)
            {
                cell.Width = columns[i++].Width;
                cell.Margin = new Padding(1);
                row.Controls.Add(cell);
            }
            if (last != null)
                row.Controls.Add(last);
            return row;
        }

        private static object Member(object item, string name)
        {
            return TypeDescriptor.GetProperties(item).Find(name, false)?.GetValue(item);
        }

        /// <summary>A column: its caption, width and the editor made for a document.</summary>
        protected class Column
        {
            public Column(string caption, int width, Func<T, Control> editor)
            {
                Caption = caption;
                Width = width;
                Editor = editor;
            }

            public string Caption { get; }

            public int Width { get; }

            public Func<T, Control> Editor { get; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                DataContext = null;
            base.Dispose(disposing);
        }
    }
}
