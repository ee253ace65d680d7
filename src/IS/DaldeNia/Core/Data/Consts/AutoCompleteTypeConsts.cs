namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// Codes of the auto-complete lists; each equals the AutoCompleteTypeCode the designer files
    /// give the matching auto-complete editors (e.g. "Color", "ConstraintReason").
    /// </summary>
    public static class AutoCompleteTypeConsts
    {
        public const string Color = "Color";

        public const string ConstraintDocumentType = "ConstraintDocumentType";

        public const string ConstraintOrganisationName = "ConstraintOrganisationName";

        public const string ConstraintReason = "ConstraintReason";

        public const string ConstraintRemovalReason = "ConstraintRemovalReason";

        public const string IssuedAggregateDocument = "IssuedAggregateDocument";

        public const string IssuedOwnershipDocument = "IssuedOwnershipDocument";

        public const string IssuedPsm = "IssuedPsm";

        public const string IssuedSvr = "IssuedSvr";

        public const string NameEquipment = "NameEquipment";

        public const string TransitIssued = "TransitIssued";
    }
}
