/*
 * Lists AggregateDocumentType records and overrides the base data view model's add, edit and
 * delete actions. Add and Edit open the view's edit form and, when it reports a saved item, reload
 * Client and refresh the collection by that item. Delete commits the removal directly and shows
 * any exception's message to the user instead of rethrowing it.
 */
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using System.Windows;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
	/// <summary>
	/// Представление AggregateDocumentType данных
	/// </summary>
	public class AggregateDocumentTypeDataViewModel : AbstractDataViewModel<AggregateDocumentType, AggregateDocumentTypeDAO, IDataView<AggregateDocumentType>>
	{
		public AggregateDocumentTypeDataViewModel(DataFormExecuteType executeType, IDataView<AggregateDocumentType> view)
			: base(executeType, view)
		{
		}

		/// <summary>
		/// Добавить.
		/// </summary>
		protected override void Add()
		{
			
				// Create starts from a null item. The callback reloads Client before refreshing,
				// so the refreshed list includes the newly stored record.
				_view.EditForm.Execute(ExecuteType.Create, null, item =>
															{
																Client.Load();
																RefreshCollectionById(item);
															}, EditFormProperties);

		}

		/// <summary>
		/// Внести изменения.
		/// </summary>
		protected override void Edit()
		{	
			// Only the Id of the selected row is passed, so the form works from that key rather
			// than from the listed instance. SelectedItem must be non-null here or reading Id
			// throws.
			_view.EditForm.Execute(ExecuteType.Update, new AggregateDocumentType() { Id = SelectedItem.Id }, item =>
			{
				Client.Load();
				RefreshCollectionById(item);
			});
		}

		protected override void Delete()
		{
			try
			{
				// If DeleteAndCommit throws, the reload and refresh are skipped and the list stays
				// as it was.
				Client.DeleteAndCommit(SelectedItem);
				Client.Load();
				RefreshCollection();
			}
			catch (Exception ex)
			{
				_view.ShowMessage(ex.Message, MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}
		}
	}
}
