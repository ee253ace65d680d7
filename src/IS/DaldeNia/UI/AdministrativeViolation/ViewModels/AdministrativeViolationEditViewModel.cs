using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.AdministrativeViolation.ViewModel;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.AdministrativeViolation.ViewModels
{
    /// <summary>
    /// A protocol of an administrative violation. The operation windows open it with no item (in
    /// Add or Edit mode) to make out a new protocol to the person they hand over, as the kind of
    /// offender handed with it (ViolationAgent), drawn up by the current office.
    /// </summary>
    public class AdministrativeViolationEditViewModel : AbstractEditViewModel<Core.Data.AdministrativeViolation, AdministrativeViolationDAO, IEditView>
    {
        public AdministrativeViolationEditViewModel(ExecuteType executeType, Core.Data.AdministrativeViolation item, PersonView person, long? violationAgent, IEditView view)
            : base(executeType, item, view)
        {
            if (person != null)
            {
                Model.Person_Id = person.Id;
                Model.ViolationAgent = violationAgent;
                Model.ProtocolDate = DateTime.Today;
                Model.Inspectorate_Id = Platform.DAL.Common.Current.Inspectorate_Id;
            }
            PersonName = person != null ? person.Name
                : Model.Person_Id.HasValue ? GetDAO<PersonViewDAO>().GetById(Model.Person_Id.Value)?.Name : null;
        }

        /// <summary>The offender's name.</summary>
        public string PersonName { get; private set; }

        /// <summary>The kind of offender in words.</summary>
        public string ViolationAgentName
        {
            get
            {
                switch (Model.ViolationAgent)
                {
                    case (long)ViolationAgent.PhisLabel: return "Физическое лицо";
                    case (long)ViolationAgent.JuridLabel: return "Юридическое лицо";
                    case (long)ViolationAgent.OfficialLabel: return "Должностное лицо";
                    default: return null;
                }
            }
        }

        /// <summary>Opened with no item, the window makes out a new protocol.</summary>
        protected override void ReloadAndFill(Core.Data.AdministrativeViolation item)
        {
            if (item != null)
            {
                base.ReloadAndFill(item);
                return;
            }
            Model = new Core.Data.AdministrativeViolation();
            Client.Add(Model);
        }
    }
}
