/*
 * Prints a deregistration statement for the car operation being edited, choosing the physical or
 * juridical form by the type of Model.Person and passing the operation, car view, owner record,
 * documents, inspectorate name and client print options to RegistrationBlankWordManager.
 */
using System;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarRegistrationOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {
        /// <summary>
        /// Nothing is printed unless IsValidate succeeds.
        /// </summary>
        private void PrintDeregStatementYanao()
        {
            // Person_Id must have a value here, because reading Value on an empty nullable throws
            // InvalidOperationException.
            var person = GetDAO<PersonDAO>().GetById(Model.Person_Id.Value);
            var countries = GetDAO<CountryDAO>().GetAll();
            var aggregateTypes = GetDAO<AggregateTypeDAO>().GetAll();

            // Any owner that is not a PhysicalPerson, including a null Person, goes to the
            // juridical branch.
            if (Model.Person is PhysicalPerson)
            {
                if (IsValidate())
                {
                    // The inspectorate name falls back to ShortPrintName when AccusativePrintName
                    // is null, empty or whitespace.
                    RegistrationBlankWordManager.PrintDeregistrationStatementPhysicalYanao(Model, CarAsView,
                        GetDAO<PhysicalPersonDAO>().GetById(Model.Person_Id.Value),
                        Model.AggregateDocument, Model.SubmittedDocument,
                        String.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName) ? Current.Inspectorate.ShortPrintName : Current.Inspectorate.AccusativePrintName,
                        ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType);
                }
            }
            else
            {
                if (IsValidate())
                {
                    // The owner is loaded through JuridicalPersonDAO by the same Person_Id.
                    RegistrationBlankWordManager.PrintDeregistrationStatementJuridicalYanao(Model, CarAsView,
                        GetDAO<JuridicalPersonDAO>().GetById(Model.Person_Id.Value),
                        Model.AggregateDocument, Model.SubmittedDocument,
                        String.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName) ? Current.Inspectorate.ShortPrintName : Current.Inspectorate.AccusativePrintName,
                        ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType);
                }
            }
        }
    }
}
