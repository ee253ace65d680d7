/*
 * Lists PsmRegisterView rows backed by CarOperation records, on a generic base that supplies the
 * data collection, selection, date range and commands. The constructor sorts rows by operation
 * date, ascending. The toolbar offers the person, show and print commands. Print passes the
 * printable rows, date range and inspectorate name to an Excel blank manager. Show reloads the
 * selected operation and opens it for viewing through one of two operations, chosen by its type.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraBars;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public class RegisterPsmDataViewModel : AbstractRegisterDataViewModel<PsmRegisterView,
        CarOperation, PsmRegisterViewDAO, IRegisterDataView>
    {
        public RegisterPsmDataViewModel(IRegisterDataView view)
            : base(view)
        {
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName(x => x.OperationDate),
                           ListSortDirection.Ascending));
        }

        protected override PersonOperationPage OperationType { get { return PersonOperationPage.PsmRegistration; } }

        protected override void CreateToolBar()
        {
            // Clearing first keeps repeated calls from stacking duplicate bars.
            Bars.Clear();
            var bar = new BarModel();
            Bars.Add(bar);
            bar.Commands.Add((MyCommand)ShowPersonCommand);
            bar.Commands.Add(ShowCommand);
            bar.Commands.Add(PrintCommand);
        }

        protected override void Print()
        {
            var list = new List<PsmRegisterView>();
            var v = DataCollection.GetForPrint();

            // Rows are copied one by one; the as cast turns any item that is not a PsmRegisterView
            // into null in the list.
            for (var i = 0; i < v.Count; i++)
            {
                list.Add(v.GetItemAt(i) as PsmRegisterView);
            }

            RegistrationBlankExcelManager.PrintForRegisterPsm(list, StartDate, EndDate, Current.Inspectorate.Name,ClientOptionManager.TemplatesType);
        }

        protected override void Show()
        {
            // Reloads the full operation by the selected row's Id, so SelectedItem must be set
            // here.
            var obj = new CarOperationDAO(_context).GetById(SelectedItem.Id);

            //обнуляемся
            if (obj.OperationType_Id == (int)CarOperationType.FromZero)
                _view.CarRegistrationOperation.Execute(ExecuteType.View, obj, null);
            else
                _view.CarChangeOperation.Execute(ExecuteType.View, obj, null);
        }
    }
}
