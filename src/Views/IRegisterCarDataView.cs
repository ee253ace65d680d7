/*
 * Extends ICarDataControlView with several members: a read-only total tab index, a chosen
 * parameter set and its names, a CarView form, and calls that set the main title or reset it to
 * its default.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface IRegisterCarDataView : ICarDataControlView
    {
        int TabIndexAll { get; }

        SetOfParameters SetOfParametersSelectionForm { get; }

        string[] SetOfParametersNameSelectionForm { get; }

        void SetTitlelgMain(string s);

        void SetDefaultTitlelgMain();

        IExecutableForm<CarView> CarViewEditForm { get; }
    }
}
