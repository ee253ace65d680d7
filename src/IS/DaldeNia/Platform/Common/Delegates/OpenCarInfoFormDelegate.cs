using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.Platform.Common.Delegates
{
    /// <summary>Makes a new car card window (a window that opens another one gets it this way).</summary>
    public delegate IExecutableForm<CarView> OpenCarInfoFormDelegate();
}
