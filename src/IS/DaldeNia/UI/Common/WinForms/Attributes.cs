using System;

namespace IS.DaldeNia.UI.Common.WinForms
{
    /// <summary>Marks a window class that stands only so that the designer can open its subclass.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DesignTimeOnlyAttribute : Attribute
    {
        public DesignTimeOnlyAttribute(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    /// <summary>The view model class of a window, made by the window when it opens.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DataFormViewAttribute : Attribute
    {
        public DataFormViewAttribute(Type viewModelType)
        {
            ViewModelType = viewModelType;
        }

        public Type ViewModelType { get; private set; }

        /// <summary>Makes the view model named on the window's class (or a base of it).</summary>
        public static object CreateViewModel(object window, params object[] arguments)
        {
            var attribute = (DataFormViewAttribute)GetCustomAttribute(window.GetType(), typeof(DataFormViewAttribute), true);
            return Activator.CreateInstance(attribute.ViewModelType, arguments);
        }
    }
}
