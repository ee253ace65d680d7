/*
 * Presents a person's cars as a checkable list, optionally for a mortgage. The constructor keeps
 * the passed list, records which rows are already checked, wraps the list in a
 * RangeListCollectionView and calls RefreshCollection. RefreshCollection queries the DAO only in
 * mortgage mode or when the passed list is empty. CheckAll, CheckedItems and UnselectedItems all
 * walk DataCollection. In mortgage mode, checking all rows or selecting the current row warns
 * about cars already under a mortgage or constraint, without unchecking them.
 */
namespace IS.DaldeNia.UI.Registration.Controls
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.DAL.Common;
    using IS.DaldeNia.DAL.Registration;
    using IS.DaldeNia.Platform.Common.Delegates;
    using IS.DaldeNia.Platform.Core.Data;
    using IS.DaldeNia.UI.Common.ViewModels;

    public class CarViewDataViewModel : AbstractViewModel, IAbstractDataViewModel
    {
        private Person _person;

        /// <summary>
        /// True when the constructor got a non-empty list; together with _isForMortgage it decides
        /// whether RefreshCollection goes to the DAO.
        /// </summary>
        private bool _isCollectionInited;

        private bool _isForMortgage;

        private long? _modelCarId;

        private bool _checkAll;

        public RangeListCollectionView DataCollection { get; private set; }

        /// <summary>
        /// Машины
        /// </summary>
        private List<CarView> CarsList { get; set; }

        /// <summary>
        /// Изначальные выделенные машины
        /// </summary>
        public List<CarView> InitialCarsList { get; set; }

        private IView _view;

        /// <summary>
        /// Конструктор CarDataViewModel
        /// </summary>
        public CarViewDataViewModel(Person person, List<CarView> listCar, IView view, bool isForMortgage, long? modelCarId = null)
        {
            this._view = view;

            this._person = person;

            this._isForMortgage = isForMortgage;

            this.CarsList = listCar;

            // Taken before RefreshCollection runs, so it holds only the rows checked in the
            // caller's list.
            this.InitialCarsList = listCar.Where(x => x.IsChecked).ToList();

            this.DataCollection = new RangeListCollectionView(this.CarsList);
            
            this._isCollectionInited = listCar?.Count > 0;

            this._modelCarId = modelCarId;

            this.RefreshCollection(null);
        }

        /// <summary>
        /// Обновить коллекцию
        /// </summary>
        /// <param name="item"></param>
        protected void RefreshCollection(CarView item)
        {
            // A non-empty supplied list is kept as is unless this is for a mortgage; an empty
            // list, or mortgage mode, loads from the DAO.
            if (this._isCollectionInited && !this._isForMortgage)
            {
                return;
            }

            this.GetDAO<CarViewDAO>();

            // Loads the person's cars by Number, which must have a value. It keeps only cars whose
            // Car_Id is not already in CarsList (null entries count as 0) and whose IsInStealing
            // is not true. For example, if CarsList holds Car_Id 5 and the DAO returns 5 and 7,
            // only 7 passes, provided it is not stolen.
            CollectionHelper.Refresh(this.DataCollection,
                                     this.GetDAO<CarViewDAO>().Get(this._person.Number.Value, false, null, -1)
                                         .Where(x => !this.CarsList.Any(y => (y != null ? y.Car_Id : 0) == x.Car_Id) && !(x.IsInStealing ?? false)).ToList(),
                                     item);
        }

        /// <summary>
        /// Выделенные машины по галке
        /// </summary>
        /// <returns></returns>
        public List<CarView> CheckedItems()
        {
            // Walks the view rather than CarsList and returns an empty list when nothing is
            // checked.
            List<CarView> ss = new List<CarView>();

            foreach (CarView item in this.DataCollection)
            {
                if (item.IsChecked)
                {
                    ss.Add(item);
                }
            }

            return ss;
        }

        /// <summary>
        /// Убрать галки со всех записей
        /// </summary>
        public void UnselectedItems()
        {
            foreach (CarView item in this.DataCollection)
            {
                item.IsChecked = false;
            }
        }

        /// <summary>
        /// Команда по двойному клику на rowdatagrid
        /// </summary>
        public ICommand DataGridDoubleClickCommand => new RelayCommand(this.DataGridDoubleClick);

        /// <summary>
        /// Обработка команды по двойному клику на rowdatagrid
        /// </summary>
        public void DataGridDoubleClick()
        {
        }

        /// <summary>
        /// Клавиша была нажата
        /// </summary>
        public void KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Все машины выделены/не выделены по галке, обработка
        /// </summary>
        public bool CheckAll
        {
            get { return this._checkAll; }

            set
            {
                // Every row's flag is overwritten first, then DataCollection is announced as
                // changed so bindings reread the rows.
                foreach (CarView item in this.DataCollection)
                {
                    item.IsChecked = value;
                }

                this.OnPropertyChanged(() => this.DataCollection);


                if (value == true && this._isForMortgage == true)
                {
					using (UnitOfWork unitOfWork = new UnitOfWork(false))
					{
						string cars = string.Empty;
                        string constraints = string.Empty;

						foreach (CarView item in DataCollection)
						{
							// A null IsInMortgage or IsInConstraint flag counts as not set.
							if (item.IsInMortgage == true)
							{
								cars += "\n" + item.CarNameAndMark + ", ";
							}

							if (item.IsInConstraint == true)
							{
								constraints += "\n" + item.CarNameAndMark + ", ";
							}
						}

						// Each name is appended as a line break, the name and a comma with a
						// space. For cars A and B that ends in "B, ", and removing the last two
						// characters drops the trailing separator.
						if (cars != "")
						{
							cars = cars.Remove(cars.Length - 2, 2);
							_view.ShowMessage("На данные машины: " + cars + " уже есть зарегистрированный залог.",
											 MessageBoxButton.OK,
											 MessageBoxImage.Warning);
						}

						if (constraints != "")
						{
							constraints = constraints.Remove(constraints.Length - 2, 2);
							_view.ShowMessage("На данные машины: " + constraints + " есть наложенное ограничение (ограничения).",
											 MessageBoxButton.OK,
											 MessageBoxImage.Warning);
						}
					}
				}

				// The field is stored only after the warnings, and the warnings do not undo the
				// checks, so mortgaged or constrained rows stay checked.
				this._checkAll = value;
                this.OnPropertyChanged(() => this.CheckAll);
            }
        }

        public void SelectCar(bool select)
        {
            // Returns when there is no collection or the current row is not a CarView, and also
            // when select is false.
            if (this.DataCollection?.CurrentItem is CarView == false)
            {
                return;
            }

            if (!select)
            {
                return;
            }

            using (var unitOfWork = new UnitOfWork(false))
            {
                var DAO = new MortgageOperationDAO(unitOfWork);

                // Only warns about an existing mortgage; the row's IsChecked state is left
                // unchanged.
                if (((CarView)this.DataCollection?.CurrentItem).IsInMortgage == true)
                {
                    this._view.ShowMessage(
                        "На данную машину " + ((CarView)this.DataCollection.CurrentItem).CarNameAndMark +
                        " уже есть зарегистрированный залог.",
                        MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        public event SimpleEventHandler ToolbarCreated;
        public event SimpleEventHandler CollectionRefreshed;
    }
}
