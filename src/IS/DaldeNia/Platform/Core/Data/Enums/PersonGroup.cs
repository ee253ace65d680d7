namespace IS.DaldeNia.Platform.Core.Data.Enums
{
    /// <summary>Owner groups the platform tells apart by id (rows of PersonGroup).</summary>
    public enum PersonGroup : long
    {
        BUSINESS_ENTITY = 2
    }
}
