// Stand-in for DevExpress.XtraReports.Parameters.Parameter and ParameterCollection (DevExpress XtraReports,
// not served here): a named report parameter whose Value is printed in place of its {Name} marks.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class ParameterCollection : Collection<Parameter>
    {
    }
}
