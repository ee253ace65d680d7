using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    /// <summary>
    /// Base of the constraint window (its controls are its own): the edit window over
    /// CarConstraint, and the view model it made, as the window's code reads it.
    /// </summary>
    public class FakeCarConstraintEditWinForm : AbstractEditWinForm<CarConstraint>
    {
        public FakeCarConstraintEditWinForm()
        {
        }

        /// <summary>The view model made by the last Execute.</summary>
        protected IAbstractEditViewModel<CarConstraint> _viewModel
        {
            get { return ViewModel; }
        }
    }
}
