namespace IS.DaldeNia.UI.Registration.WinControls
{
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.Platform.Core.Data.Enum;
    using IS.DaldeNia.Platform.DAL.Common;
    using IS.DaldeNia.UI.Common.ViewModels;
    using IS.DaldeNia.UI.Common.WinControls;

    /// <summary>
    /// Представление FakeCarDataWinControl
    /// </summary>
    public class FakeCarDataWinControl : AbstractDataWinControl<CarView>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FakeCarDataWinControl" /> class.
        /// </summary>
        public FakeCarDataWinControl()
        {
        }
    }
}
