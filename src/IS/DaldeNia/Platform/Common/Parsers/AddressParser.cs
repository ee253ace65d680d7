using System.Linq;

namespace IS.DaldeNia.Platform.Common.Parsers
{
    /// <summary>The parts of an address or a birth place as AddressParser reads them from a text.</summary>
    public class AddressParts
    {
        public string Region { get; set; }

        public string RegionDistrict { get; set; }

        public string City { get; set; }

        public string Village { get; set; }

        public string Street { get; set; }

        public string House { get; set; }

        public string Building { get; set; }

        public string Room { get; set; }
    }

    /// <summary>
    /// Reads addresses kept as text. A KLADR line has twelve comma-separated slots: country, zip
    /// code, region, region district, city, city district, settlement, village, street, house,
    /// building, apartment.
    /// </summary>
    public static class AddressParser
    {
        /// <summary>The parts of a KLADR line (trimmed, empty slots empty); for any other text or null, all parts null.</summary>
        public static AddressParts Address(string address)
        {
            var slots = (address ?? string.Empty).Split(',').Select(x => x.Trim()).ToArray();
            if (slots.Length != 12)
                return new AddressParts();
            return new AddressParts
            {
                Region = slots[2],
                RegionDistrict = slots[3],
                City = slots[4],
                Village = slots[7],
                Street = slots[8],
                House = slots[9],
                Building = slots[10],
                Room = slots[11]
            };
        }

        /// <summary>
        /// The parts of a birth place: a KLADR line as Address reads it; other text as comma-separated
        /// parts "region, district, ..., city", the first part the region, the last the city and those
        /// between the district (one part is the city alone). Null gives all parts null.
        /// </summary>
        public static AddressParts BirthPlace(string birthPlace)
        {
            if (string.IsNullOrWhiteSpace(birthPlace) || birthPlace.Split(',').Length == 12)
                return Address(birthPlace);
            var parts = birthPlace.Split(',').Select(x => x.Trim()).ToArray();
            return new AddressParts
            {
                Region = parts.Length > 1 ? parts[0] : null,
                RegionDistrict = parts.Length > 2 ? string.Join(", ", parts.Skip(1).Take(parts.Length - 2)) : null,
                City = parts[parts.Length - 1]
            };
        }
    }
}
