/*
 * Validates a car registration operation in a fixed order of checks and, only if every check
 * passes, saves it with its documents and images. Each check either stops the save by showing a
 * message and returning false, or, for a missing issue year, asks the user whether to go on.
 * Several checks run only when a region option read through RegionOptionDAO holds the string "1".
 * After the checks, autocomplete values are stored, the operation is sent to
 * Client.SaveRegistrationOperation, and then document collections and image controls are saved.
 * Save returns true only when that whole try block finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.DAL.Common;
namespace IS.DaldeNia.UI.Registration.ViewModels
{
	public partial class CarRegistrationOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
	{
		/// <summary>
		/// Returns true only after a complete save; every failed check, failed validator or caught
		/// ApplicationException returns false. When exit is true, a successful save also raises the
		/// execution-finished event with the model.
		/// </summary>
		protected override bool Save(bool exit)
		{
            String message;
            RegionOptionDAO regionOptionDAO = GetDAO<RegionOptionDAO>();
            // CheckSvr fills message with the reason shown to the user when it fails.
            if (!CheckSvr(out message))
            {
               _view.ShowMessage(message, "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
               return false;
            }
            //Проверка уплаты утилизационного сбора
            if (UtilizationTax && UtilizationTaxType == null)
            {
                _view.ShowMessage(
                    "Не заполнена информация об уплате утилизационного сбора",
                    "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            //Проверка Дата выдачи предъявленного ПСМ должна быть меньше даты операции
            if (Model.Car.DiscardPsmIssueDate.HasValue && Model.Car.DiscardPsmIssueDate >= Model.OperationDate.Value)
            {
                _view.ShowMessage("Дата выдачи предъявленного ПСМ должна быть меньше даты операции", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // Reset payment
            var paymentsWhereNoRest = Model.PaidAction.SelectMany(x => x.Payment).Where(x => x.PaymentDocument != null && x.PaymentDocument.Rest < 0m).ToList();
            if (paymentsWhereNoRest.Count > 0)
            {
                foreach (var paidAction in Model.PaidAction)
                {
                    // ToList copies the matches first so that Remove does not alter the sequence
                    // being enumerated. Only the offending payments are removed and the save is
                    // refused, so the user must pick payments again.
                    foreach (var payment in paidAction.Payment.Where(x => x.PaymentDocument != null && x.PaymentDocument.Rest < 0m).ToList())
                    {
                        paidAction.Payment.Remove(payment);
                    }
                }
                RefreshPaidActionCollection();
                _view.ShowMessage("У выбранных платежей нет остатков.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // When the client option makes the year mandatory, a missing year is a hard stop.
            // Otherwise a missing year only prompts: No aborts the save, Yes lets it continue.
            if (ClientOptionManager.IsCarIssueYearRequired && !Model.Car.IssueYear.HasValue)
            {
                _view.ShowMessage("Не заполнен год выпуска!", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            else
            if (!Model.Car.IssueYear.HasValue && _view.ShowMessage("Не заполнен год выпуска! Продолжить?", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
            {
                return false;
            }
            var kf = regionOptionDAO.Get(149L);
            // Each option check compares ValueData with the exact string "1"; any other value
            // turns the check off. Trailers are exempt from the engine model requirement.
            if (kf.ValueData == "1" && !isTrailer() && Model.EngineModelName == null)
            {
                _view.ShowMessage("Не заполнена модель двигателя. В опциях установлен контроль обязательности заполнения модели двигателя.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            kf = regionOptionDAO.Get(150L);
            if (kf.ValueData == "1" && !isTrailer())
            {
                // Fails when there is no category, or when both kW and horsepower are null or
                // zero; either power value alone is enough.
                if (Model.Category == null || (Model.EnginePowerKW.GetValueOrDefault() == 0m && Model.EnginePowerLS.GetValueOrDefault() == 0m))
                {
                    _view.ShowMessage("Не заполнена категория и мощность двигателя. В опциях установлен контроль обязательности заполнения категории и мощности двигателя.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }
            kf = regionOptionDAO.Get(151L);//Проверка на заполнение в операции объема двигателя
            // Electric motors and trailers are exempt from the engine volume requirement; a null
            // volume counts as zero.
            if (kf.ValueData == "1" && !isElectricMotor() && !isTrailer())
            {
                if (Model.EngineVolume.GetValueOrDefault() == 0m)
                {
                    _view.ShowMessage("Не заполнен объем двигателя. В опциях установлен контроль обязательности заполнения объема двигателя.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }

            kf = regionOptionDAO.Get(148L);//Проверка на заполнение в операции серии и номера предъявленного ПСМ
            if (kf.ValueData == "1")
            {
                // Both the series (non-empty) and the number must be present; missing either one
                // fails.
                if (string.IsNullOrEmpty(Model.Car.DiscardPsmSerie) || !Model.Car.DiscardPsmNumber.HasValue)
                {
                    _view.ShowMessage("Не заполнены серия или номер предъявленного ПСМ. В опциях установлен контроль обязательности заполнения серии и номера предъявленного ПСМ.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }
            kf = regionOptionDAO.Get(154L);
            if (kf.ValueData == "1")
            {
                // The range checks below run only for a non-trailer with a category and a kW
                // value; without a kW value no range is checked.
                if (isTrailer() == false && Model.Category != null)
                if (Model.EnginePowerKW.HasValue)
                {
                    // All ranges use the rounded kW value. For B, 25.7 passes and 25.8 fails.
                    if(Model.Category.Code == "B")
                    {
                        if (Model.EnginePowerKWRounded > 25.7m)
                        {
                            _view.ShowMessage("Мощность двигателя не может быть больше 25,7 кВт. В опциях установлен контроль корретности мощности по категориям.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    // For C both bounds are inclusive: 25.7 and 110.3 pass, 25.6 and 110.4 fail.
                    if(Model.Category.Code == "C")
                    {
                        if (Model.EnginePowerKWRounded < 25.7m || Model.EnginePowerKWRounded > 110.3m)
                        {
                            _view.ShowMessage("Мощность двигателя должна быть от 25,7 кВт до 110,3 кВт. В опциях установлен контроль корретности мощности по категориям.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    if(Model.Category.Code == "D")
                    {
                        // For D, 110.3 passes and 110.2 fails; categories other than B, C, D and E
                        // get no range check.
                        if (Model.EnginePowerKWRounded < 110.3m)
                        {
                            _view.ShowMessage("Мощность двигателя должна больше 110,3 кВт. В опциях установлен контроль корретности мощности по категориям.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    if(Model.Category.Code == "E")
                    {
                        if(Model.EnginePowerKWRounded < 25.7m)
                        {
                            _view.ShowMessage("Мощность двигателя должна больше 25,7 кВт. В опциях установлен контроль корретности мощности по категориям.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                }
            }
            kf = regionOptionDAO.Get(152L);
            if (kf.ValueData == "1")
            {
                // Requires at least one OSAGO policy on the car when the option is on.
                if (Model.Car.Osago.Count == 0)
                {
                    _view.ShowMessage("Не заполнен полис ОСАГО. В опциях установлен контроль обязательности заполнения полиса ОСАГО.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }
            // When deregistrationDate is null the lifted comparison is already false, so the null
            // test only restates that. An operation date later than the deregistration date is
            // refused.
            if (Model.OperationDate > deregistrationDate && deregistrationDate != null)
            {
                _view.ShowMessage("Дата регистрации больше чем дата снятия с учета", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            var dao = new CarOperationDAO(new UnitOfWork(false));
            // Reads the car's change-operation dates through a separate DAO with its own
            // UnitOfWork instead of GetDAO.
            var changeDates = dao.GetChangeOperationDateList(Model.Car.Id);
            // Any earlier change date blocks the save. For example, with a change dated the 10th,
            // an operation dated the 12th is refused and one dated the 10th is allowed.
            var isBigDateInfo = changeDates.Any(e => e < Model.OperationDate);
            if (isBigDateInfo)
            {
                MdiManager.ShowMessage("Дата регистрации не может быть больше даты операции внесения изменения!", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            kf = regionOptionDAO.Get(224L);
            var eacDate = new DateTime(2016, 9, 1);
            // A null issue date makes the >= comparison false, so the check is skipped. The regex
            // is searched anywhere in the series, so any substring of two Latin capitals, a space
            // and two Cyrillic capitals satisfies it.
            if (kf.ValueData == "1" &&
                Model.Car.DiscardPsmIssueDate >= eacDate &&
                Model.Car.DiscardPsmSerie != null &&
                !new System.Text.RegularExpressions.Regex("([A-Z]{2} [А-Я]{2})").IsMatch(Model.Car.DiscardPsmSerie)                
                )
            {
                MdiManager.ShowMessage("Предъявленный ПСМ должен быть ПСМ ЕАС. В опциях установлено требование ПСМ ЕАС, если дата выдачи позднее 01.09.2016г.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
                        
            // This check reads Model.UtilizationTaxType, whereas the earlier check reads the view
            // model's own UtilizationTaxType property.
            if (UtilizationTax && Model.UtilizationTaxType == null)
            {
                _view.ShowMessage(
                "Укажите данные об утилизационном сборе.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // Clears the electronic passport number before saving when an electronic passport is
            // flagged but not marked as used.
            if (IsElectronicPassport && !IsElectronicPassportUsed)
            {
                Model.ElectronicPassportNumber = null;
            }
            
            // IsValidateUSMT runs only if IsValidate returns true, because && short-circuits; if
            // either fails, Save returns false without a message of its own.
            if (IsValidate() &&
                IsValidateUSMT())
            {
                try
                {
                    // Сохраняем значения в комбобоксы
                    
                    var autocompletedao = GetDAO<AutoCompleteDAO>();
                    // Autocomplete values are tied to the current inspector only when
                    // UseAutoCompleteInspector is on; otherwise a null inspector id is passed.
                    autocompletedao.AddValue(ClientOptionManager.UseAutoCompleteInspector ? (long?)Current.Inspector_Id : null, Model.Car.DiscardPsmIssued, AutoCompleteTypeConsts.IssuedPsm, true);
                    autocompletedao.AddValue(ClientOptionManager.UseAutoCompleteInspector ? (long?)Current.Inspector_Id : null, Model.Car.DiscardSvrIssued, AutoCompleteTypeConsts.IssuedSvr, true);
                    autocompletedao.AddValue(ClientOptionManager.UseAutoCompleteInspector ? (long?)Current.Inspector_Id : null, Model.Car.DiscardTransitIssued, AutoCompleteTypeConsts.TransitIssued, true);
                    foreach (var document in Model.Car.OwnershipDocument)
                    {
                        autocompletedao.AddValue(ClientOptionManager.UseAutoCompleteInspector ? (long?)Current.Inspector_Id : null, document.Issued, AutoCompleteTypeConsts.IssuedOwnershipDocument, true);
                    }
                    autocompletedao.AddValue(ClientOptionManager.UseAutoCompleteInspector ? (long?)Current.Inspector_Id : null, Model.Color, AutoCompleteTypeConsts.Color, true);
                    foreach (var document in Model.AggregateDocument)
                    {
                        autocompletedao.AddValue(ClientOptionManager.UseAutoCompleteInspector ? (long?)Current.Inspector_Id : null, document.Issued, AutoCompleteTypeConsts.IssuedAggregateDocument, true);
                    }
                    // The utilization tax is written into the PSM notes before the model is sent
                    // to the client, so the notes are saved with it.
                    if (AddUtilizationTaxToSpecialMarks && this.UtilizationTax)
                    {
                        this.AddUtilizationTaxToPsmNotes();
                    }
                    // Passes true for the execute flag only when the execute type is EXECUTE. The
                    // message out value replaces any earlier validation text and is shown after
                    // the saves below if it is not empty.
                    Client.SaveRegistrationOperation(Model, _executeType == ExecuteType.EXECUTE, out message, PersonNumber, _paymentDocument_Id, charge_Id, oldCharge_Id);
                    if (Model.Car.Leasing != null)
                    {
                        // The leasing cache for the car is refreshed only for CREATE or
                        // PRE_EXECUTE operations that have leasing.
                        if (_executeType == ExecuteType.CREATE || _executeType == ExecuteType.PRE_EXECUTE)
                        {
                            var leasing_d = this.GetDAO<LeasingDAO>();
                            leasing_d.UpdateCacheCar(Model.Car.Id);
                        }
                    }
                    if (_executeType != ExecuteType.EXECUTE)
                    {
                        //Запоминаем актуальную информацию об СВР, ПСМ и ГРЗ для последующей их подстановки при операции с последующим оформлением
                        if (Model.SvrSerie != null && Model.SvrNumber.HasValue)
                        {
                            // The number is padded to six digits: series "AB" with number 42 is
                            // stored as "AB 000042". The same format is used for PSM and GRZ
                            // below.
                            ClientOptionManager.LastSvr = string.Format("{0} {1:000000}", Model.SvrSerie, Model.SvrNumber);
                        }
                        if (Model.PsmSerie != null && Model.PsmNumber.HasValue)
                        {
                            ClientOptionManager.LastPsm = string.Format("{0} {1:000000}", Model.PsmSerie, Model.PsmNumber);
                        }
                        if (Model.GrzSerie != null && Model.GrzNumber.HasValue)
                        {
                            ClientOptionManager.LastGrz = string.Format("{0} {1:000000}", Model.GrzSerie, Model.GrzNumber);
                        }
                        // Persists the remembered SVR, PSM and GRZ values; this runs for every
                        // non-EXECUTE save, even if none of them changed.
                        ClientOptionManager.Save();
                    }
                    // OutputImages must be filled with the images currently held by the three
                    // document collections before the loop below, because any input image missing
                    // from it is deleted.
                    OutputImages.AddRange(OwnershipDocumentCollection.TotalGetImages());
                    OutputImages.AddRange(AggregateDocumentCollection.TotalGetImages());
                    OutputImages.AddRange(SubmittedDocumentCollection.TotalGetImages());
                    foreach (var photoCopy in InputImages)
                    {
                        if (!OutputImages.Contains(photoCopy))
                        {
                            var photoCopyDAO = GetDAO<PhotocopyDAO>();
                            // Each removed photocopy is deleted and committed at once,
                            // independently of the later collection saves.
                            photoCopyDAO.DeleteAndCommit(photoCopy.Id);
                        }
                    }
                    // The collections are saved only after the removed photocopies have been
                    // deleted.
                    SubmittedDocumentCollection.TotalSave();
                    OwnershipDocumentCollection.TotalSave();
                    AggregateDocumentCollection.TotalSave();
                    // The operation's images are saved under the model id set just above, which
                    // must be set first so SaveImages uses this operation.
                    ImageControlModel.CurrentObjectId = Model.Id;
                    ImageControlModel.SaveImages();
                    if (Model.Car.Leasing != null)
                    {
                        // SaveImages runs whether or not leasing exists; without leasing
                        // CurrentObjectId keeps whatever value it already had. The OSAGO images
                        // below follow the same pattern with the main policy.
                        ImageControlModelLeasing.CurrentObjectId = Model.Car.Leasing.Id;
                    }
                    ImageControlModelLeasing.SaveImages();
                    if (Model.Car.MainOsago != null)
                    {
                        ImageControlModelOsago.CurrentObjectId = Model.Car.MainOsago.Id;
                    }
                    ImageControlModelOsago.SaveImages();
                    if (!string.IsNullOrEmpty(message))
                    {
                        _view.ShowMessage(message, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    if (exit)
                    {
                        this.RaiseExecutionFinishedEvent(Model);
                    }
                    return true;
                }
                catch (System.ApplicationException applicationException)
                {
                    // Only ApplicationException is caught and shown with its full message;
                    // execution then falls through to return false. Other exception types
                    // propagate to the caller.
                    _view.ShowMessage("Невозможно сохранить запись: " + ExceptionHelper.GetFullMessage(applicationException), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }

            return false;
		}
    }
}
