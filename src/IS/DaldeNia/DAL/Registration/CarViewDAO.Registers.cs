using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Registration
{
    public partial class CarViewDAO
    {
        /// <summary>
        /// The cars on the register whose plate is seized, registered by the inspectorate (by any
        /// for null).
        /// </summary>
        public List<CarView> GetByGRZ(Inspectorate inspectorate)
        {
            var code = inspectorate == null || inspectorate.Code == null ? null : inspectorate.Code.Value.ToString();
            return Set.AsNoTracking()
                .Where(x => x.IsActive == true && x.IsGetByGRZ && (code == null || x.InspectorateCode == code))
                .OrderBy(x => x.Id)
                .ToList();
        }

        /// <summary>
        /// The vehicle journal: the registrations made from the start of startDate to the end of
        /// endDate (a null bound is open) and, with showChanges, the registrations changed in that
        /// time (with onlyGrzChange only the changes that issued a plate). For an inspectorate (all
        /// for null) the rows of the owners it keeps; with registeredUniversal the registrations it
        /// made; with operationInspectorate the rows whose operation (the registration, or the
        /// change for a changed row) it made.
        /// </summary>
        public List<CarView> GetForJournal(Inspectorate inspectorate, DateTime? startDate, DateTime? endDate,
            bool showChanges, bool onlyGrzChange, bool registeredUniversal, bool operationInspectorate)
        {
            DateTime? start = startDate.HasValue ? startDate.Value.Date : (DateTime?)null;
            DateTime? end = endDate.HasValue ? endDate.Value.Date.AddDays(1) : (DateTime?)null;
            Func<DateTime?, bool> within = d => d != null && (start == null || d >= start) && (end == null || d < end);

            var rows = Set.AsNoTracking()
                .Where(x => (start == null || x.RegistrationDate >= start || (showChanges && x.ChangeDate >= start))
                    && (end == null || x.RegistrationDate < end || (showChanges && x.ChangeDate < end)))
                .ToList()
                .Where(x => within(x.RegistrationDate)
                    || (showChanges && within(x.ChangeDate) && (!onlyGrzChange || within(x.GrzIssueDate))))
                .ToList();
            if (inspectorate == null)
                return rows;

            var code = inspectorate.Code == null ? null : inspectorate.Code.Value.ToString();
            if (registeredUniversal)
                return rows.Where(x => x.InspectorateCode == code).ToList();
            if (operationInspectorate)
            {
                var carIds = rows.Where(x => !within(x.RegistrationDate)).Select(x => x.Car_Id).ToList();
                var changes = _context.DbSet<CarOperation>().Where(x => carIds.Contains(x.Car_Id))
                    .Select(x => new { x.Id, x.Car_Id, x.Inspectorate_Id }).ToList();
                return rows.Where(x => within(x.RegistrationDate)
                    ? x.InspectorateCode == code
                    : changes.Where(c => c.Car_Id == x.Car_Id && c.Id >= x.Id).OrderByDescending(c => c.Id)
                        .Select(c => c.Inspectorate_Id).FirstOrDefault() == inspectorate.Id).ToList();
            }
            var personIds = rows.Where(x => x.Person_Id != null).Select(x => x.Person_Id.Value).Distinct().ToList();
            var owners = _context.DbSet<Person>().Where(p => personIds.Contains(p.Id) && p.Inspectorate_Id == inspectorate.Id)
                .Select(p => p.Id).ToList();
            return rows.Where(x => x.Person_Id != null && owners.Contains(x.Person_Id.Value)).ToList();
        }
    }
}
