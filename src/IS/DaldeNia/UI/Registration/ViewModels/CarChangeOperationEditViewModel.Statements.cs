/*
 * Holds the change operation's two statement-printing commands. Each returns early when IsValidate
 * fails. Each picks the inspectorate's accusative print name, falling back to the short print name
 * when that name is blank. Each then hands Model, CarAsView and the parent operation to
 * RegistrationBlankWordManager, along with the client options.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarChangeOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {
        /// <summary>
        /// Prints the juridical owner's statement (YaNAO form) of the change of the registration
        /// data: the earlier passport, certificate and plate come from the parent operation.
        /// </summary>
        private void PrintRegStatementJurYanao()
        {
            if (!IsValidate())
                return;
            // Maps aggregate type ids to names, looking each id up once. Documents with no type,
            // or with an id that GetById does not find, add no entry.
            var aggregateTypeDict = new Dictionary<long, string>();
            foreach (var aggregateDocument in Model.AggregateDocument)
            {
                if (aggregateDocument.AggregateType_Id != null && !aggregateTypeDict.ContainsKey(aggregateDocument.AggregateType_Id.Value))
                {
                    var aggregateType = GetDAO<AggregateTypeDAO>().GetById(aggregateDocument.AggregateType_Id.Value);
                    if (aggregateType != null)
                        aggregateTypeDict.Add(aggregateDocument.AggregateType_Id.Value, aggregateType.Name);
                }
            }
            // Passes the parent operation's earlier plate from Client.GetPreGrz, with null turned
            // into an empty string.
            RegistrationBlankWordManager.PrintRegStatementJurYanao(
                Model,
                CarAsView,
                false,
                aggregateTypeDict,
                string.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName)
                        ? Current.Inspectorate.ShortPrintName
                        : Current.Inspectorate.AccusativePrintName,
                Client.GetPreGrz(Parent) ?? string.Empty,
                ClientOptionManager.RemoveCommas,
                ClientOptionManager.TemplatesType,
                Parent);
        }

        /// <summary>
        /// Prints the statement (fourth form) of the change of the registration data, with the
        /// parent operation's data as the earlier ones.
        /// </summary>
        public void PrintRegStatementFourth()
        {
            if (!IsValidate())
                return;
            // Unlike the YaNAO statement, this one gets no aggregate names and no plate. It gets
            // the inspector's initials instead, and fixed false and empty-string arguments.
            RegistrationBlankWordManager.PrintStatementFourth(
                Model,
                CarAsView,
                Parent,
                string.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName)
                        ? Current.Inspectorate.ShortPrintName
                        : Current.Inspectorate.AccusativePrintName,
                Current.Inspector.InitialsName,
                false,
                string.Empty,
                string.Empty,
                ClientOptionManager.TemplatesType);
        }
    }
}
