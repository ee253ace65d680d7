using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A right of an inspector on a table: IN (insert), UP (update) or DL (delete).
    /// </summary>
    public class UserRight : DomainObject
    {
        public long Inspector_Id { get; set; }
        public string TableName { get; set; }
        public string Right { get; set; }
    }
}
