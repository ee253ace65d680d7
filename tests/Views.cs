using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;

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

    /// <summary>A dictionary picker of a shown window, used as the user uses it.</summary>
    public static class Picker
    {
        /// <summary>Presses the "..." button of the window's picker of the name and picks the first row of the list it opens; returns the row's text shown.</summary>
        public static string PickFirst(Control window, string name)
        {
            return Press(window, name, () => Application.OpenForms.OfType<IDataWinForm>().Single().SelectCurrent());
        }

        /// <summary>Presses the "..." button of the window's mark picker and picks the first mark of the list it opens; returns the mark shown.</summary>
        public static string PickFirstMark(Control window, string name)
        {
            return Press(window, name, () => Application.OpenForms.Cast<Form>().Single(x => x.Text == "Выбор марки").AcceptButton.PerformClick());
        }

        private static string Press(Control window, string name, Action pick)
        {
            var picker = (ButtonEdit)window.Controls.Find(name, true).Single();
            window.BeginInvoke(pick);
            typeof(ButtonEdit).GetMethod("PerformButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(picker, new object[] { picker.Properties.Buttons[0] });
            return picker.Text;
        }
    }
}
