using System.Linq;
using DevExpress.XtraReports.Parameters;

namespace IS.DaldeNia.UI.Common.Helpers
{
    /// <summary>
    /// Access to the parameters of a report.
    /// </summary>
    public static class ParameterHelper
    {
        /// <summary>
        /// The parameter of the given name; null when the report has none of that name.
        /// </summary>
        public static Parameter GetByName(ParameterCollection parameters, string name)
        {
            return parameters.FirstOrDefault(p => p.Name == name);
        }
    }
}
