/*
 * Edit model for a single OwnershipDocumentType that replaces the passed item with the record
 * fetched by its Id from the data context.
 */
using System;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Platform.Core.Data.Enum;
using System.Diagnostics;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public class OwnershipDocumentTypeEditViewModel : AbstractEditViewModel<OwnershipDocumentType, OwnershipDocumentTypeDAO, IEditView>
    {
        public OwnershipDocumentTypeEditViewModel(ExecuteType executeType, OwnershipDocumentType item, IEditView view)
            : base(executeType, item, view)
        { }

        protected override void ReloadAndFill(OwnershipDocumentType item)
        {
            // The assert checks only that item is not null; Single throws if no row, or more than
            // one row, matches the Id.
            Trace.Assert(item != null, "На сервере не найдена запрошенная запись.");
            Model = _context.DbSet<OwnershipDocumentType>()
                .Where(x => x.Id == item.Id)
                .Single();
        }
    }
}
