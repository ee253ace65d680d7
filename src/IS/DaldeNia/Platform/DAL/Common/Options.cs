using System.Drawing;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>The region options that the operations read by name.</summary>
    public static class Options
    {
        /// <summary>Number of the region option CheckRegistrationOrChange.</summary>
        private const long CheckRegistrationOrChangeOption = 293;

        /// <summary>Number of the region option CheckTransit.</summary>
        private const long CheckTransitOption = 294;

        /// <summary>Number of the region option CentralizedMarkReference.</summary>
        private const long CentralizedMarkReferenceOption = 295;

        /// <summary>
        /// A number found stolen or under a constraint at registration or change is cleared from
        /// the operation (region option 293 is "1"); otherwise the finding is only shown.
        /// </summary>
        public static bool CheckRegistrationOrChange
        {
            get { return IsOn(CheckRegistrationOrChangeOption); }
        }

        /// <summary>
        /// A number or PSM found stolen (or a PSM blank found wrong) at a transit plate issue is
        /// cleared from the issue (region option 294 is "1"); otherwise the finding is only shown.
        /// </summary>
        public static bool CheckTransit
        {
            get { return IsOn(CheckTransitOption); }
        }

        /// <summary>
        /// The makes are kept in one reference book for the region, by the office of code 0
        /// (region option 295 is "1"), not by each inspectorate.
        /// </summary>
        public static bool CentralizedMarkReference
        {
            get { return IsOn(CentralizedMarkReferenceOption); }
        }

        private static bool IsOn(long option)
        {
            using (var context = new UnitOfWork(false))
                return new RegionOptionDAO(context).Get(option)?.ValueData == "1";
        }

        /// <summary>Number of the region option CheckTempRegistration.</summary>
        private const long CheckTempRegistrationOption = 296;

        /// <summary>
        /// A number found registered or stolen at temporary registration is cleared from the
        /// operation (region option 296 is "1"); otherwise the finding is only shown.
        /// </summary>
        public static bool CheckTempRegistration
        {
            get
            {
                using (var context = new UnitOfWork(false))
                    return new RegionOptionDAO(context).Get(CheckTempRegistrationOption)?.ValueData == "1";
            }
        }
    

        /// <summary>The row colour of a car without a valid checkup (the owner's cars, the legend).</summary>
        public static System.Drawing.Color HasNoCheckupColor
        {
            get { return System.Drawing.Color.DarkGray; }
        }

        /// <summary>The row colour of a pledged car.</summary>
        public static System.Drawing.Color MortgageColor
        {
            get { return System.Drawing.Color.LightSkyBlue; }
        }

        /// <summary>The row colour of a leased car.</summary>
        public static System.Drawing.Color LeasingColor
        {
            get { return System.Drawing.Color.LightGray; }
        }

        /// <summary>The row colour of a car under a constraint.</summary>
        public static System.Drawing.Color ConstraintColor
        {
            get { return System.Drawing.Color.LightGreen; }
        }

        /// <summary>The row colour of a stolen car.</summary>
        public static System.Drawing.Color StealingColor
        {
            get { return System.Drawing.Color.LightCoral; }
        }

        /// <summary>The row colour of a car whose plate has been seized (surrendered).</summary>
        public static System.Drawing.Color IsGetByGRZColor
        {
            get { return System.Drawing.Color.Khaki; }
        }
    }
}
