/*
 * Operation list for the transit issuances of one person. The constructor keeps the person's id
 * and number, loads the rows, then builds the toolbar. Rows are fetched through Client by person
 * number. Edit forms get the person id as their only property. Editing stops when the
 * guard-control check for the person returns true.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels;

namespace IS.DaldeNia.UI.Registration.Forms
{
    public class TransitIssuanceDataViewModel : AbstractOperationDataViewModel<TransitIssuanceView, TransitIssuance, TransitIssuanceViewDAO, IOperationDataView<TransitIssuance>>
    {
        private readonly long _personId;
        private long _personNumber;

        public TransitIssuanceDataViewModel(IOperationDataView<TransitIssuance> view, PersonView person) : base(view, person)
        {
            _personId = person.Id;
            // The person must have a Number, because reading Value on an empty nullable throws
            // InvalidOperationException.
            _personNumber = person.Number.Value;

            // Both fields are set before the list loads and before the toolbar is built.
            RefreshCollection();

            CreateToolBar();
        }

        protected override void RefreshCollection(TransitIssuanceView item)
        {
            // Rows are looked up by person number, not by person id.
            CollectionHelper.Refresh(DataCollection, Client.GetByPersonNumber(_personNumber), item);
        }

        protected override object[] EditFormProperties
        {
            get
            {
                return new object[] { _personId };
            }
        }

        protected override void Add()
        {
            // Окно выдачи принимает id владельца (и его машину) в режиме Update.
            _view.EditForm.Execute(ExecuteType.Update, null, AfterSave, EditFormProperties);
        }

        protected override void EditWithCheck()
        {
            // With no row selected, nothing happens.
            if (SelectedItem != null)
            {
                if(CheckGuardControlByPerson(_personId))
                {
                    return;
                }

                base.Edit();
            }
        }
    }
}
