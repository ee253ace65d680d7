namespace IS.DaldeNia.Platform.Core.Data.Domain.Operation
{
    /// <summary>Car operation kinds, valued as the ids of their OperationType rows.</summary>
    public enum OperationType : long
    {
        Registration = 8,
        Deregistration = 14,
        ChangeRegistrationData = 25,
    }
}
