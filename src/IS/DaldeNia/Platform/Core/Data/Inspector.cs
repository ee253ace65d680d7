using System.Linq;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>An inspector of an inspectorate: the program's user.</summary>
    public class Inspector : DomainObject
    {
        public string FullName { get; set; }

        public string Surname { get; set; }

        public string Firstname { get; set; }

        public string Middlename { get; set; }

        /// <summary>Post printed under the inspector's signature.</summary>
        public string Post { get; set; }

        /// <summary>The inspector's part of a check-up act number ("code/number/act").</summary>
        public string NumberForActOfCheckup { get; set; }

        public long Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }

        /// <summary>Surname and initials, e.g. "Иванов И.И."; FullName when the parts are empty.</summary>
        public string InitialsName
        {
            get { return Initials(Surname, Firstname, Middlename) ?? FullName; }
        }

        /// <summary>"Surname F.M." (e.g. "Иванов И.И."); null when the surname is empty.</summary>
        internal static string Initials(string surname, string firstname, string middlename)
        {
            if (string.IsNullOrWhiteSpace(surname))
            {
                return null;
            }
            var initials = string.Concat(new[] { firstname, middlename }
                .Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim()[0] + "."));
            return initials.Length == 0 ? surname.Trim() : surname.Trim() + " " + initials;
        }
    }
}
