// Stand-in for the namespace DevExpress.XtraBars.Alerter (DevExpress WinForms, not served here): src names
// it in a using directive only and uses none of its types, so it holds nothing but this marker.
namespace DevExpress.XtraBars.Alerter
{
    internal static class NamespaceMarker
    {
    }
}
