namespace IS.DaldeNia.Platform.Common.Delegates
{
    /// <summary>Makes a new window of the check-up register.</summary>
    public delegate object OpenRegisterCheckupOperationDataWinFormDelegate();
}
