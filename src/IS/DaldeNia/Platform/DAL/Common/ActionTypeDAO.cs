using System.Linq;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    public class ActionTypeDAO : AbstractDAO<ActionType>
    {
        public ActionTypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The action of reissuing a number plate (PlatformActionTypeConsts.ReissueGrz), null if it is not in the database.</summary>
        public static long? GetActionTypeReissueGRZ()
        {
            using (var context = new UnitOfWork(false))
                return context.DbSet<ActionType>().Where(x => x.Id == PlatformActionTypeConsts.ReissueGrz).Select(x => (long?)x.Id).FirstOrDefault();
        }

        /// <summary>
        /// The action charged for issuing the check-up blank of a self-propelled machine: for the
        /// coupon (certificate) that of GetActionTypeId, for the act the issue or extension of the
        /// act, of new machinery where isNewTechnic.
        /// </summary>
        public static long? GetActionTypeForCheckupId(long specialDocumentTypeId, bool isNewTechnic)
        {
            if (specialDocumentTypeId == IS.DaldeNia.Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.Checkup)
                return GetActionTypeId(specialDocumentTypeId);
            return isNewTechnic ? PlatformActionTypeConsts.IssueOrContinueActOfCheckupNewTechnic : PlatformActionTypeConsts.IssueOrContinueActOfCheckup;
        }

        /// <summary>
        /// The action charged for issuing a car's blank of the special document type (a check-up
        /// certificate: PlatformActionTypeConsts.IssueCheckup), null when it has none or it is not
        /// in the database.
        /// </summary>
        public static long? GetActionTypeId(long specialDocumentTypeId)
        {
            if (specialDocumentTypeId != IS.DaldeNia.Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.Checkup)
                return null;
            return Find(PlatformActionTypeConsts.IssueCheckup);
        }

        /// <summary>
        /// The action charged for a trailer's check-up (of new machinery with isNewTechnic), null
        /// when it is not in the database.
        /// </summary>
        public static long? GetActionTypeForTrailerCheckupId(bool isNewTechnic)
        {
            return Find(isNewTechnic ? PlatformActionTypeConsts.IssueCheckupTrailerNewTechnic : PlatformActionTypeConsts.IssueCheckupTrailer);
        }

        private static long? Find(long id)
        {
            using (var context = new UnitOfWork(false))
                return context.DbSet<ActionType>().Where(x => x.Id == id).Select(x => (long?)x.Id).FirstOrDefault();
        }
    }
}
