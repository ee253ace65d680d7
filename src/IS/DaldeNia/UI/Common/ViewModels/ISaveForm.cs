namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>A view whose grids' settings are kept with the window (its ListDataGridControls).</summary>
    public interface ISaveForm
    {
    }
}
