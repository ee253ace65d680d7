using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class SetOfParametersDAO : AbstractDAO<SetOfParameters>
    {
        public SetOfParametersDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        public bool CheckExists(string name, string note)
        {
            return Set.Any(x => x.Name == name && x.Note == note);
        }

        /// <summary>The sets of the current inspectorate and those of the zero (head) inspectorate.</summary>
        public List<SetOfParameters> GetCurrentInspectorateAnd0()
        {
            var inspectorateId = Current.Inspectorate_Id;
            return Set.Where(x => x.Inspectorate_Id == inspectorateId || x.Inspectorate.Code == 0).ToList();
        }
    }
}
