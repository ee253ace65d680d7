using System.Windows.Input;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Common.ViewModels.Controls
{
    /// <summary>One document of an operation's list of documents, with its photocopies.</summary>
    public class DocumentViewModel<T> where T : DomainObject
    {
        public DocumentViewModel(T model, ImageControlViewModel imageControlModel, ICommand deleteItemCommand)
        {
            Model = model;
            ImageControlModel = imageControlModel;
            DeleteItemCommand = deleteItemCommand;
        }

        public T Model { get; private set; }

        public ImageControlViewModel ImageControlModel { get; private set; }

        /// <summary>Takes the document out of the operation.</summary>
        public ICommand DeleteItemCommand { get; private set; }
    }
}
