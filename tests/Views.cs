using System;
using System.Collections.Generic;
using System.Windows;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>
    /// A view for view model tests: it records the messages and answers them with Answer; its
    /// edit window runs the given edit view model and lets the test fill the model.
    /// </summary>
    public class TestView<T> : IDataView<T>, IEditView, IExecutableForm<T>
    {
        private readonly Func<ExecuteType, T, object[], IAbstractEditViewModel<T>> _createEditViewModel;

        public TestView(Func<ExecuteType, T, object[], IAbstractEditViewModel<T>> createEditViewModel = null)
        {
            _createEditViewModel = createEditViewModel;
        }

        public List<string> Messages { get; } = new List<string>();
        public MessageBoxResult Answer { get; set; } = MessageBoxResult.OK;
        /// <summary>What the user does in the edit window before pressing OK.</summary>
        public Action<T> Fill { get; set; }
        public List<ExecuteType> Opened { get; } = new List<ExecuteType>();

        public IExecutableForm<T> EditForm => this;

        public MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return Answer;
        }

        public void Execute(ExecuteType executeType, T item, AfterExecuteAction<T> afterExecute = null, object[] properties = null)
        {
            Opened.Add(executeType);
            var viewModel = _createEditViewModel(executeType, item, properties);
            viewModel.ExecutionFinished += saved => afterExecute?.Invoke(saved);
            Fill?.Invoke(viewModel.Model);
            viewModel.SaveAndExitCommand.Execute(null);
        }
    }
}
