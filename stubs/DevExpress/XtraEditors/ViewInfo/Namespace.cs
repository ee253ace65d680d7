// Stand-in for the namespace DevExpress.XtraEditors.ViewInfo (DevExpress WinForms, not served here):
// src names it in using directives only and uses none of its types, so it holds just this marker.
namespace DevExpress.XtraEditors.ViewInfo
{
    internal static class NamespaceMarker
    {
    }
}
