using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
	/// <summary>
	/// item-элемент списка для фильтрации временных регистраций
	/// </summary>
	public class CarListBoxItemTemp
	{
		/// <summary>
		/// С делегатом ?
		/// </summary>
		private readonly bool _withDelegat;
		/// <summary>
		/// Делегат по отмеченному / снятому флагу
		/// </summary>
		private readonly Select _selectThisItem;
		/// <summary>
		/// Флаг отметки
		/// </summary>
		private bool _isSelect;

		/// <summary>
		/// With this constructor every change of IsSelected is reported through the select
		/// delegate.
		/// </summary>
		public CarListBoxItemTemp(TempRegistrationView car, Select select)
		{
			_withDelegat = true;
			_selectThisItem = select;
			Car = car;
		}

		public CarListBoxItemTemp(TempRegistrationView car, bool isSelected)
		{
			// This constructor leaves _withDelegat false, so setting IsSelected here and later
			// never invokes a delegate.
			Car = car;
			IsSelected = isSelected;
		}

		public delegate void Select(bool isSelect);

		public TempRegistrationView Car { get; set; }

		public bool IsSelected
		{
			set
			{
				_isSelect = value;
				// The delegate runs on every assignment, even when the value does not change.
				if (_withDelegat) _selectThisItem(_isSelect);
			}
			get { return _isSelect; }
		}
	}
}
