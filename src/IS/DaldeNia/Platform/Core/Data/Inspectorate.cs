namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>A registration office (inspectorate) of a region, with the data printed on its documents.</summary>
    public class Inspectorate : DomainObject
    {
        public string Name { get; set; }

        /// <summary>Code of the office within the region (0 for the regional head office).</summary>
        public int? Code { get; set; }

        public byte RegionCode { get; set; }

        /// <summary>Number of the supervision department the office belongs to.</summary>
        public int? NumberOfDepartment { get; set; }

        public string ShortPrintName { get; set; }

        public string LongPrintName { get; set; }

        /// <summary>The name in the accusative case ("в ... "), for statements addressed to the office.</summary>
        public string AccusativePrintName { get; set; }

        public string ShortInspectorateName { get; set; }

        public string Address { get; set; }

        public string PhoneNumber { get; set; }

        public string Fax { get; set; }

        public string INN { get; set; }

        public string KPP { get; set; }

        public string OGRN { get; set; }

        /// <summary>Full name of the head: "Surname Firstname Middlename".</summary>
        public string BossName { get; set; }

        public string BossPost { get; set; }

        /// <summary>The head's surname and initials, e.g. "Иванов И.И.", made from BossName.</summary>
        public string InitialBossName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(BossName))
                {
                    return BossName;
                }
                var parts = BossName.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                return Inspector.Initials(parts[0], parts.Length > 1 ? parts[1] : null, parts.Length > 2 ? parts[2] : null);
            }
        }
    }
}
