/*
 * Register view model that lists transit issuance records through TransitIssuanceViewDAO and
 * reports the TransitIssuance page as its operation type. Print hands the StartDate–EndDate
 * period, the template type from client options and the data collection to CarReportManager.
 */
using System.ComponentModel;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.DAL.Registration;

namespace IS.DaldeNia.UI.Registration.Forms
{
    public class RegisterTransitIssuanceDataViewModel : AbstractRegisterDataViewModel<TransitIssuanceView, TransitIssuance, TransitIssuanceViewDAO, IDataView<TransitIssuance>>
    {
        public RegisterTransitIssuanceDataViewModel(IDataView<TransitIssuance> view) : base(view)
        {
            // Sort keys apply in the order they are added: rows are ordered by operation date, and
            // rows with the same date are then ordered by special document series and then by
            // number.
            this.DataCollection.SortDescriptions.Add(new SortDescription(this.GetPropertyName((x) => x.OperationDate), ListSortDirection.Ascending));
            this.DataCollection.SortDescriptions.Add(new SortDescription(this.GetPropertyName((x) => x.SpecialDocumentSerie), ListSortDirection.Ascending));
            this.DataCollection.SortDescriptions.Add(new SortDescription(this.GetPropertyName((x) => x.SpecialDocumentNumber), ListSortDirection.Ascending));
        }

        protected override PersonOperationPage OperationType
        {
            get
            {
                return PersonOperationPage.TransitIssuance;
            }
        }

        protected override void Print()
        {
            Registration.ViewModels.CarReportManager.PrintTransitIssuance(this.StartDate, this.EndDate, ClientOptionManager.TemplatesType, this.DataCollection, null, null);
        }
    }
}
