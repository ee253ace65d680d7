namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A row sent to the tax service that came back with an error in its protocol: the sent row
    /// (Id = Operation.Id, see <see cref="CarImnsView"/>) and the export record holding the error.
    /// </summary>
    public class CarImnsViewError : CarImnsView
    {
        public long ImnsExport_Id { get; set; }
    }
}
