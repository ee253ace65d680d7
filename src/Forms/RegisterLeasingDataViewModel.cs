/*
 * Drives the leasing register screen on top of the base register view model. It sorts rows by
 * start date, tells the base which operation page it serves and builds a single toolbar whose edit
 * button depends on the editing mode. Printing copies the print view of the data collection into a
 * list and hands it to the Excel blank manager with the report period and inspectorate.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using IS.DaldeNia.Core.Configuration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Registration.Forms
{
    /// <summary>
    /// Представление с данными необходимыми для реестра учета лизинга
    /// </summary>
    public class RegisterLeasingDataViewModel : AbstractRegisterDataViewModel<LeasingView, CarOperation, LeasingViewDAO, IDataView<CarOperation>>
    {
        public RegisterLeasingDataViewModel(IDataView<CarOperation> view)
            : base(view)
        {
            // Сортировка по умолчанию - по дате начала
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName(x => x.StartDate), ListSortDirection.Ascending));
        }

        /// <summary>
        /// Tells the base register which person operation page this register belongs to.
        /// </summary>
        protected override PersonOperationPage OperationType
        {
            get { return PersonOperationPage.Leasing; }
        }

        protected override void CreateToolBar()
        {
            // The toolbar is rebuilt on every call, so clearing first keeps a second bar from
            // piling up.
            Bars.Clear();
            BarModel bar = new BarModel();
            Bars.Add(bar);
            bar.Commands.Add((MyCommand)ShowPersonCommand);

            // Edit is added only in editing mode; show-person, show and print are added every
            // time, in that order.
            if (IsEditing)
            {
                bar.Commands.Add(EditCommand);
            }

            bar.Commands.Add(ShowCommand);
            //Печать
            bar.Commands.Add(PrintCommand);
        }

        protected override void Print()
        {
            List<LeasingView> items = new List<LeasingView>();
            
            // The print view of the collection is used instead of the on-screen rows, and items
            // are copied in its order.
            RangeListCollectionView printCollection = DataCollection.GetForPrint();
            for (int i = 0; i < printCollection.Count; i++)
            {   
                items.Add(printCollection.GetItemAt(i) as LeasingView);
            }

            // The register's start and end dates, the current inspectorate name and the client
            // template type go along with the items.
            RegistrationBlankExcelManager.PrintForRegisterLeasing(items, StartDate, EndDate, IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.Name, ClientOptionManager.TemplatesType);
        }
    }
}
