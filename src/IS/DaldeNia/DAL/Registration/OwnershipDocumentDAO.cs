/*
 * Returns a car's ownership documents with the main one first.
 */
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class OwnershipDocumentDAO : AbstractDAO<OwnershipDocument>
    {
        public OwnershipDocumentDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The car's ownership documents, the main one first.</summary>
        public List<OwnershipDocument> Get(long carId)
        {
            // Sorting the boolean IsMain in descending order puts true first. The remaining
            // documents, and any further main ones, follow in Id order.
            return Set.Where(x => x.Car_Id == carId).OrderByDescending(x => x.IsMain).ThenBy(x => x.Id).ToList();
        }
    }
}
