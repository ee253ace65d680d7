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
    /// The operations to send to the tax service (rows of CarImnsView) and those that its protocol
    /// returned with an error (rows of CarImnsViewError). The rows are read anew on each call (not
    /// kept in the unit of work): the list shows marks that change with each export.
    /// </summary>
    public class CarImnsViewDAO : AbstractDAO<CarImnsView>
    {
        public CarImnsViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The operations of the period (operation date from beginDate to the end of endDate's day)
        /// made by the inspectorate given (any when null), of individuals (isPhysical true),
        /// organisations (false) or both (null). isPowerNotEmpty keeps the cars whose engine power
        /// is entered; isOnlyChangedPower keeps the changes that changed the engine power;
        /// cityDistrict (when given) keeps the owners of that municipal district; isOnlyRegistered
        /// keeps the cars not deregistered; without isAllOperation a change is kept only when it
        /// changed what the tax service gets (owner, plate or engine power); without withStealing
        /// the operations of stolen cars are left out; operationIds (when given) keeps those
        /// operations only. (A change is the operation of a car after its earlier registration
        /// data; other operations are kept as they are.)
        /// </summary>
        public List<CarImnsView> Get(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate, bool? isPhysical,
                                     bool isPowerNotEmpty, bool isOnlyChangedPower, string cityDistrict, bool isOnlyRegistered,
                                     bool isAllOperation, bool withStealing, IEnumerable<long> operationIds)
        {
            var rows = Filter(Set.AsNoTracking(), inspectorate_Id, beginDate, endDate, withStealing);
            if (isPhysical.HasValue)
                rows = rows.Where(x => x.IsPhysical == isPhysical.Value);
            if (isPowerNotEmpty)
                rows = rows.Where(x => (x.EnginePowerKW ?? 0) > 0 || (x.EnginePowerLS ?? 0) > 0);
            if (!string.IsNullOrWhiteSpace(cityDistrict))
                rows = rows.Where(x => x.CityDistrict == cityDistrict);
            if (isOnlyRegistered)
                rows = rows.Where(x => x.DeregistrationDateText == null);
            if (operationIds != null)
            {
                var ids = operationIds.ToList();
                rows = rows.Where(x => ids.Contains(x.Id));
            }
            var list = rows.ToList();

            if (isOnlyChangedPower || !isAllOperation)
            {
                var changes = ChangedData(list.Where(x => x.OperationType_Id != 8 && x.OperationType_Id != 14).Select(x => x.Id).ToList());
                list = list.Where(x =>
                {
                    if (x.OperationType_Id == 8 || x.OperationType_Id == 14)
                        return !isOnlyChangedPower;
                    Changed changed;
                    if (!changes.TryGetValue(x.Id, out changed))
                        return !isOnlyChangedPower;
                    return isOnlyChangedPower ? changed.Power : (isAllOperation || changed.Owner || changed.Grz || changed.Power);
                }).ToList();
            }
            return list;
        }

        /// <summary>
        /// The operations whose last sending came back with an error from the tax service's
        /// protocol: of the inspectorate given (any when null), with operation dates in the period,
        /// those of stolen cars only with withStealing, those of the documents given (all when
        /// null), the corrected errors only with withCorrected.
        /// </summary>
        public List<CarImnsViewError> GetCarViewImnsError(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate,
                                                         bool withStealing, List<string> documentIds, bool withCorrected)
        {
            var rows = Filter(_context.DbSet<CarImnsViewError>().AsNoTracking(), inspectorate_Id, beginDate, endDate, withStealing);
            if (documentIds != null)
                rows = rows.Where(x => documentIds.Contains(x.Document_Id));
            if (!withCorrected)
                rows = rows.Where(x => x.IsErrorCorrected != true);
            return rows.OrderBy(x => x.OperationDate).ThenBy(x => x.Id).ToList();
        }

        /// <summary>The operations with an error of the period, see the overload with the documents.</summary>
        public List<CarImnsViewError> GetCarViewImnsError(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate,
                                                         bool withStealing, bool withCorrected)
        {
            return GetCarViewImnsError(inspectorate_Id, beginDate, endDate, withStealing, null, withCorrected);
        }

        private IQueryable<TRow> Filter<TRow>(IQueryable<TRow> rows, long? inspectorate_Id, DateTime? beginDate, DateTime? endDate, bool withStealing)
            where TRow : CarImnsView
        {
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
            if (!withStealing)
                rows = rows.Where(x => !x.OperationIsStealing);
            return rows;
        }

        /// <summary>What a change operation changed against the car's operation before it.</summary>
        private class Changed
        {
            public bool Owner;
            public bool Grz;
            public bool Power;
        }

        private Dictionary<long, Changed> ChangedData(List<long> changeIds)
        {
            var result = new Dictionary<long, Changed>();
            if (changeIds.Count == 0)
                return result;
            var carIds = _context.DbSet<CarOperation>().Where(x => changeIds.Contains(x.Id)).Select(x => x.Car_Id).Distinct();
            var operations = _context.DbSet<CarOperation>().AsNoTracking().Where(x => carIds.Contains(x.Car_Id))
                .Select(x => new { x.Id, x.Car_Id, x.Person_Id, x.GrzSerie, x.GrzNumber, x.GrzCode, x.EnginePowerKW, x.EnginePowerLS })
                .OrderBy(x => x.Id).ToList();
            foreach (var car in operations.GroupBy(x => x.Car_Id))
            {
                var ops = car.ToList();
                for (int i = 1; i < ops.Count; i++)
                {
                    var op = ops[i];
                    var before = ops[i - 1];
                    if (changeIds.Contains(op.Id))
                    {
                        result[op.Id] = new Changed
                        {
                            Owner = op.Person_Id != before.Person_Id,
                            Grz = op.GrzSerie != before.GrzSerie || op.GrzNumber != before.GrzNumber || op.GrzCode != before.GrzCode,
                            Power = op.EnginePowerKW != before.EnginePowerKW || op.EnginePowerLS != before.EnginePowerLS,
                        };
                    }
                }
            }
            return result;
        }
    }
}
