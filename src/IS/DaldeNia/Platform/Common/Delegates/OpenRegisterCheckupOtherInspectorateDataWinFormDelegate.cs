namespace IS.DaldeNia.Platform.Common.Delegates
{
    /// <summary>Makes a new window of the register of other inspectorates' check-ups.</summary>
    public delegate object OpenRegisterCheckupOtherInspectorateDataWinFormDelegate();
}
