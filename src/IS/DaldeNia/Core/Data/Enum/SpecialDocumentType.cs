using IS.DaldeNia.Platform.Core.Data.Consts;

namespace IS.DaldeNia.Core.Data.Enum
{
    /// <summary>Special document (blank) types, valued as the ids of their SpecialDocumentType rows.</summary>
    public enum SpecialDocumentType
    {
        GRZ = (int)PlatformSpecialDocumentTypeConsts.Grz,
    }
}
