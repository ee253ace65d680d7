/*
 * Register of car operations shown as CarOperationView rows, sorted by operation date, with a
 * toolbar to show the person, show the operation and print. Show loads the full CarOperation by
 * the selected row's Id and picks one of two forms by its operation type. Print copies the
 * printable rows into a list and hands it to the Excel manager with the period and the
 * inspectorate name.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public class RegisterCarOperationDataViewModel : AbstractRegisterDataViewModel<
        CarOperationView,
        CarOperation,
        CarOperationViewDAO,
        IRegisterDataView>
    {
        #region Ctor
        public RegisterCarOperationDataViewModel(DataFormExecuteType executeType, IRegisterDataView view)
            : base(executeType, view)
        {
            // The sort key's name is taken from the OperationDate expression rather than a string
            // literal; the sort is ascending.
            DataCollection.SortDescriptions.Add(
                    new System.ComponentModel.SortDescription(
                        GetPropertyName<CarOperationView, DateTime?>(x => x.OperationDate),
                        System.ComponentModel.ListSortDirection.Ascending)
                );
        }
        #endregion

        #region Overrides
        protected override PersonOperationPage OperationType
        {
            get { return PersonOperationPage.Car; }
        }

        protected override void CreateToolBar()
        {
            // The toolbar is rebuilt from scratch, so repeated calls still leave one bar with
            // these three commands.
            Bars.Clear();

            var tb = new BarModel();
            Bars.Add(tb);
            tb.Commands.Add(ShowPersonCommand);
            tb.Commands.Add(ShowCommand);
            tb.Commands.Add(PrintCommand);
        }

        protected override void Print()
        {
            var list = new List<CarOperationView>();

            // GetForPrint yields a collection read by index; each item is cast with as, so an item
            // of another type would be added as null.
            var coll = DataCollection.GetForPrint();
            for (int i = 0; i < coll.Count; i++)
                list.Add(coll.GetItemAt(i) as CarOperationView);

            RegistrationBlankExcelManager.PrintForRegisterCarOperation
                (
                    list,
                    StartDate,
                    EndDate,
                    Current.Inspectorate.Name,
                    ClientOptionManager.TemplatesType
                );
        }

        protected override void Show()
        {
            // A fresh UnitOfWork is created on every call just for this lookup by the selected
            // row's Id.
            var unit = new IS.DaldeNia.DAL.Common.UnitOfWork();
            var op = (new CarOperationDAO(unit))
                .GetById(SelectedItem.Id);

            // An operation whose OperationType_Id is 8 opens the CarRegistrationOperation form;
            // every other value opens CarChangeOperation. Both open in show mode with the loaded
            // operation.
            if (op.OperationType_Id == 8)
            {
                _view.CarRegistrationOperation.Execute(
                    ExecuteType.Show,
                    op);
            }
            else
            {
                _view.CarChangeOperation.Execute(
                    ExecuteType.Show,
                    op);
            }
        }
        #endregion
    }
}
