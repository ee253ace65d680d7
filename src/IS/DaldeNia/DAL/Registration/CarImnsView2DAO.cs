using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>
    /// The operations of the exchange file with the traffic police (rows of CarImnsView2), read
    /// anew on each call.
    /// </summary>
    public class CarImnsView2DAO : AbstractDAO<CarImnsView2>
    {
        public CarImnsView2DAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The operations of the period (operation date from beginDate to the end of endDate's day)
        /// made by the inspectorate given (any when null), of individuals (isPhysical true),
        /// organisations (false) or both (null); isPowerNotEmpty keeps the cars whose engine power
        /// is entered, cityDistrict (when given) the owners of that municipal district,
        /// isOnlyRegistered the cars not deregistered.
        /// </summary>
        public List<CarImnsView2> Get(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate, bool? isPhysical,
                                      bool isPowerNotEmpty, string cityDistrict, bool isOnlyRegistered)
        {
            IQueryable<CarImnsView2> rows = Set.AsNoTracking();
            if (inspectorate_Id.HasValue)
            {
                var operations = _context.DbSet<IS.DaldeNia.Platform.Core.Data.Operation>().Where(x => x.Inspectorate_Id == inspectorate_Id).Select(x => x.Id);
                rows = rows.Where(x => operations.Contains(x.Id));
            }
            if (beginDate.HasValue)
            {
                var begin = beginDate.Value.Date;
                rows = rows.Where(x => x.OperationDate >= begin);
            }
            if (endDate.HasValue)
            {
                var end = endDate.Value.Date.AddDays(1);
                rows = rows.Where(x => x.OperationDate < end);
            }
            if (isPhysical.HasValue)
            {
                var physical = isPhysical.Value;
                rows = rows.Where(x => (x.PersonType == 1) == physical);
            }
            if (isPowerNotEmpty)
                rows = rows.Where(x => (x.EnginePowerKW ?? 0) > 0 || (x.EnginePowerLS ?? 0) > 0);
            if (!string.IsNullOrWhiteSpace(cityDistrict) || isOnlyRegistered)
            {
                var imns = _context.DbSet<CarImnsView>().Where(x => (string.IsNullOrEmpty(cityDistrict) || x.CityDistrict == cityDistrict)
                                                                    && (!isOnlyRegistered || x.DeregistrationDateText == null))
                                                        .Select(x => x.Id);
                rows = rows.Where(x => imns.Contains(x.Id));
            }
            return rows.OrderBy(x => x.OperationDate).ThenBy(x => x.Id).ToList();
        }
    }
}
