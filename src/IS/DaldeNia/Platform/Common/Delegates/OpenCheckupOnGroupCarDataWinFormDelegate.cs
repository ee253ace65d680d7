namespace IS.DaldeNia.Platform.Common.Delegates
{
    /// <summary>Makes a new group check-up window of a person's registered cars.</summary>
    public delegate object OpenCheckupOnGroupCarDataWinFormDelegate();
}
