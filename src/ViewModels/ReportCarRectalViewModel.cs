/*
 * Drives a report of registered cars that the user ticks and exports. Rows of CarRectalView are
 * filtered by inspectorate, date range, person type and two flags, and every loaded row starts
 * ticked. Toolbar commands tick or untick the visible rows or the whole list. The export takes the
 * ticked rows in registration-date order, prints them through CarReportManager and reloads.
 * Refresh builds its query from the filter properties, so they must be set before it runs; opening
 * a row does nothing.
 */
using System;
using System.Linq;
using System.Windows.Data;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Views;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public class ReportCarRectalViewModel : AbstractDataViewModel<CarRectalView, CarRectalViewDAO, IReportCarRectalView>
    {
        public ReportCarRectalViewModel(IReportCarRectalView view) : base(view)
        {
            // The group button has no caption; its three tick commands are attached in
            // CreateToolBar, not here.
            CheckGroupCommand = new MyGroupCommand()
            {
                Caption = "",
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/check2_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/check2_16.png")
            };
            // Rows are shown by registration date, oldest first.
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<DateTime?>(x => x.RegistrationDate), ListSortDirection.Ascending));
            // The default period runs from 1 January of the current year to today, e.g. a report
            // opened in March covers January through March.
            BeginDate = new DateTime(DateTime.Today.Year, 1, 1);
            EndDate = DateTime.Today;
            //Inspectorate

            InspectorateList = new ListCollectionView(GetDAO<InspectorateDAO>().GetAllWithoutZeroInspectorate());
            // The inspectorate matching Current.Inspectorate_Id is preselected; SingleOrDefault
            // leaves it null if none matches and throws if two share the Id, and the setter also
            // calls RefreshCollection.
            Inspectorate = InspectorateList.SourceCollection.OfType<Inspectorate>().Where(x => x.Id == Current.Inspectorate_Id).SingleOrDefault();

            PersonType = "Все";
            // Default filters are all person types with the first flag on, which Refresh maps to
            // type 1.
            IsNotAll1 = true;
        }

        #region Добавление и отметка машин

        private MyGroupCommand CheckGroupCommand;

        #endregion

        #region Печать

        private MyParentCommand PrintRectalCommmand
        {
            get
            {
                // A new command object is built on each read of this property.
                return new MyParentCommand(MyParentCommandType.BeginGroup, PrintRectall)
               {
                   Caption = "Выгрузить сведения для военкомата",
                   LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"),
                   SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png")
               };
            }
        }

        private void PrintRectall()
        {
            // Only ticked rows are exported, sorted by registration date; the cast expects the
            // print view's source to be a List<CarRectalView>.
            var cars = ((List<CarRectalView>)DataCollection.GetForPrint().SourceCollection).Where(x => x.IsChecked).OrderBy(x => x.RegistrationDate).ToList();
            // With nothing ticked, both the export and the reload are skipped.
            if (cars.Count > 0)
            {
                CarReportManager.PrintRectalReport(cars, ClientOptionManager.TemplatesType);
                // Reloading afterwards ticks every row again.
                Refresh();
            }
        }
        #endregion

        private MyParentCommand CheckAllCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.BeginGroup, CheckAll)
                {
                    Caption = "Отметить видимые машины"
                };
            }
        }

        private MyParentCommand UncheckVisibleCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.BeginGroup, UncheckVisible)
                {
                    Caption = "Снять отметки с видимых машин"
                };
            }
        }

        private MyParentCommand UncheckAllCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.BeginGroup, UncheckAll)
                {
                    Caption = "Снять отметки со всех машин"
                };
            }
        }

        private void CheckAll()
        {
            // Only rows the view reports as visible change; UpdateDataTable makes the grid show
            // the new ticks.
            _view.VisibleRows.ForEach(x => x.IsChecked = true);
            _view.UpdateDataTable();
        }

        private void UncheckVisible()
        {
            _view.VisibleRows.ForEach(x => x.IsChecked = false);
            _view.UpdateDataTable();
        }

        /// <summary>
        /// Clears the ticks on every row of the source list, including rows the view hides, then
        /// redraws.
        /// </summary>
        private void UncheckAll()
        {
            ((List<CarRectalView>)DataCollection.SourceCollection).ForEach(x => x.IsChecked = false);
            _view.UpdateDataTable();
        }

        #region Properties

        public ListCollectionView InspectorateList { get; set; }

        public bool InspectorateEnabled
        {
            get 
            {
                // Picking another inspectorate is enabled only when Current.IsMain is true.
                return Current.IsMain;
            } 
        }

        private Inspectorate _inspectorate;
        public Inspectorate Inspectorate
        {
            get { return _inspectorate; }
            set
            {
                _inspectorate = value;
                // Changing the inspectorate reloads the collection at once, while date and
                // person-type changes only notify and wait for a later refresh.
                RefreshCollection();
                OnPropertyChanged(() => Inspectorate);
            }
        }

        public DateTime? _beginDate;
        public DateTime? BeginDate
        {
            get { return _beginDate; }
            set
            {
                _beginDate = value;
                OnPropertyChanged(() => BeginDate);
            }
        }

        public DateTime? _endDate;
        public DateTime? EndDate
        {
          get { return _endDate; }
          set
          {
              _endDate = value;
              OnPropertyChanged(() => EndDate);
          }
        }

        private string _personType;
        public string PersonType
        {
          get { return _personType; }
          set
          {
              _personType = value;
              OnPropertyChanged(() => PersonType);
          }
        }
        private int _personTypeIndex;
        public int PersonTypeIndex
        {
            get { return _personTypeIndex; }
            set
            {
                _personTypeIndex = value;
                // Indexes 0, 1 and 2 map to the filter strings passed to the query; any other
                // index keeps the previous PersonType.
                if (value == 0)
                {
                    PersonType = "Все";
                }
                if (value == 1)
                {
                    PersonType = "ФЛ";
                }
                if (value == 2)
                {
                     PersonType = "ЮЛ";
                }

                OnPropertyChanged(() => PersonTypeIndex);
                OnPropertyChanged(() => PersonType);
            }
        }

        private bool _isNotAll1;
        public bool IsNotAll1
        {
            get { return _isNotAll1; }
            set
            {
                _isNotAll1 = value;
                OnPropertyChanged(() => IsNotAll1);
            }
        }

        private bool _isNotAll2;
        public bool IsNotAll2
        {
            get { return _isNotAll2; }
            set
            {
                _isNotAll2 = value;
                OnPropertyChanged(() => IsNotAll2);
            }
        }
        #endregion

        #region overrides
        /// <summary>
        /// Opening a row is a no-op in this report.
        /// </summary>
        protected override void Show()
        {

        }

        /// <summary>
        /// Создание тулбара
        /// </summary>
        protected override void CreateToolBar()
        {
            var bar = new BarModel();
            Bars.Clear();
            Bars.Add(bar);
            // Tick, untick-visible and untick-all sit under the single group button, which comes
            // before the export button.
            CheckGroupCommand.Commands.Add(CheckAllCommand);
            CheckGroupCommand.Commands.Add(UncheckVisibleCommand);
            CheckGroupCommand.Commands.Add(UncheckAllCommand);

            bar.Commands.Add(CheckGroupCommand);
            bar.Commands.Add(PrintRectalCommmand);
        }

        public void Refresh()
        {
            // The two flags combine into one query code: neither gives 0, only the first gives 1,
            // only the second gives 2, and both give 10.
            int type = 0;
            if (IsNotAll1 == false  && IsNotAll2 == false)
            {
                type = 0;
            }
            else if (IsNotAll1 == true && IsNotAll2 == false)
            {
                type = 1;
            }
            else if (IsNotAll1 == false && IsNotAll2 == true)
            {
                type = 2;
            }
            else if (IsNotAll1 == true && IsNotAll2 == true)
            {
                type = 10;
            }
            
            // With no inspectorate selected a null Id is passed; the two false arguments are fixed
            // for this report.
            var selectCars = Client.Get(Inspectorate?.Id, BeginDate, EndDate, PersonType, false, false, type);
            // After loading, every row starts ticked, so an immediate export takes all loaded
            // cars.
            CollectionHelper.Refresh(DataCollection, selectCars);
            ((List<CarRectalView>)DataCollection.SourceCollection).ForEach(x => x.IsChecked = true);
            _view.UpdateDataTable();

        }

        /// <summary>
        /// The single-item refresh is a no-op; reloads go through Refresh.
        /// </summary>
        protected override void RefreshCollection(CarRectalView item)
        {
        }

        #endregion
    }
}
