/*
 * Equipment certification dialog that fills its editors by hand from the view model's
 * CertificationModel rather than through data binding. CreateEditViewModel first builds the view
 * model, loads the equipment type list and copies each field into its editor. It then shows the
 * owner and applies the read-only flag to every editor. Only after that does it subscribe handlers
 * that write each editor's value back into the model. The owner is chosen by running the view
 * model's SelectPersonCommand from the owner editor's button, then redisplayed with ShowPerson.
 */
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.WinForms.EquipmentCertification
{
    /// <summary>
    /// The equipment certification dialog: the owner (picked from the person list), the equipment,
    /// its type, power and factory (inventory) number.
    /// </summary>
    public partial class CertificationEditWinForm : AbstractEditWinForm<CertificationView>, ICertificationView
    {
        /// <summary>
        /// Kept in a field because the button handler and ShowPerson use it after
        /// CreateEditViewModel returns.
        /// </summary>
        private CertificationEditViewModel _viewModel;

        public CertificationEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the view model on the certification and shows its values.</summary>
        protected override IAbstractEditViewModel<CertificationView> CreateEditViewModel(ExecuteType executeType, CertificationView item, object[] properties)
        {
            _viewModel = new CertificationEditViewModel(executeType, item, this);
            var model = _viewModel.CertificationModel;
            // The list is set before EditValue so the stored id can be matched on Id and shown by
            // Name.
            cbEquipmentType.Properties.DataSource = _viewModel.EquipmentType;
            cbEquipmentType.EditValue = model.EquipmentType_Id;
            edNameEquipment.EditValue = model.NameEquipment;
            edEnginePowerKW.EditValue = model.EnginePowerKW;
            edFactoryInventoryNumber.EditValue = model.FactoryInventoryNumber;
            ShowPerson();

            var readOnly = _viewModel.IsReadOnly;
            edPerson.Properties.ReadOnly = readOnly;
            edNameEquipment.Properties.ReadOnly = readOnly;
            cbEquipmentType.Properties.ReadOnly = readOnly;
            edEnginePowerKW.Properties.ReadOnly = readOnly;
            edFactoryInventoryNumber.Properties.ReadOnly = readOnly;

            // Subscribing after the initial values are assigned keeps that loading from writing
            // back into the model.
            edNameEquipment.EditValueChanged += (s, e) => model.NameEquipment = edNameEquipment.EditValue as string;
            // A cleared lookup, or any value that is not a long, stores null.
            cbEquipmentType.EditValueChanged += (s, e) => model.EquipmentType_Id = cbEquipmentType.EditValue as long?;
            edEnginePowerKW.EditValueChanged += (s, e) => model.EnginePowerKW = ToDecimal(edEnginePowerKW.EditValue);
            edFactoryInventoryNumber.EditValueChanged += (s, e) => model.FactoryInventoryNumber = edFactoryInventoryNumber.EditValue as string;
            edPerson.ButtonClick += (s, e) =>
            {
                if (edPerson.Properties.ReadOnly) return;
                _viewModel.SelectPersonCommand.Execute(null);
                // The owner editor is not bound to the model, so its text is refreshed after the
                // command runs.
                ShowPerson();
            };
            editFormButtonsControl1.ViewModel = _viewModel;
            return _viewModel;
        }

        /// <summary>The person list, opened to pick the owner.</summary>
        public IExecutableDataForm<PersonView> SelectPersonDataForm
        {
            // Each read returns a new PersonDataWinForm instance.
            get { return new PersonDataWinForm(); }
        }

        private void ShowPerson()
        {
            var person = _viewModel.CertificationModel.Person;
            // A physical person shows surname, first name and middle name joined by spaces. With
            // surname "A", first name "B" and a null middle name, Join gives "A B " and Trim gives
            // "A B". Any other person shows Name, and no person clears the editor.
            var physical = person as PhysicalPerson;
            edPerson.EditValue = physical != null
                ? string.Join(" ", new[] { physical.Surname, physical.Firstname, physical.Middlename }).Trim()
                : person == null ? null : person.Name;
        }

        private static decimal? ToDecimal(object value)
        {
            // Null and DBNull become null, and a decimal passes through unchanged. Anything else
            // is turned into text and parsed with the current culture. Text that does not parse,
            // such as "abc", gives null instead of throwing.
            if (value == null || value is DBNull) return null;
            if (value is decimal) return (decimal)value;
            decimal result;
            return decimal.TryParse(Convert.ToString(value), out result) ? result : (decimal?)null;
        }
    }
}
