using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.DAL.Registration
{
    public partial class CheckupTempRegistrationCarOperationDAO
    {
        /// <summary>The check-ups of the temporary registration, the latest first.</summary>
        public List<CheckupTempRegistrationCarOperation> Get(long tempRegistrationOperationId)
        {
            return Last(tempRegistrationOperationId).ToList();
        }

        /// <summary>The last check-up of the temporary registration, null when there is none.</summary>
        public CheckupTempRegistrationCarOperation GetLast(long tempRegistrationOperationId)
        {
            return Last(tempRegistrationOperationId).FirstOrDefault();
        }
    }
}
