/*
 * Wraps a CarView as a selectable list entry. With the callback constructor, each write to
 * IsSelected is passed to that callback; the other constructor only stores the starting state.
 */
namespace IS.DaldeNia.UI.Registration {
    using IS.DaldeNia.Core.Data;

    public class CarListBoxItem {
        private readonly bool _withDelegat;
        private readonly Select _selectThisItem;
        private bool _isSelect;

        public CarListBoxItem(CarView car, Select select) {
            _withDelegat = true;
            _selectThisItem = select;
            Car = car;
        }

        public CarListBoxItem(CarView car, bool isSelected) {
            Car = car;
            IsSelected = isSelected;
        }

        public CarView Car { get; set; }

        public bool IsSelected {
            get { return _isSelect; }

            set {
                _isSelect = value;

                // Only the callback constructor sets this flag, so items from the other
                // constructor, which have no callback, skip the call.
                if (_withDelegat) {
                    _selectThisItem.Invoke(_isSelect);
                }
            }
        }

        public delegate void Select(bool isSelect);
    }
}
