namespace IS.DaldeNia.UI.Common.Helpers
{
    /// <summary>Values of the built-in reports.</summary>
    public static class ReportManager
    {
        /// <summary>A value of a report: the report's parameter name and the text it shows.</summary>
        public class ReportRow
        {
            public ReportRow(string name, string value)
            {
                Name = name;
                Value = value;
            }

            public string Name { get; private set; }

            public string Value { get; private set; }
        }
    }
}
