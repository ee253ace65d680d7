/*
 * Backs a group checkup editor where the user selects cars, toggles a category checkup fee, picks
 * a range of blanks and attaches a payment document. The selected-car count, _countSelected,
 * scales the fee total in SelectCheckupTax and the last blank number in SpecialDocument. Toggling
 * CheckupTax adds or removes category fee actions on Model and keeps a template in PaidTax, which
 * AddPaidAction copies onto each car's operation along with the trailer or car fee list. Changing
 * CurrentSubtype reloads the blank list, clears the chosen blank and range, clears car selection
 * when the list exists and calls SetPaidAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Windows.Data;
using System.Windows.Threading;
using IS.DaldeNia.BLL.Common;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data.Enum;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.Platform.DAL.Common;
namespace IS.DaldeNia.UI.Registration.Forms
{
	public partial class CheckupRegisteredCarOperationOnGroupEditViewModel :
		AbstractOperationEditViewModel<CheckupRegisteredCarOperation, CheckupRegisteredCarOperationDAO,
			ICheckupOnGroupCarDataView>
	{
		#region Свойства

		/// <summary>
		/// Selecting or clearing all goes car by car through SelectCar, skipping cars already in
		/// the wanted state; the first car SelectCar refuses sets stop, and every later car is left
		/// as it was.
		/// </summary>
		public bool CheckAll
		{
			get { return _checkAll; }
			set
			{
				bool stop = false;
				if (value)
				{
					foreach (var item in CarListBox)
					{
						if (item.IsSelected == value || stop)
						{
							continue;
						}
						// Example: cars A, B and C are unselected; if SelectCar returns false for
						// B, B stays unselected and C is skipped, yet CheckAll still becomes true.
						item.IsSelected = SelectCar(value, item.Car.MarkGroup_Id.Value);
						stop = !item.IsSelected;
					}
					OnPropertyChanged(() => CarListBox);
					_checkAll = value;
					OnPropertyChanged(() => CheckAll);
				}
				else
				{
					foreach (var item in CarListBox)
					{
						if (item.IsSelected == value || stop)
						{
							continue;
						}
						// When clearing, SelectCar returning false leaves the car selected and
						// stops the loop, mirroring the selecting branch.
						item.IsSelected = !SelectCar(value, item.Car.MarkGroup_Id.Value);
						stop = item.IsSelected;
					}
					OnPropertyChanged(() => CarListBox);
					_checkAll = value;
					OnPropertyChanged(() => CheckAll);
				}
			}
		}


		public string Category { get; set; }
		/// <summary>
		/// True when Model holds a paid action of any type listed for any checkup category, not
		/// only the current Category.
		/// </summary>
		public bool CheckupTax
		{
			get
			{
				var types = Consts.PlatformActionTypeConsts.GetCheckupByCategoryList();
				
				var pats = new List<PaidActionType>();
				foreach (var typeId in types)
				{
					pats.AddRange(GetDAO<PaidActionTypeDAO>().Get(typeId));
				}

				foreach (var pat in pats)
				{
					if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() > 0)
					{
						return true;
					}
				}
				
				return false;
			}
			set
			{
				// Only a real change edits Model; SelectCheckupTax below still runs on every set
				// to recompute the total, except after the missing-category return.
				if (value != this.CheckupTax)
				{
					if (value)
					{
						if (String.IsNullOrWhiteSpace(Category))
						{
							MdiManager.ShowMessage("Необходимо выбрать категорию.");
							return;
						}
						var type = Consts.PlatformActionTypeConsts.GetCheckupByCategory(Category);
						foreach (var pat in GetDAO<PaidActionTypeDAO>().Get(type))
						{
							if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
							{
								// PaidTax keeps a separate template of the fee for AddPaidAction
								// to copy onto each car operation; with several types for one
								// category it ends up holding the last one added.
								PaidTax = new PaidAction()
								{
									Price = pat.Price,
									PaidActionType_Id = pat.Id,
									KBK = pat.KBK
								};
								AddPaidAction(new PaidAction()
								{
									Price = pat.Price,
									PaidActionType_Id = pat.Id,
									KBK = pat.KBK
								});
							}
						}
					}
					else
					{
						var types = Consts.PlatformActionTypeConsts.GetCheckupByCategoryList();
						var pats = new List<PaidActionType>();
						foreach (var typeId in types)
						{
							pats.AddRange(GetDAO<PaidActionTypeDAO>().Get(typeId));
						}
						foreach (var pat in pats)
						{
							if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() > 0)
							{
								// Only the first action of each matching type is removed from the
								// local set.
								var toDel = Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).FirstOrDefault();
								if (toDel != null)
								{
									GetDAO<PaidActionDAO>().DeleteFromLocal(toDel);
								}
							}
						}
						// An empty PaidTax has no Price, so AddPaidAction stops copying a checkup
						// fee onto car operations.
						PaidTax = new PaidAction();
					}
					RefreshPaidActionCollection();
					OnPropertyChanged(() => CheckupTax);
				}
				SelectCheckupTax();
				
			}
		}

		private void SelectCheckupTax()
		{
			if (CheckupTax)
			{
				// Fee per car times selected cars, e.g. price 500 with 3 cars selected gives 1500;
				// a fee with no price counts as zero.
				SumMoneyTax = PaidTax.Price.HasValue ? PaidTax.Price.Value * _countSelected : decimal.Zero;
			}
			else
			{
				SumMoneyTax = Decimal.Zero;
			}
			OnPropertyChanged(() => SumMoneyTax);
		}

		public RangeListCollectionView SpecialDocumentCollection { get; private set; }

		public Platform.Core.Data.SpecialDocument SpecialDocument
		{
			get { return _specialDocument; }
			set
			{
				_specialDocument = value;
				// The range is numbered from the chosen blank. Example: number 120 with 5 cars
				// selected gives "000124" after the series. A null value gives an empty range.
				LastSpecialDocument = _countSelected == 0 || value == null ? string.Empty : string.Format("{0} {1:000000}", SpecialDocument.SpecialDocumentBlock.Serie, SpecialDocument.Number + _countSelected - 1);
				OnPropertyChanged(() => SpecialDocument);
			}
		}

		public string LastSpecialDocument
		{
			get { return _lastSpecialDocument; }
			set
			{
				_lastSpecialDocument = value;
				OnPropertyChanged(() => LastSpecialDocument);
			}
		}

		/// <summary>
		/// Finds a blank by its series-and-number string among those loaded by the last
		/// CurrentSubtype change and throws when none matches.
		/// </summary>
		private Platform.Core.Data.SpecialDocument GetSpecialDocument(string serieNumber)
		{
			Platform.Core.Data.SpecialDocument specialDocument = null;

			foreach (Platform.Core.Data.SpecialDocument specDoc in SpecialDocumentCollection)
			{
				if (specDoc.SerieNumber == serieNumber)
				{
					specialDocument = specDoc;
					break;
				}
			}

			if (specialDocument == null)
				throw new NotImplementedException(string.Format("Отсутствует бланк {0}", serieNumber));
			return specialDocument;
		}
		private Subtype _currentSubtype { get; set; }

		public Subtype CurrentSubtype
		{
			get
			{
				return _currentSubtype;
			}
			set
			{
				_currentSubtype = value;

				var subtypes = new List<Subtype> { value };
				var specialDocuments = new List<Platform.Core.Data.SpecialDocument>();
				foreach (var subtype in subtypes)
				{
					specialDocuments.AddRange(
						GetDAO<SpecialDocumentDAO>().Get(subtype, Model));
				}

				// A new view replaces the old one, which is why RefreshSpecialDocumentCollection
				// is called on the view below.
				SpecialDocumentCollection = new RangeListCollectionView(new List<Platform.Core.Data.SpecialDocument>());
				CollectionHelper.Refresh(SpecialDocumentCollection, specialDocuments, null);

				OnPropertyChanged(() => CurrentSubtype);

				// The fields are cleared directly, bypassing the SpecialDocument setter and its
				// range computation, since the old blank is not in the new list.
				_specialDocument = null;
				_lastSpecialDocument = "";
				OnPropertyChanged(() => SpecialDocument);
				OnPropertyChanged(() => LastSpecialDocument);

				_view.RefreshSpecialDocumentCollection();
				_view.RefreshButtonLabels(value.Id == 54);
				if (CarListBox != null)
				{
					// Clearing goes through the CheckAll setter so each car is deselected via
					// SelectCar; it is skipped before the car list exists.
					CheckAll = false;
				}

				SetPaidAction();
			}
		}

		public ListCollectionView SubtypeCollection { get; set; }
		#endregion

		#region Методы

		public override void AddPaymentDocument()
		{
			if (_view != null)
			{
				
				// Model.Person_Id must be set; the person's id, address, name and number are
				// passed so the payment form opens for that payer.
				var person = GetDAO<PersonDAO>()
					.GetById(Model.Person_Id.Value);
				// The callback stores the chosen document's Id, or null when the form returns
				// nothing.
				_view.AddPaymentDocumentForm.Execute(
					executeType: Platform.Core.Data.Enum.ExecuteType.Get,
					item: null,
					afterExecute: item => _paymentDocument_Id = item == null ? (long?)null : item.Id,
					properties: new object[]
					{
						new AllPersonView
						{
							Id = person.Id,
							Address = person.FullAddress,
							FullName = person.Fullname,
							Number = person.Number.Value
						},
						TypePaymentDocument.Payment,
						false // isTransfer
					});
			}

			// The residue flags are cleared and the notifications raised even when no view is
			// attached.
			isLoadResidueMoneyOnPersonGT = false;
			isLoadResidueMoneyOnPersonSB = false;
			OnPropertyChanged(() => PaymentDocument);
			OnPropertyChanged(() => ResidueMoneyOnPersonGT);
			OnPropertyChanged(() => ResidueMoneyOnPersonSB);
		}

		/// <summary>
		/// Builds the fees for one car's operation: the trailer list when the car's top-level mark
		/// group is the trailer group, otherwise the car list.
		/// </summary>
		public void AddPaidAction(CheckupRegisteredCarOperation operation, CarView operationView)
		{
			if (
				MarkGroupDAO.GetLevel1MarkGroup(operationView.MarkGroup_Id.Value) ==
				Consts.MarkGroupConsts.Trailer)
			{
				foreach (var type in listPaidActionForTrailer)
				{
					// Types in payment group 3 get a zero price when personHasNoGostax is set; all
					// others keep their listed price.
					if (type.PaymentGroup != null && type.PaymentGroup.Id == 3 && personHasNoGostax)
					{
						AddPaidAction(operation, new PaidAction()
						{
							Price = 0,
							PaidActionType_Id = type.Id,
							KBK = type.KBK
						});
					}
					else
					{
						AddPaidAction(operation, new PaidAction()
						{
							Price = type.Price,
							PaidActionType_Id = type.Id,
							KBK = type.KBK
						});
					}
					
				}
			}
			else
			{
				foreach (var type in listPaidActionForCar)
				{

					if (type.PaymentGroup != null && type.PaymentGroup.Id == 3 && personHasNoGostax)
					{
						AddPaidAction(operation, new PaidAction()
						{
							Price = 0,
							PaidActionType_Id = type.Id,
							KBK = type.KBK
						});
					}
					else
					{
						AddPaidAction(operation, new PaidAction()
						{
							Price = type.Price,
							PaidActionType_Id = type.Id,
							KBK = type.KBK
						});
					}
				}
			}
			// The checkup fee is added last, only when PaidTax has a price and the operation does
			// not already carry that type, so a type also in the trailer or car list is not
			// doubled.
			if (PaidTax.Price.HasValue && operation.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == PaidTax.PaidActionType_Id) == null)
			{
				AddPaidAction(operation, new PaidAction()
				{
					Price = PaidTax.Price,
					PaidActionType_Id = PaidTax.PaidActionType_Id,
					KBK = PaidTax.KBK
				});
			}
		}
		#endregion
	}
}
