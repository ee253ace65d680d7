using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Common.ViewModels.Controls
{
    /// <summary>
    /// An operation's list of documents (ownership, aggregate or presented documents) as its
    /// editors show them: each document with its photocopies, the document types to choose from
    /// (and, for aggregate documents, the aggregate types). A document added or deleted here is
    /// added to or deleted from the operation's list.
    /// </summary>
    public class DocumentObservableCollection<T> : ObservableCollection<DocumentViewModel<T>>, IDisposable where T : DomainObject
    {
        private readonly ICollection<T> _documents;
        private readonly AbstractDAO<T> _dao;
        private readonly bool _usePhotocopy;

        public DocumentObservableCollection(ICollection<T> documents, AbstractDAO<T> dao, IList documentTypes, bool isReadOnly)
            : this(documents, dao, documentTypes, isReadOnly, null, ClientOptionManager.UsePhotocopy)
        {
        }

        public DocumentObservableCollection(ICollection<T> documents, AbstractDAO<T> dao, IList documentTypes, IList aggregateTypes, bool isReadOnly)
            : this(documents, dao, documentTypes, isReadOnly, aggregateTypes, ClientOptionManager.UsePhotocopy)
        {
        }

        /// <summary>The list over the documents; usePhotocopy false keeps no photocopies of the documents.</summary>
        public DocumentObservableCollection(ICollection<T> documents, AbstractDAO<T> dao, IList documentTypes, bool isReadOnly, IList aggregateTypes, bool usePhotocopy)
        {
            _documents = documents;
            _dao = dao;
            _usePhotocopy = usePhotocopy;
            DocumentTypes = documentTypes;
            AggregateTypes = aggregateTypes;
            IsReadOnly = isReadOnly;
            foreach (var document in documents.ToList())
                Add(document, false);
        }

        public IList DocumentTypes { get; private set; }

        public IList AggregateTypes { get; private set; }

        public bool IsReadOnly { get; private set; }

        /// <summary>Shows the document; addToDocuments also adds it to the operation's list.</summary>
        public void Add(T document, bool addToDocuments)
        {
            if (addToDocuments)
            {
                _documents.Add(document);
                _dao.Add(document);
            }
            var images = _usePhotocopy ? new ImageControlViewModel(typeof(T).Name, document.Id, IsReadOnly, document.Id != 0) : new ImageControlViewModel(true);
            DocumentViewModel<T> item = null;
            item = new DocumentViewModel<T>(document, images, new MyCommand(() => Delete(item), !IsReadOnly));
            Add(item);
        }

        private void Delete(DocumentViewModel<T> item)
        {
            _dao.DeleteFromLocal(item.Model);
            _documents.Remove(item.Model);
            Remove(item);
        }

        /// <summary>The photocopies of all the documents.</summary>
        public List<Photocopy> TotalGetImages()
        {
            return this.SelectMany(x => x.ImageControlModel.Images).ToList();
        }

        /// <summary>Stores the photocopies of each document for it (after the documents are saved).</summary>
        public void TotalSave()
        {
            foreach (var item in this)
            {
                item.ImageControlModel.CurrentObjectId = item.Model.Id;
                item.ImageControlModel.SaveImages();
            }
        }

        /// <summary>Forgets the photocopies taken out (the window is cancelled).</summary>
        public void TotalClearListImagesForDelete()
        {
            foreach (var item in this)
                item.ImageControlModel.ListImagesToDelete.Clear();
        }

        /// <summary>Lets go of the documents and their photocopies.</summary>
        public void Dispose()
        {
            Clear();
        }
    }
}
