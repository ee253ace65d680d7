/*
 * Holds the state behind the group checkup print dialog: the selectable car rows, the current
 * person's id and, when opened from an EPGU statement, that statement and its car list. The
 * constructor unpacks a positional properties array into these fields, which the print methods in
 * the partial parts then read. _fromEPGU switches those methods between statement data and
 * database lookups. CheckAll ticks or unticks every row, and CancelCommand raises the
 * execution-finished event with a null result.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common.ViewModels;
using DevExpress.Data;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.UI.Registration.ViewModels.Checkup
{
    /// <summary>
    /// Модель представления для печати групповой декларации на технический осмотр (по нескольким ТС)
    /// </summary>
    public partial class PrintDeclarartionOnMoreCarViewModel : AbstractEditViewModel<CheckupRegisteredCarOperation, CheckupRegisteredCarOperationDAO, IEditView>
    {
        private bool _checkAll = false;
        /// <summary>
        /// Set only when properties[4] holds an EPGU car list.
        /// </summary>
        private bool _fromEPGU = false;
        private List<EPGUCheckupCar> _ePGUCheckupCarList;
        private EPGUCarCheckupStatement _ePGUCarCheckupStatement;
        /// <summary>
        /// Stays 0 when properties[1] is null.
        /// </summary>
        private long _currentPerson;
        /// <summary>
        /// Needs at least three entries in properties: [1] a boxed long person id and [2] a
        /// List&lt;CarView&gt;. Entries [4] and [5] are read only when the array is longer than
        /// four, and entries 0 and 3 are not read. Every row starts unticked.
        /// </summary>
        public PrintDeclarartionOnMoreCarViewModel(IEditView view, object[] properties)
            : base()
        {
            _view = view;
            if (properties[1] != null)
            {
                _currentPerson = (long)properties[1];
            }
            if (properties[2] != null)
            {
                List<CarView> cars = (List<CarView>)properties[2];
                CarListBox = new List<CarListBoxItem>();
                foreach (CarView car in cars)
                {
                    CarListBox.Add(new CarListBoxItem(car, false));
                }
            }

            // An EPGU car list replaces any rows built from properties[2]. properties[5] is then
            // cast to EPGUCarCheckupStatement, so the array needs six entries in this case.
            if (properties.Length > 4 && properties[4] != null && properties[4] is List<EPGUCheckupCar>)
            {
                _ePGUCheckupCarList = (List<EPGUCheckupCar>)properties[4];
                CarListBox = new List<CarListBoxItem>();
                foreach (EPGUCheckupCar carDataControlStatement in _ePGUCheckupCarList)
                {
                    // These CarViews get no Person_Id or CheckupId, only descriptive fields copied
                    // from the statement car.
                    CarView car = new CarView();

                    car.IssuedGrz = carDataControlStatement.Grz;
                    car.CarName = carDataControlStatement.CarName;
                    car.Mark = carDataControlStatement.Mark;
                    int result;
                    // A non-numeric IssueYear such as "n/a" fails TryParse and leaves IssueYear
                    // unset.
                    if (int.TryParse(carDataControlStatement.IssueYear, out result))
                    {
                        car.IssueYear = result;
                    }
                    car.VIN = carDataControlStatement.VIN;
                    car.EngineNumber = carDataControlStatement.EngineNumber;
                    car.WorkNumber = carDataControlStatement.WorkNumber;
                    car.TransmissionNumber = carDataControlStatement.TransmissionNumber;
                    car.MainAxleNumber = carDataControlStatement.MainAxleNumber;
                    car.OtherAxleNumbers = carDataControlStatement.OtherAxleNumbers;

                    CarListBox.Add(new CarListBoxItem(car, false));
                }
                _fromEPGU = true;
                _ePGUCarCheckupStatement = (EPGUCarCheckupStatement)properties[5];
            }
        }
        /// <summary>
        /// Список машин с признаком выбора  
        /// </summary>
        /// <value>
        /// The car list box.
        /// </value>
        public List<CarListBoxItem> CarListBox { get; set; }

        /// <summary>
        /// Выбрать все
        /// </summary>
        public bool CheckAll
        {
            get
            {
                return _checkAll;
            }

            set
            {
                // With a null CarListBox only the flag changes and no list notification is raised.
                if (CarListBox != null)
                {
                    foreach (var e in CarListBox)
                    {
                        if (e.IsSelected != value)
                        {
                            e.IsSelected = value;
                        }
                    }
                    // Raised once after the loop rather than once per row.
                    OnPropertyChanged(() => CarListBox);
                }

                _checkAll = value;
                OnPropertyChanged(() => CheckAll);
            }
        }

        public override ICommand CancelCommand
        {
            get
            {
                // Cancel raises the execution-finished event with a null result.
                return new RelayCommand(
                    () => RaiseExecutionFinishedEvent(null));
            }
        }

        /// <summary>
        /// Shared message for an empty selection. It is passed as a callback to
        /// CarDataControlPrinter and called directly by the regional branches.
        /// </summary>
        private void showError()
        {
            _view.ShowMessage("Не выбраны машины", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

    }
}
