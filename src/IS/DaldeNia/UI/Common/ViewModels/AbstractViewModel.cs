using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Base of the view models: a unit of work with its DAOs, property change notification and
    /// the checks of the current user's rights.
    /// </summary>
    public abstract class AbstractViewModel : INotifyPropertyChanged
    {
        protected UnitOfWork _context = new UnitOfWork();

        private readonly System.Collections.Generic.Dictionary<DependencyProperty, object> _values =
            new System.Collections.Generic.Dictionary<DependencyProperty, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The view model's own view, for messages.</summary>
        protected virtual IView View
        {
            get { return null; }
        }

        /// <summary>The table whose rights the view model's commands check.</summary>
        protected virtual string TableName
        {
            get { return null; }
        }

        /// <summary>The value of a property registered as a DependencyProperty (its default until set).</summary>
        protected object GetValue(DependencyProperty property)
        {
            object value;
            return _values.TryGetValue(property, out value) ? value : property.DefaultMetadata?.DefaultValue;
        }

        /// <summary>Sets the value of a property registered as a DependencyProperty and tells the bindings of it.</summary>
        protected void SetValue(DependencyProperty property, object value)
        {
            _values[property] = value;
            OnPropertyChanged(property.Name);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged<TProperty>(Expression<Func<TProperty>> property)
        {
            OnPropertyChanged(((MemberExpression)property.Body).Member.Name);
        }

        public static string GetPropertyName<TItem, TProperty>(Expression<Func<TItem, TProperty>> property)
        {
            var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            return ((MemberExpression)body).Member.Name;
        }

        /// <summary>A DAO of the given type on the view model's unit of work.</summary>
        public TDAO GetDAO<TDAO>()
        {
            return (TDAO)Activator.CreateInstance(typeof(TDAO), _context);
        }

        /// <summary>Whether the current user has the right (IN, UP, DL) on the view model's table.</summary>
        protected bool UserHasRights(string right)
        {
            return Current.UserHasRights(TableName, right);
        }

        /// <summary>
        /// A record of another inspectorate may not be changed here: the user is told so.
        /// </summary>
        protected bool CheckCanEdit(object item)
        {
            var property = item?.GetType().GetProperty("Inspectorate_Id");
            var inspectorateId = property?.GetValue(item) as long?;
            if (inspectorateId == null || inspectorateId == Current.Inspectorate_Id)
                return true;
            View.ShowMessage("Запись принадлежит другой инспекции и не может быть изменена.", MessageBoxButton.OK, MessageBoxImage.Warning);
            return false;
        }
    }
}
