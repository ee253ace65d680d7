namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// Issue of transit plates, opened from the deregistration window; its view model comes with
    /// the transit-plate jobs.
    /// </summary>
    public class TransitIssuanceEditWinForm : FakeTransitIssuanceEditWinForm
    {
    }
}
