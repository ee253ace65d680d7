using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.BLL.Registration.Checkup
{
    /// <summary>
    /// The checkup statements of one registered machine through Word (the blank and the filled
    /// statement of a physical or juridical person), printed by the checkup print module.
    /// </summary>
    public static class PrintCheckupOrDiagnosticCardMainBlockWordMangerBLL
    {
        /// <summary>The empty statement blank of the template.</summary>
        public static void PrintDeclarationInspectionCheckupPersonOneCarEmpty(string templatePath)
        {
            UI.NSI.Print.Checkup.PrintDeclarationInspectionCheckupPersonOneCarEmpty(templatePath);
        }

        /// <summary>The checkup statement of a physical person for the machine.</summary>
        public static void PrintDeclarationInspectionCheckupPhysicalPersonOneCar(CarView carView, Person person, ICollection<OwnershipDocument> ownershipDocuments,
            List<PaymentDocument> payments, string actSerieNumber, List<IdentityDocumentType> identityDocumentTypes,
            Inspectorate inspectorate, Inspector inspector, bool removeCommas)
        {
            UI.NSI.Print.Checkup.PrintDeclarationInspectionCheckupPhysicalPersonOneCar(carView, person, ownershipDocuments, payments, actSerieNumber,
                identityDocumentTypes, inspectorate, inspector, removeCommas);
        }

        /// <summary>The checkup statement of a juridical person for the machine.</summary>
        public static void PrintDeclarationInspectionCheckupJuridicalPersonOneCar(CarView carView, Person person, ICollection<OwnershipDocument> ownershipDocuments,
            List<PaymentDocument> payments, string actSerieNumber, List<IdentityDocumentType> identityDocumentTypes,
            Inspectorate inspectorate, Inspector inspector)
        {
            UI.NSI.Print.Checkup.PrintDeclarationInspectionCheckupJuridicalPersonOneCar(carView, person, ownershipDocuments, payments, actSerieNumber,
                identityDocumentTypes, inspectorate, inspector);
        }
    }
}
