using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Operation
{
    public class OperationDAO : AbstractDAO<Platform.Core.Data.Operation>
    {
        public OperationDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>One row per office and operation type with the number of operations of the office (all offices when null) in the period.</summary>
        public List<OperationTypeCount> GetCountOperationOnType(long? inspectorate_Id, DateTime beginDate, DateTime endDate)
        {
            return Set.In(inspectorate_Id, beginDate, endDate).GroupBy(x => new { x.Inspectorate_Id, x.OperationType_Id })
                .Select(g => new OperationTypeCount { Inspectorate_Id = g.Key.Inspectorate_Id, OperationType_Id = g.Key.OperationType_Id, Count = g.Count() })
                .ToList().OrderBy(x => x.Inspectorate_Id).ThenBy(x => x.OperationType_Id).ToList();
        }

        /// <summary>
        /// Whether an operation may be made at the office's own initiative (not only on a statement
        /// from the public services portal). The portal's rule is outside this program: always true.
        /// </summary>
        public bool CanCreateOperation()
        {
            return true;
        }
    }
}
