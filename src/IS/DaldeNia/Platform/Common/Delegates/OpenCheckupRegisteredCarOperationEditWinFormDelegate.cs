namespace IS.DaldeNia.Platform.Common.Delegates
{
    /// <summary>Makes a new check-up window of a registered car.</summary>
    public delegate object OpenCheckupRegisteredCarOperationEditWinFormDelegate();
}
