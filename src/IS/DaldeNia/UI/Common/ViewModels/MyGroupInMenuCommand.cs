namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>A group of commands inside a drop-down of the bar: shown as a submenu.</summary>
    public class MyGroupInMenuCommand : MyGroupCommand
    {
    }
}
