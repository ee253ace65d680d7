namespace IS.DaldeNia.Core.Data
{
    /// <summary>A tax office (IMNS) the data is sent to, as kept in the client options.</summary>
    public class Imns
    {
        public string ImnsName { get; set; }

        /// <summary>Code of the tax office, padded to three digits when printed.</summary>
        public string ImnsCode { get; set; }

        /// <summary>Code of the tax office subdivision (up to seven characters).</summary>
        public string ImnsSubdivisionCode { get; set; }
    }
}
