using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>An owner's cars, found by the owner's number.</summary>
    public partial class CarViewDAO
    {
        /// <summary>
        /// The cars of the owner with that number, by id, not kept in the unit of work (the lists
        /// mark rows on them): the current registrations, or with archive also the ended ones;
        /// only the owner of that inspectorate when it is given (owner numbers are kept per
        /// inspectorate); at most count rows (all for -1).
        /// </summary>
        public List<CarView> Get(long? personNumber, bool archive, long? inspectorateId, int count = -1)
        {
            var query = Set.AsNoTracking().Where(x => x.PersonNumber == personNumber);
            if (!archive)
                query = query.Where(x => x.IsArchive != true);
            if (inspectorateId.HasValue)
                query = query.Where(x => _context.DbSet<Person>().Any(p => p.Id == x.Person_Id && p.Inspectorate_Id == inspectorateId));
            query = query.OrderBy(x => x.Id);
            return (count < 0 ? query : query.Take(count)).ToList();
        }

        /// <summary>
        /// The owner's cars on the register in the period: registered on or before
        /// <paramref name="dateTo"/> (when given) and not deregistered before
        /// <paramref name="dateFrom"/> (when given); deregistered ones only with
        /// <paramref name="withArchive"/> or the period; <paramref name="inspectorate"/>, when
        /// given, keeps the cars registered by the inspectorate of that name.
        /// </summary>
        public List<CarView> GetByPersonNumber(string inspectorate, long personNumber, DateTime? dateTo, bool withArchive, DateTime? dateFrom)
        {
            var query = Set.AsNoTracking().Where(x => x.PersonNumber == personNumber);
            if (!withArchive && dateFrom == null)
                query = query.Where(x => x.IsArchive != true);
            if (dateTo.HasValue)
                query = query.Where(x => x.RegistrationDate == null || x.RegistrationDate <= dateTo);
            if (dateFrom.HasValue)
                query = query.Where(x => x.DeregistrationDate == null || x.DeregistrationDate >= dateFrom);
            if (inspectorate != null)
                query = query.Where(x => x.Inspectorate == inspectorate);
            return query.OrderBy(x => x.Id).ToList();
        }
    }
}
