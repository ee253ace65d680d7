// Stand-in for DevExpress.Utils.Menu (DevExpress WinForms, not served here): IDXMenuManager, what an
// editor's or grid's MenuManager property takes; DevExpress.XtraBars.BarManager is one.
namespace DevExpress.Utils.Menu
{
    public interface IDXMenuManager
    {
    }
}
