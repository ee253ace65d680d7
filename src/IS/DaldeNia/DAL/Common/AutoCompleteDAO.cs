using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Common
{
    public class AutoCompleteDAO : AbstractDAO<AutoComplete>
    {
        public AutoCompleteDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// Adds a value to the auto-complete list of the type (AutoCompleteTypeConsts), shared or
        /// the inspector's, unless it is empty or there already. It is saved with the unit of work,
        /// or at once on its own when saveNow is set (so it is kept even if the rest is not saved).
        /// </summary>
        public void AddValue(long? inspectorId, string value, string autoCompleteTypeCode, bool saveNow = false)
        {
            if (string.IsNullOrWhiteSpace(value))
                return;
            value = value.Trim();
            if (saveNow)
            {
                using (var context = new UnitOfWork(false))
                {
                    new AutoCompleteDAO(context).AddValue(inspectorId, value, autoCompleteTypeCode);
                    context.SaveChanges();
                }
                return;
            }
            if (!Set.Local.Any(x => x.AutoCompleteTypeCode == autoCompleteTypeCode && x.Inspector_Id == inspectorId && x.Value == value)
                && !Set.Any(x => x.AutoCompleteTypeCode == autoCompleteTypeCode && x.Inspector_Id == inspectorId && x.Value == value))
                Add(new AutoComplete { AutoCompleteTypeCode = autoCompleteTypeCode, Inspector_Id = inspectorId, Value = value });
        }

        /// <summary>The values offered for the type: the shared ones and the current inspector's.</summary>
        public List<string> GetValues(string autoCompleteTypeCode)
        {
            var inspectorId = Current.Inspector_Id;
            return Set.Where(x => x.AutoCompleteTypeCode == autoCompleteTypeCode && (x.Inspector_Id == null || x.Inspector_Id == inspectorId))
                .Select(x => x.Value).Distinct().OrderBy(x => x).ToList();
        }
    }
}
