namespace IS.DaldeNia.Core.Data.Enum
{
    /// <summary>
    /// Operation types that the tax-office form (KND) codes 01, 02 and 03, valued as the ids of
    /// their OperationType rows: registration, change of registration data, deregistration
    /// (the order that CarImnsView's OperationTypeForSort gives them).
    /// </summary>
    public enum enOperationTypeID : long
    {
        Registration = 8,
        FirstRegistration = 25,
        SummaryRegistration = 14
    }
}
