using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A postal address split into its parts. The text form used by the program is the KLADR line of
    /// twelve comma-separated slots: country, zip code, region, region district, city, city
    /// district, settlement, village, street, house, building, apartment (empty slots stay empty).
    /// </summary>
    public class Address : DomainObject
    {
        public string ZipCode { get; set; }

        public long? Region_Id { get; set; }

        public virtual Region Region { get; set; }

        public string RegionDistrict { get; set; }

        public string City { get; set; }

        public string CityDistrict { get; set; }

        public string Village { get; set; }

        public string Street { get; set; }

        public string HouseNumber { get; set; }

        public string Building { get; set; }

        public string ApartmentNumber { get; set; }

        /// <summary>The filled parts from the zip code to the apartment, joined with ", ".</summary>
        [NotMapped]
        public string FullAddress
        {
            get { return Join(ZipCode, Region?.Name, RegionDistrict, City, CityDistrict, Village, Street, HouseNumber, Building, ApartmentNumber); }
        }

        /// <summary>The same as FullAddress without the zip code.</summary>
        [NotMapped]
        public string FullAddressNotIndex
        {
            get { return Join(Region?.Name, RegionDistrict, City, CityDistrict, Village, Street, HouseNumber, Building, ApartmentNumber); }
        }

        /// <summary>
        /// Reads a KLADR address line (twelve comma-separated slots, see the class summary) into a
        /// new, unsaved Address; the region slot is not resolved. Throws FormatException for a line
        /// of another shape.
        /// </summary>
        public static Address ParseAddressString(string address)
        {
            if (address == null)
            {
                throw new ArgumentNullException(nameof(address));
            }
            var parts = address.Split(',').Select(x => x.Trim()).Select(x => x.Length == 0 ? null : x).ToArray();
            if (parts.Length != 12)
            {
                throw new FormatException("Адрес должен состоять из 12 частей, разделенных запятыми: " + address);
            }
            return new Address
            {
                ZipCode = parts[1],
                RegionDistrict = parts[3],
                City = parts[4],
                CityDistrict = parts[5],
                Village = parts[7],
                Street = parts[8],
                HouseNumber = parts[9],
                Building = parts[10],
                ApartmentNumber = parts[11]
            };
        }

        private static string Join(params string[] parts)
        {
            return string.Join(", ", parts.Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim()));
        }
    }
}
