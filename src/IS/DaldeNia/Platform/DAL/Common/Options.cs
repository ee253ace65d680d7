using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>The region options that the operations read by name.</summary>
    public static class Options
    {
        /// <summary>Number of the region option CheckRegistrationOrChange.</summary>
        private const long CheckRegistrationOrChangeOption = 293;

        /// <summary>
        /// A number found stolen or under a constraint at registration or change is cleared from
        /// the operation (region option 293 is "1"); otherwise the finding is only shown.
        /// </summary>
        public static bool CheckRegistrationOrChange
        {
            get
            {
                using (var context = new UnitOfWork(false))
                    return new RegionOptionDAO(context).Get(CheckRegistrationOrChangeOption)?.ValueData == "1";
            }
        }

        /// <summary>Number of the region option CheckTempRegistration.</summary>
        private const long CheckTempRegistrationOption = 294;

        /// <summary>
        /// A number found registered or stolen at temporary registration is cleared from the
        /// operation (region option 294 is "1"); otherwise the finding is only shown.
        /// </summary>
        public static bool CheckTempRegistration
        {
            get
            {
                using (var context = new UnitOfWork(false))
                    return new RegionOptionDAO(context).Get(CheckTempRegistrationOption)?.ValueData == "1";
            }
        }
    }
}
