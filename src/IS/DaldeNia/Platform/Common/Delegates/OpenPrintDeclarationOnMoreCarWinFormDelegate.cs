namespace IS.DaldeNia.Platform.Common.Delegates
{
    /// <summary>Makes a new window of the group check-up declarations of registered cars.</summary>
    public delegate object OpenPrintDeclarationOnMoreCarWinFormDelegate();
}
