namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>Ids of the identity document types the code picks by id (rows of IdentityDocumentType).</summary>
    public static class IdentityDocumentTypeConsts
    {
        public const long PassportRF = 1;
    }
}
