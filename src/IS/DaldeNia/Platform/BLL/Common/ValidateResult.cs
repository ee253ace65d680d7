using System.Collections.Generic;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.BLL.Common
{
    /// <summary>The result of a business rule check: whether it passed, why not and the records at fault.</summary>
    public class ValidateResult
    {
        public bool IsValidate { get; set; }

        public string Message { get; set; }

        public List<DomainObject> ValidateContext { get; set; } = new List<DomainObject>();
    }
}
