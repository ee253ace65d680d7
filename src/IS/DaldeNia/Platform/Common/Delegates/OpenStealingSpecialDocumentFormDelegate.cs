using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.Platform.Common.Delegates
{
    /// <summary>Makes a new window of a blank in the wanted list.</summary>
    public delegate IExecutableForm<StealingSpecialDocument> OpenStealingSpecialDocumentFormDelegate();
}
