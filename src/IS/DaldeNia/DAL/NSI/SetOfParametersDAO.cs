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

        /// <summary>The set of the name and note, null when there is none.</summary>
        public SetOfParameters GetByNameAndNote(string name, string note)
        {
            return Set.FirstOrDefault(x => x.Name == name && x.Note == note);
        }

        /// <summary>Stores the set as a new one (of its inspectorate).</summary>
        public void SaveConfiguration(SetOfParameters sop)
        {
            Set.Add(Detached(sop));
            _context.SaveChanges();
        }

        /// <summary>
        /// Stores the set in place of the stored one of the same name and note (its parameters,
        /// inspectorate); as a new one when there is none.
        /// </summary>
        public void ReSaveConfiguration(SetOfParameters sop)
        {
            var stored = GetByNameAndNote(sop.Name, sop.Note);
            if (stored == null)
            {
                SaveConfiguration(sop);
                return;
            }
            stored.Parameters = sop.Parameters;
            stored.Inspectorate_Id = sop.Inspectorate != null ? sop.Inspectorate.Id : sop.Inspectorate_Id;
            _context.SaveChanges();
        }

        /// <summary>The set with its inspectorate given by id (the inspectorate read elsewhere is not added anew).</summary>
        private static SetOfParameters Detached(SetOfParameters sop)
        {
            if (sop.Inspectorate != null)
            {
                sop.Inspectorate_Id = sop.Inspectorate.Id;
                sop.Inspectorate = null;
            }
            return sop;
        }

        /// <summary>The sets of the current inspectorate and those of the zero (head) inspectorate.</summary>
        public List<SetOfParameters> GetCurrentInspectorateAnd0()
        {
            var inspectorateId = Current.Inspectorate_Id;
            return Set.Where(x => x.Inspectorate_Id == inspectorateId || x.Inspectorate.Code == 0).ToList();
        }
    }
}
