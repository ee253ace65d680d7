namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>The kinds of records that photocopies belong to (Photocopy.ObjectType).</summary>
    public static class ImageControlObjectTypes
    {
        public const string CarConstraint = "CarConstraint";
    }
}
