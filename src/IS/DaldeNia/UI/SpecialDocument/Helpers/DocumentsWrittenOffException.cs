using System;

namespace IS.DaldeNia.UI.SpecialDocument.Helpers
{
    /// <summary>The blanks of an operation have been written off and cannot be taken back into stock.</summary>
    public class DocumentsWrittenOffException : Exception
    {
        public DocumentsWrittenOffException(string message)
            : base(message)
        {
        }
    }
}
