using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>
    /// The registrations of the export for the military enlistment office (CarRectalView), chosen
    /// by office, the date of the last operation, the owner's kind and the kinds of machines left out.
    /// </summary>
    public class CarRectalViewDAO : AbstractDAO<CarRectalView>
    {
        /// <summary>Left out with type 1: machines of no use to the enlistment office.</summary>
        private static readonly string[] ExcludedByType1 = { "комбайн", "квадроцикл", "мотовездеход", "снегоболотоход", "самодельн", "проч" };

        /// <summary>Left out with type 2 whatever their power.</summary>
        private static readonly string[] ExcludedByType2 = { "комбайн", "косилк" };

        public CarRectalViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The registrations made by the office (all offices when null) whose last operation falls
        /// in the period (whole days; an open end is not bounded), of physical ("ФЛ") or juridical
        /// ("ЮЛ") owners or of all ("Все" or null). registeredOnly leaves out the deregistered cars,
        /// stolenOnly keeps only the cars on the wanted list. type: 0 all machines; 1 without
        /// combines, quad bikes, all-terrain and swamp vehicles, home-made and other machines; 2
        /// without combines, mowers, wheeled tractors under 50 hp and tracked tractors under 100 hp;
        /// 10 without both.
        /// </summary>
        public List<CarRectalView> Get(long? inspectorate_Id, DateTime? beginDate, DateTime? endDate, string personType,
            bool registeredOnly, bool stolenOnly, int type)
        {
            var query = from v in _context.DbSet<CarRectalView>().AsNoTracking()
                        join o in _context.DbSet<Platform.Core.Data.Operation>() on v.Id equals o.Id
                        select new { v, o.Inspectorate_Id, o.Person_Id };
            if (inspectorate_Id != null)
                query = query.Where(x => x.Inspectorate_Id == inspectorate_Id);
            if (beginDate != null)
            {
                var begin = beginDate.Value.Date;
                query = query.Where(x => x.v.OperationDate >= begin);
            }
            if (endDate != null)
            {
                var end = endDate.Value.Date.AddDays(1);
                query = query.Where(x => x.v.OperationDate < end);
            }
            var physical = _context.DbSet<PhysicalPerson>().Select(x => x.Id);
            if (personType == "ФЛ")
                query = query.Where(x => physical.Contains(x.Person_Id.Value));
            else if (personType == "ЮЛ")
                query = query.Where(x => !physical.Contains(x.Person_Id.Value));
            if (registeredOnly)
                query = query.Where(x => x.v.DeregistrationDate == null);
            if (stolenOnly)
                query = query.Where(x => x.v.StealingDate != null && x.v.ReturnDate == null);

            var rows = query.Select(x => x.v).ToList();
            if (type == 1 || type == 10)
                rows = rows.Where(x => !HasAny(x.CarName, ExcludedByType1)).ToList();
            if (type == 2 || type == 10)
                rows = rows.Where(x => !HasAny(x.CarName, ExcludedByType2) && !IsLowPowerTractor(x)).ToList();
            return rows.OrderBy(x => x.RegistrationDate).ThenBy(x => x.Id).ToList();
        }

        private static bool HasAny(string name, string[] words)
        {
            var text = (name ?? string.Empty).ToLowerInvariant();
            return words.Any(text.Contains);
        }

        /// <summary>A wheeled tractor under 50 hp or a tracked tractor under 100 hp.</summary>
        private static bool IsLowPowerTractor(CarRectalView row)
        {
            var text = (row.CarName ?? string.Empty).ToLowerInvariant();
            var power = row.EnginePowerLS ?? 0;
            if (text.Contains("трактор") && text.Contains("колесн"))
                return power < 50;
            if (text.Contains("трактор") && text.Contains("гусенич"))
                return power < 100;
            return false;
        }
    }
}
