using System.Windows;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>Called with the saved (or picked) item when a window has done its work.</summary>
    public delegate void AfterExecuteAction<T>(T item);

    /// <summary>A window as its view model sees it.</summary>
    public interface IView
    {
        MessageBoxResult ShowMessage(string message);
        MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image);
        MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image);
    }

    /// <summary>An edit window.</summary>
    public interface IEditView : IView
    {
    }

    /// <summary>A list window: it opens its edit window through EditForm.</summary>
    public interface IDataView<T> : IView
    {
        IExecutableForm<T> EditForm { get; }
    }

    /// <summary>An edit window that can be opened on an item.</summary>
    public interface IExecutableForm<T>
    {
        void Execute(ExecuteType executeType, T item, AfterExecuteAction<T> afterExecute = null, params object[] properties);
    }

    /// <summary>A list window that can be opened to work on its rows or to pick one.</summary>
    public interface IExecutableDataForm<T>
    {
        void Execute(DataFormExecuteType executeType, AfterExecuteAction<T> afterExecute = null, params object[] properties);
    }
}

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>Shorter forms of the view's messages.</summary>
    public static class ViewExtensions
    {
        /// <summary>An information message with its caption and an OK button.</summary>
        public static MessageBoxResult ShowMessage(this IView view, string message, string caption)
        {
            return view.ShowMessage(message, caption, MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}
