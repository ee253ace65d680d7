/*
 * Creates checkup operations for a group of selected cars inside one transaction. The edited Model
 * takes the first eligible car, and each further car gets a new operation that copies Model's
 * fields. Before anything is built, the blank numbers that follow the chosen blank are looked up.
 * Cars flagged as not taking a checkup, or with an arrest, are skipped and listed to the user.
 * CurrentSave then stores the extra operations together with Model. On any exception, the added
 * paid actions, document links and extra operations are deleted locally, and the transaction is
 * left uncompleted.
 */
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using System.Linq;
using System.Collections.Generic;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Infrastructure;
using IS.DaldeNia.UI.Registration.Views;
using System.Transactions;
using System.Windows.Data;
namespace IS.DaldeNia.UI.Registration.Forms
{
	public partial class CheckupRegisteredCarOperationOnGroupEditViewModel : AbstractOperationEditViewModel<CheckupRegisteredCarOperation,
		CheckupRegisteredCarOperationDAO, ICheckupOnGroupCarDataView>
    {
        /// <summary>
        /// Runs only when at least one car is counted as selected and a base blank is chosen. Car
        /// number i in the filtered list gets the blank numbered base plus i, and, when laminating
        /// bags are issued, bag i from listLamBag.
        /// </summary>
        public void CreateCheckup()
   		{
   			// Set only by the catch block. When it is set, tran.Complete is skipped, so disposing
   			// the scope rolls back anything written through the transaction.
   			bool isErrored = false;
   			// ReadCommitted is requested explicitly because a TransactionScope created without
   			// options defaults to Serializable.
   			using (var tran = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted }))
   			{
        			if((_countSelected > 0) && (SpecialDocument != null))
          				{
        					// listOnPrint is replaced on every call, so it holds only the
        					// operations built in this run, with Model first.
        					listOnPrint = new List<CheckupRegisteredCarOperation>();
           					var listSpecialDocumentTypes = new List<OperationSpecialDocument>();
                            // A snapshot of Model's paid actions taken before this run. The catch
                            // block removes only the actions added since then.
                            var paidActionsBefore = new List<PaidAction>(Model.PaidAction);
                            try
                            {

                                string strErrors = "";
                                bool noErrors = true;
                                // Starts at 1 because the base blank itself goes to the first car.
                                // Any GetSpecialDocument lookup that throws
                                // NotImplementedException is collected here, so missing numbers
                                // are reported together and no operation is built.
                                for (int i = 1; i < _countSelected; i++)
                                {
                                    try
                                    {
                                        // The number is zero-padded to six digits after the
                                        // series. For example, base number 41 with i = 2 looks up
                                        // "<series> 000043".
                                        GetSpecialDocument(string.Format("{0} {1:000000}", SpecialDocument.SpecialDocumentBlock.Serie, SpecialDocument.Number.Value + i));

                                    }
                                    catch (NotImplementedException ex)
                                    {
                                        noErrors = false;
                                        strErrors += string.Format("\n {0}", ex.Message);
                                    }
                                }
                                // When a number is missing, nothing is built and the transaction
                                // still completes, because isErrored stays false.
                                if (noErrors)
                                {
                                    string strConstraintErrors = "";
                                    List<CarView> cars = new List<CarView>();
                                    // Only selected cars are considered. A car failing either
                                    // check is appended to strConstraintErrors and does not shift
                                    // the blank numbering, since numbering follows the index in
                                    // cars, not in CarListBox.
                                    foreach (var item in CarListBox)
                                    {
                                        if (item.IsSelected)
                                        {
                                            if (item.Car.IsNotCheckUp)
                                            {
                                                strConstraintErrors += item.Car.CarNameAndMark + Environment.NewLine;
                                                continue;
                                                
                                            }

                                            if (new ConstraintCarChecker().HasArrest(item.Car))
                                            {
                                                strConstraintErrors += item.Car.CarNameAndMark + Environment.NewLine;
                                                continue;
                                            }

                                            cars.Add(item.Car);
                                        }
                                    }

                                    // The first eligible car is assigned to the existing Model
                                    // rather than to a new operation. Its checkup blank and
                                    // optional bag link replace any earlier links in a fresh
                                    // collection.
                                    if (cars.Count > 0)
                                    {
                                        Model.CarOperation_Id = cars[0].Id;
                                        AddPaidAction(Model, cars[0]);

                                        PaidActionCollection.Refresh(new List<PaidAction>(Model.PaidAction), null);

                                        // The next checkup date is computed once from Model's
                                        // operation date, and every extra operation copies it.
                                        Model.NextCheckupDate = GetCheckUpEndDate(Model.OperationDate.Value);

                                        var sDoc = new OperationSpecialDocument
                                        {
                                            Operation = Model,
                                            SpecialDocument = SpecialDocument,
                                            SpecialDocumentType_Id = PlatformSpecialDocumentTypeConsts.Checkup
                                        };

                                        Model.OperationSpecialDocument = new System.Collections.ObjectModel.Collection<OperationSpecialDocument>();
                                        Model.OperationSpecialDocument.Add(sDoc);
                                        listSpecialDocumentTypes.Add(sDoc);

                                        // The first laminating bag, listLamBag[0], belongs to
                                        // Model. Extra operation i takes listLamBag[i], so the
                                        // list needs at least as many entries as eligible cars.
                                        if (IsIssueLamBag)
                                        {
                                            var sDoc2 = new OperationSpecialDocument
                                            {
                                                Operation = Model,
                                                SpecialDocument = listLamBag[0],
                                                SpecialDocumentType_Id = PlatformSpecialDocumentTypeConsts.LaminatingBag
                                            };

                                            Model.OperationSpecialDocument.Add(sDoc2);
                                            listSpecialDocumentTypes.Add(sDoc2);
                                        }

                                        listOnPrint.Add(Model);
                                    }

                                    // Starts at 1 because cars[0] is already bound to Model. Each
                                    // new operation comes from the DAO's Create and copies the
                                    // person, inspector, note, marks, statement and discount
                                    // fields from Model.
                                    for (int i = 1; i < cars.Count; i++)
                                    {
                                        CarView car = cars[i];

                                        CheckupRegisteredCarOperation operation = GetDAO<CheckupRegisteredCarOperationDAO>().Create();

                                        operation.OperationType_Id = this.Model.OperationType_Id;
                                        operation.Person_Id = this.Model.Person_Id;
                                        operation.NextCheckupDate = Model.NextCheckupDate;
                                        operation.Note = this.Model.Note;
                                        operation.Inspector_Id = this.Model.Inspector_Id;
                                        operation.CarOperation_Id = car.Id;

                                        operation.SpecialMarks = Model.SpecialMarks;
                                        operation.EPGUStatement_Id = this.Model.EPGUStatement_Id;
                                        operation.PercentDiscountGP = this.Model.PercentDiscountGP;
                                        operation.PercentDiscountSB = this.Model.PercentDiscountSB;

                                        AddPaidAction(operation, car);

                                        PaidActionCollection.Refresh(new List<PaidAction>(Model.PaidAction), null);

                                        operation.OperationDate = OperationDate;
                                        // Every operation built here is marked as passed; no
                                        // per-car result is taken from the form.
                                        operation.CheckupResult_Id = CheckupResultConsts.Passed;

                                        var specDoc = new OperationSpecialDocument();
                                        // Repeats the lookup from the earlier check loop with the
                                        // same base-plus-i number, so it matches the blank
                                        // verified before building began.
                                        specDoc.SpecialDocument =
                                            GetSpecialDocument(string.Format("{0} {1:000000}", SpecialDocument.SpecialDocumentBlock.Serie,
                                                                             SpecialDocument.Number.Value + i));
                                        specDoc.SpecialDocumentType_Id = PlatformSpecialDocumentTypeConsts.Checkup;
                                        specDoc.Operation = operation;
                                        listSpecialDocumentTypes.Add(specDoc);

                                        operation.OperationSpecialDocument = new System.Collections.ObjectModel.Collection<OperationSpecialDocument>();
                                        operation.OperationSpecialDocument.Add(specDoc);

                                        if (IsIssueLamBag)
                                        {
                                            var lamDoc = new OperationSpecialDocument();
                                            lamDoc.Operation = operation;
                                            lamDoc.SpecialDocument = listLamBag[i];
                                            lamDoc.SpecialDocumentType_Id = PlatformSpecialDocumentTypeConsts.
                                                                                        LaminatingBag;
                                            operation.OperationSpecialDocument.Add(lamDoc);
                                            listSpecialDocumentTypes.Add(lamDoc);
                                        }

                                        listOnPrint.Add(operation);
                                        // CheckupRegisteredCarOperationList collects the extra
                                        // operations for CurrentSave and for the rollback in the
                                        // catch block.
                                        CheckupRegisteredCarOperationList.Add(operation);
                                    }

                                    // With no eligible cars nothing is saved, but the constraint
                                    // message below still lists the skipped cars.
                                    if (cars.Count > 0)
                                    {
                                        CurrentSave();
                                    }

                                    if (!string.IsNullOrEmpty(strConstraintErrors))
                                    {
                                        _view.ShowMessage(
                                            "Данная техника не проходит ТО:" + Environment.NewLine + strConstraintErrors,
                                            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                                    }
                                }
                                else
                                {
                                    _view.ShowMessage(strErrors, System.Windows.MessageBoxButton.OK,
                                                      System.Windows.MessageBoxImage.Asterisk);
                                }
                            }
           						catch(Exception ex)
           						{
           							isErrored = true;
                                    // Undo happens in three steps. First, paid actions added since
                                    // the snapshot are deleted from the local store and from
                                    // Model. Then Model's document links are deleted. Finally,
                                    // each extra operation is deleted along with its paid actions
                                    // and links.
                                    foreach (var paid in Model.PaidAction.Except(paidActionsBefore).ToList())
                                    {
                                        GetDAO<PaidActionDAO>().DeleteFromLocal(paid);
                                        Model.PaidAction.Remove(paid);
                                    }
                                    PaidActionCollection.Refresh(new List<PaidAction>(Model.PaidAction), null);
                                    // The count is read once before the loop, and each pass passes
                                    // the current first element of Model.OperationSpecialDocument
                                    // to DeleteFromLocal.
                                    var index = Model.OperationSpecialDocument.Count;
           							for (int i = 0; i < index; i++)
           							{
           							   GetDAO<OperationSpecialDocumentDAO>().DeleteFromLocal(Model.OperationSpecialDocument.First());
           							}
           						    foreach (var item in CheckupRegisteredCarOperationList)
           						    {
                                         // ToList copies each collection before deletion starts,
                                         // so the loop does not enumerate a collection that
                                         // DeleteFromLocal may change.
                                         foreach (var paid in item.PaidAction.ToList())
                                             GetDAO<PaidActionDAO>().DeleteFromLocal(paid);
                                         foreach (var link in item.OperationSpecialDocument.ToList())
                                             GetDAO<OperationSpecialDocumentDAO>().DeleteFromLocal(link);
           						         GetDAO<CheckupRegisteredCarOperationDAO>().DeleteFromLocal(item);
           							}
           							// Clearing the list keeps a later call to CreateCheckup from
           							// deleting or saving these operations again.
           							CheckupRegisteredCarOperationList.Clear();
           							_view.ShowMessage(ex.Message, System.Windows.MessageBoxButton.OK,
           							                  System.Windows.MessageBoxImage.Asterisk);
           						}
           							
           					}
        			else
         				{
         					// Reached when no cars are counted as selected or no blank is chosen.
         					// Nothing is built, and the transaction is completed with no changes.
         					_view.ShowMessage("Не выбраны машины или бланки спецпродукции.", System.Windows.MessageBoxButton.OK,
         					                  System.Windows.MessageBoxImage.Asterisk);
         				}
   				
   				if(!isErrored)
   				{
   					tran.Complete();
   				}
   			}
		}
		/// <summary>
		/// This saves the extra operations together with Model in one call, with Model placed last
		/// in the list. When IsValidate fails nothing is saved and the failure goes to the caller,
		/// which rolls the group back.
		/// </summary>
		protected void CurrentSave()
		{
			if (IsValidate())
			{
			    try
			    {
			        string additionalMessage = "";
			        var currentList = new List<CheckupRegisteredCarOperation>();
			        // The list is copied so that adding Model does not change
			        // CheckupRegisteredCarOperationList itself.
			        currentList.AddRange(CheckupRegisteredCarOperationList.ToList());
			        currentList.Add(Model);

			        // The Boolean argument is true only when _executeType is Native. Any text the
			        // DAO puts into additionalMessage is shown to the user without failing the
			        // save.
			        GetDAO<CheckupRegisteredCarOperationDAO>().Save(currentList, Current.Inspector_Id,
			                                                        _executeType == ExecuteType.Native, ref additionalMessage,
			                                                        PersonNumber, _paymentDocument_Id);

			        if(!string.IsNullOrEmpty(additionalMessage))
                    {
                        _view.ShowMessage(additionalMessage, System.Windows.MessageBoxButton.OK,
                                          System.Windows.MessageBoxImage.Asterisk);
                    }

			        // Set only after Save returns without throwing.
			        IsCreated = true;
			    }
			    catch (System.ApplicationException ex)
			    {
			        // Joins the message of every nested inner exception, one per line, into the
			        // text of the new ApplicationException. CreateCheckup's catch then shows that
			        // text.
			        string message = ex.Message;
			        var exception = ex.InnerException;

			        while (exception != null)
			        {
			            message += Environment.NewLine + exception.Message;
			            exception = exception.InnerException;
			        }

			        throw new ApplicationException(string.Format("Невозможно сохранить запись: {0}", message));
			    }
			}
			else
			{
			    // Raised when IsValidate returns false. CreateCheckup catches it like any other
			    // failure.
			    throw new ApplicationException("Невозможно сохранить запись.");
			}
		}

		protected override void LoadData()
		{
			List<Subtype> subTypes =
				GetDAO<SubtypeDAO>().
				  Get(PlatformSpecialDocumentTypeConsts.Checkup);

			// The subtype whose Id is 54 is held back here and, if present, appended through
			// AddNewItem, so it comes after all the others.
			SubtypeCollection = new RangeListCollectionView(subTypes.Where(x=>x.Id!=54).ToList());
            
            // SingleOrDefault throws if more than one subtype has Id 54, and returns null when
            // none does, in which case nothing is appended.
            if(subTypes.SingleOrDefault(x=>x.Id==54)!=null)
                SubtypeCollection.AddNewItem(subTypes.SingleOrDefault(x => x.Id == 54));

			// Only inspectors of the current inspectorate are listed, sorted by full name.
			InspectorCollection =
				new ListCollectionView(
					GetDAO<InspectorDAO>().GetByInspectorateId(Current.Inspectorate_Id).OrderBy(x => x.FullName).ToList());
		}
        public bool IsRemoveMovingRows { get; set; }

        /// <summary>
        /// Values outside the range set by minCountRowRemoveMoving and maxCountRowRemoveMoving are
        /// clamped to the nearer bound, with a message naming that bound. For example, with a
        /// maximum of 5, setting 8 stores 5.
        /// </summary>
        public int CountRowRemoveMoving
        {
            get { return countRowRemoveMoving; }
            set
            {
                // Assigning the value already held returns at once, without a message or
                // notification.
                if (countRowRemoveMoving == value)
                    return;

                if (value > maxCountRowRemoveMoving)
                {
                    countRowRemoveMoving = maxCountRowRemoveMoving;
                    _view.ShowMessage(string.Format("Значение коэффициента смешения не может быть больше {0}"
                        , maxCountRowRemoveMoving), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    // The binding sent a value other than the stored one. Raising the notification
                    // makes the view read back the clamped value.
                    OnPropertyChanged(() => CountRowRemoveMoving);
                    return;
                }

                if (value < minCountRowRemoveMoving)
                {
                    countRowRemoveMoving = minCountRowRemoveMoving;
                    _view.ShowMessage(string.Format("Значение коэффициента смешения не может быть меньше {0}"
                        , minCountRowRemoveMoving), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    OnPropertyChanged(() => CountRowRemoveMoving);
                    return;
                }

                // A value inside the range is stored without raising OnPropertyChanged.
                countRowRemoveMoving = value;
            }
        }
    }
}
