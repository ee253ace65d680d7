/*
 * Links a certificate to a make-factory pair, keeping both the ids and the navigation objects, and
 * builds a display text from the certificate's number and date.
 */
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A certificate (type approval) of a make made by a factory.</summary>
    public class MarkOriginFactoryCertificate : DomainObject
    {
        public MarkOriginFactoryCertificate()
        {
        }

        public MarkOriginFactoryCertificate(long certificate_Id, long markOriginFactory_Id, MarkOriginFactory markOriginFactory, Certificate certificate)
        {
            Certificate_Id = certificate_Id;
            MarkOriginFactory_Id = markOriginFactory_Id;
            MarkOriginFactory = markOriginFactory;
            Certificate = certificate;
        }

        public long MarkOriginFactory_Id { get; set; }

        public virtual MarkOriginFactory MarkOriginFactory { get; set; }

        public long Certificate_Id { get; set; }

        public virtual Certificate Certificate { get; set; }

        /// <summary>The certificate's number and date, shown in the list of certificates.</summary>
        [NotMapped]
        public string Fullname
        {
            get
            {
                if (Certificate == null)
                    return null;
                // With a date, the text is the number, the word " от ", and the date with
                // two-digit day and month, literal dots and a four-digit year. Without a date,
                // only the number is returned, which may be null.
                return Certificate.IssueDate.HasValue
                    ? Certificate.Number + " от " + Certificate.IssueDate.Value.ToString("dd.MM.yyyy")
                    : Certificate.Number;
            }
        }
    }
}
