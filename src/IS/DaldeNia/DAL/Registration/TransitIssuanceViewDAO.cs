using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public partial class TransitIssuanceViewDAO : AbstractDAO<TransitIssuanceView>
    {
        public TransitIssuanceViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The transit plates issued for the work number, the latest first.</summary>
        public List<TransitIssuanceView> GetByWorkNumber(string workNumber)
        {
            return Set.AsNoTracking().Where(x => x.WorkNumber == workNumber).OrderByDescending(x => x.OperationDate).ThenByDescending(x => x.Id).ToList();
        }

        /// <summary>
        /// The transit plate ("0001 АА 31") last issued for the PSM ("АА 000123"), to the owner of
        /// the number, on or after the date and by the inspectorate given (any when null); null if
        /// there is none.
        /// </summary>
        public string GetByPsm(string psm, long? personNumber, DateTime? date, long? inspectorate_Id)
        {
            int space = psm == null ? -1 : psm.LastIndexOf(' ');
            int number;
            if (space < 0 || !int.TryParse(psm.Substring(space + 1), out number))
                return null;
            string serie = psm.Substring(0, space);
            var ids = _context.DbSet<TransitIssuance>()
                .Where(x => x.PsmSerie == serie && x.PsmNumber == number
                            && (personNumber == null || x.Person.Number == personNumber)
                            && (date == null || x.OperationDate >= date)
                            && (inspectorate_Id == null || x.Inspectorate_Id == inspectorate_Id))
                .Select(x => x.Id);
            var view = Set.AsNoTracking().Where(x => ids.Contains(x.Id)).OrderByDescending(x => x.OperationDate).ThenByDescending(x => x.Id).FirstOrDefault();
            return view?.SpecialDocument;
        }
    }
}
