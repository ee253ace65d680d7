using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>The check-up and coupon register: the check-ups of an inspectorate for a period.</summary>
    public class CheckupOperationRegisterViewDAO : AbstractDAO<CheckupOperationView>
    {
        public CheckupOperationRegisterViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The check-ups made by the inspectorate (all of them for null) from startDate to the end
        /// of endDate (either open): with isAll those of temporarily registered cars and of other
        /// inspectorates' cars too, else those of registered cars only.
        /// </summary>
        public List<CheckupOperationView> Get(Inspectorate inspectorate, DateTime? startDate, DateTime? endDate, bool isAll)
        {
            long? inspectorateId = inspectorate == null ? (long?)null : inspectorate.Id;
            DateTime? start = startDate.HasValue ? startDate.Value.Date : (DateTime?)null;
            DateTime? end = endDate.HasValue ? endDate.Value.Date.AddDays(1) : (DateTime?)null;
            return Set.AsNoTracking().Where(x => (inspectorateId == null || x.Inspectorate_Id == inspectorateId)
                    && (start == null || x.OperationDate >= start)
                    && (end == null || x.OperationDate < end)
                    && (isAll || !x.IsTempRegistration))
                .OrderBy(x => x.OperationDate).ThenBy(x => x.Id).ToList();
        }

        /// <summary>
        /// Deletes the check-up of the row (of a registered or of a temporarily registered car) as
        /// any operation is deleted: with its fees and their payments (the payment documents stay),
        /// the blanks it issued (back to stock) and its surrendered-blank records, and commits. Another
        /// inspectorate's check-up goes with its record, as the person's list of them deletes it.
        /// </summary>
        public void DeleteAndCommitByType(CheckupOperationView item)
        {
            if (item.IsCheckupForOtherInsp)
                new TempRegistrationOperationDAO(_context).DeleteAndCommitForOtherInsp(item.TempRegistration_Id.Value);
            else
                new CarOperationDAO(_context).DeleteOperationAndCommit(item.Id);
        }
    

        /// <summary>
        /// The check-ups (with their coupons) of the owner of the number made by the inspectorate
        /// (any for null) from startDate to the end of endDate (either open), in date order.
        /// </summary>
        public List<CheckupOperationView> GetAllSpecialDocumentByPersonNumber(Inspectorate inspectorate, long personNumber, DateTime? startDate, DateTime? endDate)
        {
            var persons = _context.DbSet<Person>();
            var personIds = persons.Where(p => p.Number == personNumber).Select(p => p.Id).ToList();
            return Get(inspectorate, startDate, endDate, true).Where(x => x.Person_Id != null && personIds.Contains(x.Person_Id.Value)).ToList();
        }
}
}
