/*
 * Register of ShownAggregateDocumentRegisterView rows, sorted by operation date. The toolbar
 * offers person, card and print. Print sends the rows, the date range and the current
 * inspectorate's name to the Excel report. Show reloads the underlying CarOperation and opens it
 * in one of two edit forms, chosen by its operation type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Core.Data.Consts;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public class RegisterShownAggregateDocumentDataViewModel
        : AbstractRegisterDataViewModel<ShownAggregateDocumentRegisterView, CarOperation, ShownAggregateDocumentRegisterViewDAO, IRegisterDataView>
    {
        public RegisterShownAggregateDocumentDataViewModel(IRegisterDataView view)
            : base(view)
        {
            // Rows are ordered by OperationDate ascending.
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<DateTime?>(x => x.OperationDate), ListSortDirection.Ascending));
        }

        protected override PersonOperationPage OperationType
        {
            get { return PersonOperationPage.PtsOperation; }
        }

        protected override void CreateToolBar()
        {
            Bars.Clear();
            var barStandart = new BarModel();
            Bars.Add(barStandart);
            //Команда Персона запрашивает функцию вывода персоны из базового класса
            barStandart.Commands.Add(ShowPersonCommand);
            //Команда карточка запрашивает функцию вывода карточки из базового класса
            barStandart.Commands.Add(ShowCommand);
            //Команда печать запрашивает функцию печати из базового класса
            barStandart.Commands.Add(PrintCommand);
        }

        /// <summary>
        /// Copies the rows from GetForPrint in index order; the report also receives StartDate,
        /// EndDate and Current.Inspectorate.Name for its header.
        /// </summary>
        protected override void Print()
        {
            var list = new List<ShownAggregateDocumentRegisterView>();
            var dataForPrint = DataCollection.GetForPrint();
            for (var i = 0; i < dataForPrint.Count; i++)
            {
                list.Add(dataForPrint.GetItemAt(i) as ShownAggregateDocumentRegisterView);
            }
            RegistrationBlankExcelManager.PrintForRegisterShownAggregateDocument(list, StartDate, EndDate,
                Platform.DAL.Common.Current.Inspectorate.Name, ClientOptionManager.TemplatesType);
        }

        protected override void Show()
        {
            // The row is a view, so the CarOperation is reloaded by Id using the view model's
            // _context. Operation type 8 opens the registration operation form, and every other
            // type opens the change operation form.
            var carOperation = new CarOperationDAO(_context).GetById(SelectedItem.Id);
            if (carOperation.OperationType_Id == 8)
            {
                _view.CarRegistrationOperation.Execute(ExecuteType.Edit, carOperation);
            }
            else
            {
                _view.CarChangeOperation.Execute(ExecuteType.Edit, carOperation);
            }
        }


    }
}
