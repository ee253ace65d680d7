namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>Type of an operation (registration, deregistration, check-up, pledge, ...).</summary>
    public class OperationType : DomainObject
    {
        public string Name { get; set; }
    }
}
