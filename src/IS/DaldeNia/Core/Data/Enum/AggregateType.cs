namespace IS.DaldeNia.Core.Data.Enum
{
    /// <summary>Kinds of numbered units, valued as the ids of their AggregateType rows.</summary>
    public enum AggregateType
    {
        VehicleIdentificationNumber = 6,
        EngineNumber = 2,
        TransmissionNumber = 3,
        MainAxleNumber = 4,
        OtherAxleNumber = 5
    }
}
