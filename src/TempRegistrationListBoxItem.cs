using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Registration
{
    /// <summary>
    /// Класс описывающий элемент элемент выбора
    /// </summary>
    public class TempRegistrationListBoxItem
    {
        #region Конструкторы
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="tempRegistration">Временной регистрации</param>
        /// <param name="select">Делегат, вызывающий при выборе</param>
        public TempRegistrationListBoxItem(TempRegistrationView tempRegistration, Select select)
        {
            // With this constructor every later assignment to IsSelected calls the select
            // delegate, so a null delegate here makes the first such assignment throw.
            _withDelegat = true;
            _selectThisItem = select;
            TempRegistration = tempRegistration;
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="tempRegistration">Временная регистрация</param>
        public TempRegistrationListBoxItem(TempRegistrationView tempRegistration, bool isSelected)
        {
            // Without a delegate, IsSelected only stores the value and notifies no one.
            TempRegistration = tempRegistration;
            // Goes through the property setter, but _withDelegat is still false at this point, so
            // no delegate runs during construction.
            IsSelected = isSelected;
        }
        #endregion

        #region Поля
        /// <summary>
        /// Использовать ли делегат
        /// </summary>
        private readonly bool _withDelegat;

        /// <summary>
        /// Делегат, вызывающий при выборе
        /// </summary>
        private readonly Select _selectThisItem;

        /// <summary>
        /// Выбран ли
        /// </summary>
        private bool _isSelect;
        #endregion

        #region Свойства
        /// <summary>
        /// Представление временной регистрации
        /// </summary>
        public TempRegistrationView TempRegistration { get; set; }

        /// <summary>
        /// Выбран ли
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelect; }
            set
            {
                _isSelect = value;
                // The delegate runs on every assignment, even when the value is unchanged, and it
                // receives the value just stored.
                if (_withDelegat)
                {
                    _selectThisItem(_isSelect);
                }
            }
        }
        #endregion

        #region Внутренние типы
        /// <summary>
        /// Делегат, вызывающий при выборе
        /// </summary>
        public delegate void Select(bool isSelect);
        #endregion
    }
}
