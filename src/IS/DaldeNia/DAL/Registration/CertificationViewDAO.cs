using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>The rows of the equipment certification register.</summary>
    public class CertificationViewDAO : AbstractDAO<CertificationView>
    {
        public CertificationViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>A register row is not stored: the record is the Certification behind it (CertificationDAO).</summary>
        public override void Add(CertificationView item)
        {
        }

        /// <summary>The certifications of the inspectorate (of all for null).</summary>
        public List<CertificationView> GetRegisterCertification(Inspectorate inspectorate)
        {
            return GetRegisterCertificationByDate(inspectorate, null, null);
        }

        /// <summary>
        /// The certifications of the inspectorate (of all for null) made from the start of
        /// startDate to the end of endDate (a null bound is open).
        /// </summary>
        public List<CertificationView> GetRegisterCertificationByDate(Inspectorate inspectorate, DateTime? startDate, DateTime? endDate)
        {
            long? inspectorateId = inspectorate == null ? (long?)null : inspectorate.Id;
            DateTime? start = startDate.HasValue ? startDate.Value.Date : (DateTime?)null;
            DateTime? end = endDate.HasValue ? endDate.Value.Date.AddDays(1) : (DateTime?)null;
            return Set.AsNoTracking()
                .Where(x => (inspectorateId == null || x.Inspectorate_Id == inspectorateId)
                    && (start == null || x.CreationDate >= start) && (end == null || x.CreationDate < end))
                .OrderBy(x => x.CreationDate).ThenBy(x => x.Id)
                .ToList();
        }
    }
}
