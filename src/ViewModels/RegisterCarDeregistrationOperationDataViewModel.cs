/*
 * Lists car deregistration operations. The register base does the loading and filtering, while
 * this class sets the default order by operation date, reports the operation page type and reduces
 * the toolbar to a single person command.
 */
using System;
using System.ComponentModel;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public class RegisterCarDeregistrationOperationDataViewModel
        : AbstractRegisterDataViewModel<CarDeregistrationOperationView, CarDeregistrationOperation, CarDeregistrationOperationViewDAO, IDataView<CarDeregistrationOperation>>
    {
        public RegisterCarDeregistrationOperationDataViewModel(DataFormExecuteType executeType, IDataView<CarDeregistrationOperation> view)
            : base(executeType, view)
        {
            // Rows are ordered by OperationDate ascending; the property is a nullable DateTime, so
            // the sort key type is DateTime?.
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<DateTime?>(x => x.OperationDate), ListSortDirection.Ascending));
        }

        /// <summary>
        /// Operation page reported to the register base; it has the same PtsOperation value as the
        /// other register view models here.
        /// </summary>
        protected override PersonOperationPage OperationType
        {
            get { return PersonOperationPage.PtsOperation; }
        }

        /// <summary>
        /// Clearing Bars first keeps repeated calls from stacking bars; the only command offered is
        /// ShowPersonCommand.
        /// </summary>
        protected override void CreateToolBar()
        {
            Bars.Clear();
            var barStandart = new BarModel();
            Bars.Add(barStandart);


            barStandart.Commands.Add(ShowPersonCommand);
        }
    }
}
