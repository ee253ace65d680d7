using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.SpecialDocument.ViewModels
{
    /// <summary>A window whose operation takes surrendered plates: it opens their write-off window.</summary>
    public interface ISpecialProductionWriteOffable
    {
        IExecutableForm<SurrenderedGrz> GetWriteOffForm();
    }
}
