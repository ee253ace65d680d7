using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Combo box editor whose drop-down offers the values entered before under its
    /// AutoCompleteTypeCode (the view models store them with AutoCompleteDAO.AddValue on saving).
    /// </summary>
    public class AutoCompleteEdit : DataComboBoxEdit
    {
        private bool _loaded;

        /// <summary>Code of the list of values offered (an AutoCompleteTypeConsts value).</summary>
        public string AutoCompleteTypeCode { get; set; }

        /// <summary>The values are read once, when the editor is first shown.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (_loaded || string.IsNullOrEmpty(AutoCompleteTypeCode)) return;
            _loaded = true;
            using (var unitOfWork = new UnitOfWork())
            {
                foreach (var value in new AutoCompleteDAO(unitOfWork).GetValues(AutoCompleteTypeCode))
                    if (!Properties.Items.Contains(value))
                        Properties.Items.Add(value);
            }
        }
    }
}
