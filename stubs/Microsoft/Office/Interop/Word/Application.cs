// Stand-in for Microsoft Word's Application and Documents (Microsoft.Office.Interop.Word; Office is not
// available here): a session holding its documents. Making it visible shows them, which here writes each
// visible document not written yet into the output folder (PrintOutput).
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        private bool visible;

        public Application()
        {
            Documents = new Documents();
        }

        public Documents Documents { get; }

        /// <summary>The document opened last.</summary>
        public Document ActiveDocument
        {
            get { return Documents.Last; }
        }

        /// <summary>Set to true, shows the documents: each one not shown yet is written as a text file.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value)
                {
                    Documents.Show();
                }
            }
        }
    }

    public class Documents
    {
        private readonly List<Document> documents = new List<Document>();

        internal Document Last
        {
            get { return documents[documents.Count - 1]; }
        }

        /// <summary>
        /// A new document from the template file (Template, a path; missing: an empty document). Visible
        /// false keeps its window hidden, so it is not shown with the session. NewTemplate and DocumentType
        /// (a document or a template) change nothing in the text.
        /// </summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            var document = new Document(Template as string, !(Visible is bool) || (bool)Visible);
            documents.Add(document);
            return document;
        }

        internal void Show()
        {
            documents.ForEach(x => x.Show());
        }
    }

    public enum WdReplace
    {
        wdReplaceAll = 2
    }

    public enum WdStatistic
    {
        wdStatisticPages = 2
    }
}
