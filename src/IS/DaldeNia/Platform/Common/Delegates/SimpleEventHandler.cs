namespace IS.DaldeNia.Platform.Common.Delegates
{
    /// <summary>An event that tells only that something happened.</summary>
    public delegate void SimpleEventHandler();
}
