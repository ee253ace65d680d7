/*
 * An edit view for a mortgage operation that gives the cars the user selected and an
 * EPGUMortgageStatement form.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface IMortgageOperation : IEditView
    {
        List<CarView>SelectedCars { get; }

        IExecutableForm<EPGUMortgageStatement> EPGUMortgageStatementEditForm { get; }
    }
}
