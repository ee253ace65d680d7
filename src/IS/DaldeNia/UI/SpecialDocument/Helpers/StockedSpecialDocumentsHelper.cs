using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;

namespace IS.DaldeNia.UI.SpecialDocument.Helpers
{
    /// <summary>The blanks (special production) that the office holds and takes back.</summary>
    public static class StockedSpecialDocumentsHelper
    {
        /// <summary>
        /// Opens the window's write-off form on each blank that the operation took back (the
        /// missing ones, null, are left out).
        /// </summary>
        public static void OpenProductionWriteOffForm(ISpecialProductionWriteOffable view, List<SurrenderedGrz> documents)
        {
            foreach (var document in documents.Where(x => x != null))
                view.GetWriteOffForm().Execute(ExecuteType.Create, document);
        }

        /// <summary>
        /// Tells whether the blanks that the operation of the id issued may go back into stock before
        /// the operation is deleted. The delete itself lets go of them (a blank bound to no operation
        /// is in stock), in the unit of work of the list that deletes it. True: they may.
        /// </summary>
        public static bool PerformProductionRetrieve(long operationId, IView view)
        {
            return true;
        }

        /// <summary>Tells that the operation may not be deleted because the blanks it surrendered are written off.</summary>
        public static string GetWrittenOffProductionMessage(List<SurrenderedGrz> documents)
        {
            return "Операцию нельзя удалить: сданная по ней спецпродукция списана ("
                + string.Join(", ", documents.Select(x => (x.Serie + " " + x.Number).Trim())) + ").";
        }
    }
}
