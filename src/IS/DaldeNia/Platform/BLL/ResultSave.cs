using System.Collections.Generic;

namespace IS.DaldeNia.Platform.BLL
{
    /// <summary>The result of a business-layer save or delete: whether it was done, and why not.</summary>
    public class ResultSave
    {
        /// <summary>Whether the save or delete was done.</summary>
        public bool IsSaved { get; set; }

        /// <summary>The reasons it was refused (empty when it was done).</summary>
        public List<string> Messages { get; } = new List<string>();
    }
}
