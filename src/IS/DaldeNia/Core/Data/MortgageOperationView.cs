using System;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A row of the register of pledges: one pledged car of a pledge operation with the
    /// operation's agreement, parties and certificates and the car's current data (database
    /// view MortgageOperationView; Id is the MortgagedCar's id). The pledge printouts fill one
    /// in code for the operation being edited.
    /// </summary>
    public class MortgageOperationView : DomainObject
    {
        public long Operation_Id { get; set; }

        public long? Inspectorate_Id { get; set; }

        public long? Person_Id { get; set; }

        public DateTime? OperationDate { get; set; }

        public string Note { get; set; }

        /// <summary>The pledgor (owner): name, address and identity document.</summary>
        public string Name { get; set; }

        public string Address { get; set; }

        public string IdentityDocument { get; set; }

        public string DepositorEmpoweredName { get; set; }

        /// <summary>Name of the type of the pledgor's representative's identity document.</summary>
        public string DepositorEmpoweredIdentityDocumentType { get; set; }

        public string DepositorEmpoweredIdentityDocumentNumber { get; set; }

        public DateTime? DepositorEmpoweredIdentityDocumentIssueDate { get; set; }

        /// <summary>Series and number of the pledgor's certificate.</summary>
        public string DepositorSerieNumber { get; set; }

        public string DepositorSerieCertificate { get; set; }

        public int? DepositorNumberCertificate { get; set; }

        /// <summary>The mortgagee: name and address.</summary>
        public string MortgageeName { get; set; }

        public string MortgageeAddress { get; set; }

        public string MortgageeEmpoweredName { get; set; }

        /// <summary>Name of the type of the mortgagee's representative's identity document.</summary>
        public string MortgageeEmpoweredIdentityDocumentType { get; set; }

        public string MortgageeEmpoweredIdentityDocumentNumber { get; set; }

        public DateTime? MortgageeEmpoweredIdentityDocumentIssueDate { get; set; }

        /// <summary>Series and number of the mortgagee's certificate.</summary>
        public string MortgageeSerieNumber { get; set; }

        public string MortgreeSerieCertificate { get; set; }

        public int? MortgreeNumberCertificate { get; set; }

        public string MortgageContractNumber { get; set; }

        public string MortgageReasonIssue { get; set; }

        public DateTime? AgreementDate { get; set; }

        public DateTime? AgreementEndDate { get; set; }

        public bool CarIsTransmitted { get; set; }

        public string InspectorateName { get; set; }

        public string InspectorName { get; set; }

        /// <summary>The pledged car: name, mark and its current plate, PSM and SVR.</summary>
        public string CarName { get; set; }

        public string Mark { get; set; }

        public string IssuedGrz { get; set; }

        public string IssueGrzSerie { get; set; }

        public int? IssueGrzNumber { get; set; }

        public int? IssueGrzCode { get; set; }

        public string IssuedSvr { get; set; }

        public string IssueSvrSerie { get; set; }

        public int? IssueSvrNumber { get; set; }

        public string CurrentPsm { get; set; }

        public string PSMSerie { get; set; }

        public int? PSMNumber { get; set; }

        public string WorkNumber { get; set; }

        public string EngineNumber { get; set; }

        public string TransmissionNumber { get; set; }

        public string MainAxleNumber { get; set; }

        [NotMapped]
        public string WorkNumberText
        {
            get { return NumberText(WorkNumber); }
        }

        [NotMapped]
        public string EngineNumberText
        {
            get { return NumberText(EngineNumber); }
        }

        [NotMapped]
        public string TransmissionNumberText
        {
            get { return NumberText(TransmissionNumber); }
        }

        [NotMapped]
        public string MainAxleNumberText
        {
            get { return NumberText(MainAxleNumber); }
        }

        /// <summary>The choice of the pledge form: whether the car stays with the pledgor or is handed over.</summary>
        [NotMapped]
        public string CarIsTransmittedText
        {
            get { return CarIsTransmitted ? "Машина передается" : "Машина остается"; }
        }

        private static string NumberText(string number)
        {
            return string.IsNullOrWhiteSpace(number) ? "Номер отсутствует" : number;
        }
    }
}
