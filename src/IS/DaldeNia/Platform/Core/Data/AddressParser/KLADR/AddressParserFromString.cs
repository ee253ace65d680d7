using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.Platform.Core.Data.AddressParser.KLADR
{
    /// <summary>Reads an address kept as a KLADR line (see Address) and finds its region in a list.</summary>
    public class AddressParserFromString
    {
        private readonly string _address;
        private readonly IEnumerable<Region> _regions;

        public AddressParserFromString(string address, IEnumerable<Region> regions)
        {
            _address = address;
            _regions = regions;
        }

        /// <summary>
        /// A new, unsaved Address from the line, with Region the listed region whose name equals the
        /// region slot (case ignored; none when no name matches). Throws as Address.ParseAddressString
        /// for null or a line of another shape.
        /// </summary>
        public Address GetAddressObject()
        {
            var address = Address.ParseAddressString(_address);
            string regionName = _address.Split(',')[2].Trim();
            address.Region = _regions.FirstOrDefault(x => string.Equals(x.Name, regionName, StringComparison.OrdinalIgnoreCase));
            address.Region_Id = address.Region?.Id;
            return address;
        }
    }
}
