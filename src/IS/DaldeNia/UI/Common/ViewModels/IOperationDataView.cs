namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>A list of a person's operations (a tab of the person card): it opens the operation's edit window.</summary>
    public interface IOperationDataView<T> : IDataView<T>
    {
    }
}
