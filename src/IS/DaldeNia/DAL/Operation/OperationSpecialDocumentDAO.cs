using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Operation
{
    /// <summary>The blanks issued by the operations (which blank, of which type, for which operation).</summary>
    public class OperationSpecialDocumentDAO : AbstractDAO<OperationSpecialDocument>
    {
        public OperationSpecialDocumentDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
