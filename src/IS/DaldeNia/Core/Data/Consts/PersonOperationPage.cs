namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>The page of an owner's card a register opens it on.</summary>
    public enum PersonOperationPage
    {
        Summary,
        Car,
        CarRegistry,
        PtsOperation,
        PsmRegistration,
        TemporaryRegistration,
        Checkup,
        TempRegCheckup,
        CheckupForOtherInsp,
        CheckupOtherInspectorate,
        Leasing,
        MortgageOperation,
        TransitIssuance
    }
}
