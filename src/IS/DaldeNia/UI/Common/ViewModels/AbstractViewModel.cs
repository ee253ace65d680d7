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
        private readonly int _contextThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;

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
            // A unit of work serves one thread: the number checks that the windows run on pool
            // threads while the user goes on get a unit of work of their own.
            if (System.Threading.Thread.CurrentThread.ManagedThreadId != _contextThreadId)
                return (TDAO)Activator.CreateInstance(typeof(TDAO), new UnitOfWork());
            return (TDAO)Activator.CreateInstance(typeof(TDAO), _context);
        }

        /// <summary>Whether the current user has the right (IN, UP, DL) on the view model's table.</summary>
        protected bool UserHasRights(string right)
        {
            return Current.UserHasRights(TableName, right);
        }

        /// <summary>Whether the current user has the right (IN, UP, DL) on the table of the entity T.</summary>
        protected bool UserHasRights<T>(string right) where T : class
        {
            return Current.UserHasRights(_context.GetTableName<T>(), right);
        }

        /// <summary>
        /// Whether the person is under guard control, when the operation is not made. The guard-control
        /// register is an outside service that this program does not have, so no person is: false.
        /// </summary>
        protected bool CheckGuardControlByPerson(long personId)
        {
            return false;
        }

        /// <summary>
        /// Whether the person may get new registrations: a liquidated organisation may not. The
        /// liquidation of organisations is recorded by the outside register of legal persons,
        /// which this program does not have, so no person is liquidated here: true.
        /// </summary>
        protected bool CheckPersonLiquidation(long personId)
        {
            return true;
        }

        /// <summary>
        /// Whether the record may be looked at: the records of every inspectorate may be opened
        /// to read (only changes are kept to the record's own inspectorate, see CheckCanEdit).
        /// </summary>
        protected bool CheckCanShow(object item)
        {
            return item != null;
        }

        /// <summary>Tells the user why a business-layer save or delete was refused (its messages).</summary>
        protected void HandleResultSave(Platform.BLL.ResultSave result, bool isWarning)
        {
            if (result == null || result.IsSaved)
                return;
            View.ShowMessage(string.Join("\n", result.Messages), "Внимание", MessageBoxButton.OK,
                isWarning ? MessageBoxImage.Warning : MessageBoxImage.Exclamation);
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
