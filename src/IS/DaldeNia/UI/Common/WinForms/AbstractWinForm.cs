using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>Base of the program's windows: messages to the user through MdiManager.</summary>
    public class AbstractWinForm : Form, IView
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FollowBindingSources(this, new HashSet<BindingSource>());
        }

        /// <summary>
        /// Under Mono (not under .NET) the controls bound to a binding source do not show a changed
        /// property of its current object (the view model, the model), and a control that Mono
        /// disables with its window while a dialog is shown writes Enabled false to the source: the
        /// window's controls read the values that differ from theirs again, and only read Enabled.
        /// </summary>
        private static void FollowBindingSources(Control control, HashSet<BindingSource> sources)
        {
            foreach (Binding binding in control.DataBindings)
            {
                if (binding.PropertyName == nameof(Enabled))
                    binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                var source = binding.DataSource as BindingSource;
                if (source == null || !sources.Add(source))
                    continue;
                source.ListChanged += (s, e) =>
                {
                    if (e.ListChangedType != ListChangedType.ItemChanged || e.NewIndex != source.Position)
                        return;
                    foreach (Binding item in source.CurrencyManager.Bindings)
                    {
                        object value = source.GetItemProperties(null).Find(item.BindingMemberInfo.BindingField, true)?.GetValue(source.Current);
                        if (Equals(value, TypeDescriptor.GetProperties(item.BindableComponent)[item.PropertyName]?.GetValue(item.BindableComponent)))
                            continue;
                        // Mono's binding would write the value that it shows back to the source.
                        DataSourceUpdateMode mode = item.DataSourceUpdateMode;
                        item.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                        item.ReadValue();
                        item.DataSourceUpdateMode = mode;
                    }
                };
            }
            foreach (Control child in control.Controls)
                FollowBindingSources(child, sources);
        }

        public MessageBoxResult ShowMessage(string message)
        {
            return MdiManager.ShowMessage(message, Text, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image)
        {
            return MdiManager.ShowMessage(message, Text, button, image);
        }

        public MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            return MdiManager.ShowMessage(message, caption, button, image);
        }
    }
}
