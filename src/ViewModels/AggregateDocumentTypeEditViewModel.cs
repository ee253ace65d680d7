/*
 * Edit view model for one AggregateDocumentType. On reload it replaces Model with the record read
 * again from the data context by Id.
 */
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using System.ComponentModel.DataAnnotations;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using System.Windows;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using System.Diagnostics;
using System.Linq;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// A AggregateDocumentType-specific view model.
    /// </summary>
    public class AggregateDocumentTypeEditViewModel : AbstractEditViewModel<AggregateDocumentType, AggregateDocumentTypeDAO, IEditView>
    {
        public AggregateDocumentTypeEditViewModel(ExecuteType executeType, AggregateDocumentType item, IEditView view)
            : base(executeType, item, view)
        {
        }
        protected override void ReloadAndFill(AggregateDocumentType item)
        {
            // The message reports that the requested record was not found on the server.
            Trace.Assert(item != null, "На сервере не найдена запрошенная запись.");
            // Single throws unless exactly one row has this Id, so a record deleted meanwhile
            // surfaces as an exception here.
            Model = _context.DbSet<AggregateDocumentType>().Where(x => x.Id == item.Id).Single();
        }
    }
}
