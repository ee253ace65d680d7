using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.Helpers;

namespace IS.DaldeNia.UI.NSI.Print
{
    /// <summary>The check-up declarations filled from the owner's data.</summary>
    public static class Checkup
    {
        private const string GroupTemplate = @"Бланки\Заявление на проведение ТО на группу машин.dot";

        /// <summary>
        /// The declaration of a check-up of a group of temporarily registered machines checked by
        /// another inspectorate: the owner, the inspectorate and, one a line, each machine with its
        /// certificate and act (checkupIds and documentIds by the machines' order) and the payment
        /// documents. The identity document kinds name the owner's document; removeCommas drops the
        /// commas of the address.
        /// </summary>
        public static void PrintDeclarationInspectionCheckupPersonGroupCarOther(List<TempRegistrationView> items, List<string> checkupIds, Person person,
            List<Platform.Core.Data.PaymentDocument> payments, List<string> documentIds, List<IdentityDocumentType> identityDocumentTypes,
            Inspectorate inspectorate, Inspector inspector, bool removeCommas)
        {
            object app = null;
            var doc = WordHelper.GetDoc(GroupTemplate, ref app);
            if (doc == null)
                return;
            string address = person?.FullAddress ?? string.Empty;
            if (removeCommas)
                address = address.Replace(",", string.Empty);
            doc.SetTemplate(app, "NameRegion", inspectorate?.LongPrintName);
            doc.SetTemplate(app, "Name1", person?.Fullname);
            doc.SetTemplate(app, "Name2", address);
            doc.SetTemplate(app, "Name3", string.Join("; ", items.Select((x, i) => string.Format("{0} {1} {2}, свидетельство {3}, акт {4}",
                x.Mark, x.GRZNumber, x.WorkNumberText, checkupIds.ElementAtOrDefault(i), documentIds.ElementAtOrDefault(i)))));
            doc.SetTemplate(app, "Documents", string.Join("; ", payments.Select(x => string.Format("{0} № {1} от {2:dd.MM.yyyy}", x.TypeStr, x.Number, x.PaymentDate))));
            doc.SetTemplate(app, "Phone", string.Empty);
            doc.SetTemplate(app, "EPGUNUMBER", string.Empty);
            WordHelper.ReleaseWord(app, doc);
        }
    }
}
