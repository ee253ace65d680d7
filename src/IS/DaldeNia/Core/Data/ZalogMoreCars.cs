using System.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Typed data set of the mortgage certificate for a group of machines: its table ReportTable
    /// holds one row per machine printed on a page of the certificate (not stored).
    /// </summary>
    public class ZalogMoreCars : DataSet
    {
        public ZalogMoreCars()
        {
            DataSetName = "ZalogMoreCars";
            Tables.Add(new ReportTableDataTable());
        }

        /// <summary>
        /// The machines of one page: row number, name and mark, plate, work, engine and
        /// transmission numbers, axle numbers, registration certificate, passport and the transfer
        /// text.
        /// </summary>
        public class ReportTableDataTable : DataTable
        {
            public ReportTableDataTable()
                : base("ReportTable")
            {
                Columns.Add("Number", typeof(string));
                Columns.Add("CarNameAndMark", typeof(string));
                Columns.Add("Grz", typeof(string));
                Columns.Add("WorkNumber", typeof(string));
                Columns.Add("EngineNumber", typeof(string));
                Columns.Add("TransmissionNumber", typeof(string));
                Columns.Add("AxleNumbers", typeof(string));
                Columns.Add("Svr", typeof(string));
                Columns.Add("Psm", typeof(string));
                Columns.Add("TransmittedText", typeof(string));
            }

            /// <summary>Adds a filled row, the values in the order of the columns.</summary>
            public DataRow AddReportTableRow(string number, string carNameAndMark, string grz, string workNumber,
                string engineNumber, string transmissionNumber, string axleNumbers, string svr, string psm,
                string transmittedText)
            {
                return Rows.Add(number, carNameAndMark, grz, workNumber, engineNumber, transmissionNumber,
                    axleNumbers, svr, psm, transmittedText);
            }
        }
    }
}
