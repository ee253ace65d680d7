namespace IS.DaldeNia.Platform.Common.Delegates
{
    /// <summary>Makes a new window of a check-up made by another inspectorate.</summary>
    public delegate object OpenCheckupOtherInspectorateEditWinFormDelegate();
}
