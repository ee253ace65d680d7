/*
 * Keeps at most one loading window open for this form, replacing or clearing it on each call.
 */
namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarDeregistrationOperationEditWinForm
    {
        private LoadWinForm _loadForm;

        public void VisibleLoadForm(bool visible)
        {
            // Closing first means repeated calls with true never leave an earlier window open.
            _loadForm?.Close();
            _loadForm = visible ? LoadWinForm.Open() : null;
        }
    }
}
