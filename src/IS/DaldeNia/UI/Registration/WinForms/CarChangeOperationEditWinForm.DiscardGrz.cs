namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarChangeOperationEditWinForm
    {
        /// <summary>The change window has no discarded-plate editor: there is no mask to set.</summary>
        public void SetMaskToDiscardGrz()
        {
        }

        public void DeleteMaskFromDiscardGrz()
        {
        }
    }
}
