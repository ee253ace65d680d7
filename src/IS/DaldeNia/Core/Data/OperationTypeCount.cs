namespace IS.DaldeNia.Core.Data
{
    /// <summary>The number of operations of one type an office made, filled by the query in memory (not stored).</summary>
    public class OperationTypeCount
    {
        public long? Inspectorate_Id { get; set; }
        public long? OperationType_Id { get; set; }
        public int Count { get; set; }
    }
}
