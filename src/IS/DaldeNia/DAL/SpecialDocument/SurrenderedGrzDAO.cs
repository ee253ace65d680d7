using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.SpecialDocument
{
    public class SurrenderedGrzDAO : AbstractDAO<SurrenderedGrz>
    {
        public SurrenderedGrzDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The surrendered plate of the series and number, null if it is not in the register.</summary>
        public SurrenderedGrz GetBySerieNumber(string serie, int number)
        {
            return Set.FirstOrDefault(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Grz && x.Serie == serie && x.Number == number);
        }

        /// <summary>Adds the blank to the register (in the unit of work) unless a blank of its type, series and number is there.</summary>
        public void AddWithCheck(SurrenderedGrz surrenderedGrz)
        {
            long? typeId = surrenderedGrz.SpecialDocumentType_Id;
            string serie = surrenderedGrz.Serie;
            int? number = surrenderedGrz.Number;
            if (!Set.Any(x => x.SpecialDocumentType_Id == typeId && x.Serie == serie && x.Number == number))
                Add(surrenderedGrz);
        }

        /// <summary>Takes the record out of the register (in the unit of work).</summary>
        public void Delete(long id)
        {
            DeleteFromLocal(GetById(id));
        }

        /// <summary>
        /// The blanks that the operation surrendered: with writtenOffOnly those already written off
        /// (State "Списан"), which keep the operation from being deleted.
        /// </summary>
        public List<SurrenderedGrz> RetrieveDocumentsByOperation(long operationId, bool writtenOffOnly)
        {
            return Set.Where(x => x.Operation_Id == operationId && (!writtenOffOnly || x.State == "Списан")).ToList();
        }
    }
}
