using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// The signed-in inspector, the inspectorate and the rights, read from the database at start.
    /// </summary>
    public static class Current
    {
        public static Inspector Inspector { get; private set; }

        public static long Inspector_Id
        {
            get { return Inspector.Id; }
        }

        public static Inspectorate Inspectorate
        {
            get { return Inspector.Inspectorate; }
        }

        public static long Inspectorate_Id
        {
            get { return Inspector.Inspectorate_Id; }
        }

        /// <summary>The code of the current inspectorate (0 when it has none).</summary>
        public static int InspectorateCode
        {
            get { return Inspectorate.Code ?? 0; }
        }

        /// <summary>Whether the current inspectorate is the region's main one (code 0), which makes no checkups.</summary>
        public static bool IsMain
        {
            get { return Inspectorate.Code == 0; }
        }

        public static byte RegionCode
        {
            get { return Inspectorate.RegionCode; }
        }

        /// <summary>The region of the current inspectorate (the region whose Code is RegionCode).</summary>
        public static Region Region { get; private set; }

        public static IList<UserRight> UserRights { get; private set; }

        /// <summary>The date and time of now, as the server (here: this machine) has them.</summary>
        public static System.DateTime ServerDateTime
        {
            get { return System.DateTime.Now; }
        }

        /// <summary>The person whose card is open (the owner's cars set it when they are shown); null before.</summary>
        public static PersonView SelectedPersonInPersonDataForm { get; set; }

        public static bool UserHasRights(string tableName, string right)
        {
            return UserRights.Any(x => x.TableName == tableName && x.Right == right);
        }

        /// <summary>Makes the inspector of the given id the current user.</summary>
        public static void SignIn(UnitOfWorkBase context, long inspectorId)
        {
            var inspector = context.DbSet<Inspector>().Include("Inspectorate").Single(x => x.Id == inspectorId);
            UserRights = context.DbSet<UserRight>().Where(x => x.Inspector_Id == inspectorId).ToList();
            Inspector = inspector;
            int regionCode = inspector.Inspectorate.RegionCode;
            Region = context.DbSet<Region>().FirstOrDefault(x => x.Code == regionCode);
        }
    }
}
