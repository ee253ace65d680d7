using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.GISGMP;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>The charges of the state payments system (GIS GMP) offered for picking.</summary>
    public class SelectedChargeDataViewModel : AbstractSelectDataViewModel<GISGMPChargeView, GISGMPChargeViewDAO>
    {
        public SelectedChargeDataViewModel(IDataView<GISGMPChargeView> view)
            : base(view)
        {
            Load();
        }
    }
}
