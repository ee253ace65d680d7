namespace IS.DaldeNia.Platform.Core.Data.Enum
{
    /// <summary>Car operation types, valued as the ids of their OperationType rows.</summary>
    public enum CarOperationType
    {
        FromZero = 8
    }
}
