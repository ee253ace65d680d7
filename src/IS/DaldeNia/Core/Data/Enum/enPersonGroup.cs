namespace IS.DaldeNia.Core.Data.Enum
{
    /// <summary>Owner groups the reports tell apart by id (rows of PersonGroup).</summary>
    public enum enPersonGroup : long
    {
        NaturalPerson = 1
    }
}
