/*
 * Backs the register of issued vehicle registration certificates. The base class fills
 * DataCollection with SvrRegisterView rows, and this class fixes their sort, the toolbar, printing
 * and opening. Print hands a list copied from the print collection to the Excel manager. Show
 * fetches the CarOperation behind the selected row and passes it to the registration or the change
 * editor on the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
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
    /// <summary>
    /// Модель представления для Журнала регистрации выдачи Свидетельства о регистрации ТС.
    /// </summary>
    public class RegisterSvrDataViewModel : AbstractRegisterDataViewModel<SvrRegisterView, CarOperation, SvrRegisterViewDAO, IRegisterDataView>
    {
        /// <summary>
        /// Конструктор ViewModel
        /// </summary>
        /// <param name="view"></param>
        public RegisterSvrDataViewModel(IRegisterDataView view)
            : base(view)
        {
            // Ordering is by operation date ascending; GetPropertyName reads the name from the
            // expression instead of a literal string.
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<DateTime?>(x => x.OperationDate), ListSortDirection.Ascending));
        }

        #region overrides

        //
        // Параметры для дополнителной информации о паспорте, заявитель, представитель и т.д.
        // Для Ж. В.Д. тип операции указывается из типа перечисления 'PersonOperationPage' значение PersonOperationPage.CarRegistry
        //
        protected override PersonOperationPage OperationType
        {
            get
            {
                return PersonOperationPage.CarRegistry;
            }
        }

        /// <summary>
        /// Создание тулбара
        /// </summary>
        protected override void CreateToolBar()
        {
            // Bars is cleared before adding, so only one bar exists after each rebuild; buttons
            // follow insertion order.
            Bars.Clear();
            var bar = new BarModel();
            Bars.Add(bar);
            bar.Commands.Add(ShowPersonCommand);
            bar.Commands.Add(ShowCommand);
            bar.Commands.Add(PrintCommand);
        }

        /// <summary>
        /// Печать
        /// </summary>
        protected override void Print()
        {
            var printRange = new List<SvrRegisterView>();
            // Rows are copied one by one from the collection GetForPrint returns, keeping that
            // collection's order.
            RangeListCollectionView data = DataCollection.GetForPrint();
            for (int i = 0; i < data.Count; i++)
            {
                printRange.Add(data.GetItemAt(i) as SvrRegisterView);
            }
            // The Excel manager also receives StartDate, EndDate, the current inspectorate's name
            // and the template type from client options.
            RegistrationBlankExcelManager.PrintForRegisterSvr(printRange, StartDate, EndDate, Current.Inspectorate.Name, ClientOptionManager.TemplatesType);
        }

        /// <summary>
        /// "Открытие" документа
        /// </summary>
        protected override void Show()
        {
            // SelectedItem must be non-null; its Id is used to load the underlying operation,
            // which is what the editors take.
            var dao = new CarOperationDAO(_context).GetById(SelectedItem.Id);
            // Type id 8 goes to the registration editor; any other id, for example 3, goes to the
            // change editor.
            if (dao.OperationType_Id == 8)
            {
                _view.CarRegistrationOperation.Execute(ExecuteType.OpenOperation, dao);
            }
            else
            {
                _view.CarChangeOperation.Execute(ExecuteType.OpenOperation, dao);
            }
        }

        #endregion
    }
}
