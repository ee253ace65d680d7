/*
 * Print commands for checkup operations shown in the car data control, each run from the nested
 * operation view model. Every method reads shared state, mainly `CarView`/`_carView`, the selected
 * operation row `SelectedItem`, `currentPerson`, the session `Current` and
 * `ClientOptionManager.TemplatesType`, and hands it to a printing manager. Several methods first
 * check that state and stop with a message. Single-car prints mostly call printers directly,
 * usually through `CheckCarViewBeforeInvoke`. Multi-car prints open an edit form with a positional
 * argument array and refresh the parent through `OnRefreshParent` once the form's action
 * completes.
 */
using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Configuration.Checkup;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.BLL.Registration.Checkup;
using IS.DaldeNia.BLL.Common;
using IS.DaldeNia.BLL.NSI;
using IS.DaldeNia.Platform.Core.Data;
using System.Windows;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.DaldeNia.UI.Registration.Infrastructure;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.BLL.Registration;

namespace IS.DaldeNia.UI.Registration.ViewModels {
    public partial class CarDataControlViewModel : AbstractOperationDataViewModel<CarView, CarViewDAO, ICarDataControlView>{
        
        #region CheckupRegisteredCarOperationDataViewModel
        public partial class CheckupRegisteredCarOperationDataViewModel : AbstractOperationDataViewModel<CheckupOperationView, CheckupRegisteredCarOperation, CheckupOperationViewDAO, ICarDataControlView>{

            #region Задекларация комманд

            /// <summary>
            /// Печатать заявление на проведение ТО для одного ТС
            /// </summary>
            private void PrintDeclarationCheckupOneCarOperation() {
                // The region code picks the print settings, and those settings pick which of the
                // three branches below runs.
                var printDisplayFormSettings = new CheckupPrintFromSettingsFactory(Current.RegionCode).GetPrintDisplayFormSettings();

                // The flags are tested in order, so if both are used the first branch wins; if
                // neither is used, the generic printer runs.
                if(printDisplayFormSettings.PrintCheckupForOneCarOperationCommandBelgorod.IsUsed)
                {
                    // The person is reloaded by id through the shared `_context`. The inspectorate
                    // name falls back to `ShortPrintName` when `AccusativePrintName` is null or
                    // whitespace.
                    PersonView person = new GeneralPersonBLL(Current.UserRights, _context).GetPersonView(currentPerson.Id);
                    CheckCarViewBeforeInvoke(() =>
                        CarDataControlPrinter.PrintCheckupForOneCarOperationBelgorod(person, !String.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName) ? Current.Inspectorate.AccusativePrintName : Current.Inspectorate.ShortPrintName,
                          CarView, ClientOptionManager.TemplatesType));
                }
                else if (printDisplayFormSettings.PrintCheckupForOneCarOperationCommandYANAO.IsUsed)
                {
                    // This branch loads through `PersonViewBLL`, which takes a `UnitOfWorkBase`,
                    // so `_context` must be of that type or the cast throws.
                    PersonView person = new PersonViewBLL(Current.UserRights, (UnitOfWorkBase)_context).GetById(currentPerson.Id);
                    // The operation view stays null when the car has no `CheckupId`, and the
                    // printer then receives null.
                    CheckupOperationView operationView = null;
                    if (CarView.CheckupId != null) {
                        operationView = new CheckupOperationViewBLL(Current.UserRights, (UnitOfWorkBase)_context).GetById((long) CarView.CheckupId);
                    }
                    CheckCarViewBeforeInvoke(() =>
                        CheckupPrintYNAOManagerBLL.PrintCheckupForOneCarOperationYANAO(CarView, person, operationView, Current.Inspector, ClientOptionManager.TemplatesType));
                }
                else
                {
                    // The generic path gives the printer its own new `UnitOfWork(false)` instead
                    // of the shared `_context`.
                    CheckCarViewBeforeInvoke(() =>
                        CarDataControlPrinter.PrintDeclarationCheckupOneCarOperation(CarView, new UnitOfWork(false), ClientOptionManager.TemplatesType));
                }
            }

            /// <summary>
            /// Печатать заявление на проведение ТО для нескольких ТС
            /// </summary>
            private void PrintDeclarationCheckupMoreCarOperation()
            {
                // The argument array is built inside the lambda, so it is evaluated only when the
                // action actually runs. Here the person id comes from `currentPerson`, not from
                // the car.
                CheckCarViewBeforeInvoke(() =>
                    _view.PrintDeclarationCheckupOnMoreCarEditForm.Execute(ExecuteType.Add, null,
                        new AfterExecuteAction<CheckupRegisteredCarOperation>(item => OnRefreshParent()),
                        new object[] { PlatformOperationTypeConsts.CheckupOperation, currentPerson.Id, CarListBox, false }));
            }

            /// <summary>
            /// Печатать пустой акт ТО на нескольких ТС.
            /// </summary>
            private void PrintEmptyActCheckupMoreCarOperation() {                
                // The same act form also serves the group letter and the group conclusion below,
                // and only the argument array tells them apart. This one is {type, owner id, list,
                // true}, the group letter adds `currentPerson` after false, and the conclusion
                // adds a trailing true. `Person_Id.Value` throws if the car has no owner id.
                CheckCarViewBeforeInvoke(() =>
                    _view.PrintActOnMoreCarEditForm.Execute(ExecuteType.Add, null,
                        new AfterExecuteAction<CheckupRegisteredCarOperation>(item => OnRefreshParent()),
                        new object[] { PlatformOperationTypeConsts.CheckupOperation, CarView.Person_Id.Value, CarListBox, true }));
            }

            /// <summary>
            /// Печатать письмо на повторную выдачу ТО (с условия)
            /// </summary>
            private void PrintStatementDuplicateCheckupCertificateOperation() {
                // Three guards run in order: an operation must be selected, it must be a
                // duplicate-certificate operation, and the car must carry both an SVR serie and a
                // number. Each guard stops with its own message.
                if (SelectedItem == null) {
                    _view.ShowMessage("Не выбрана операция ТО", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                } 
                if (SelectedItem.OperationType_Id != PlatformOperationTypeConsts.CheckupDuplicateOperation) {
                    _view.ShowMessage("Выбранная операция не является выдачей дупликата свидетельства ТО", MessageBoxButton.OK, MessageBoxImage.Exclamation);

                    return;
                }
                if (string.IsNullOrWhiteSpace(_carView.SvrSerie) || _carView.SvrNumber == null) {
                    _view.ShowMessage("В машине отсутствует выданный СВР. Печать невозможна.", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // The number check above makes `SvrNumber.Value` safe here. `Car_Id` is still read
                // with `.Value`, so it must be set.
                CarOperation registrationOperation = GetDAO<CarOperationDAO>().GetLastSvrRegistartionOperation(_carView.Car_Id.Value, _carView.SvrSerie, _carView.SvrNumber.Value);
                // The issuing inspectorate name is left empty when the registration operation, its
                // inspector or that inspector's inspectorate is missing.
                string inspectorate = "";
                if (registrationOperation != null && registrationOperation.Inspector != null && registrationOperation.Inspector.Inspectorate != null)
                {
                    inspectorate = registrationOperation.Inspector.Inspectorate.LongPrintName;
                }

                PersonView owner = GetDAO<PersonViewDAO>().GetById(_carView.Person_Id.Value);
                // When `AccusativePrintName` is blank, this letter falls back to
                // `Inspectorate.Name`, unlike the other prints, which use `ShortPrintName` or
                // `LongPrintName`.
                RegistrationBlankWordManager.PrintStatementDuplicateCheckupCertificate(_carView, owner, inspectorate, Current.Inspector.InitialsName, string.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName)? Current.Inspectorate.Name : Current.Inspectorate.AccusativePrintName, ClientOptionManager.TemplatesType);
            }

            /// <summary>
            /// Печативать письмо о выполнении операции ТО
            /// </summary>
            private void PrintStatementExecuteCheckupOperation() {
                // Only the presence of a selection is checked. The selected row itself is not
                // passed, and the second printer argument is null.
                if (SelectedItem == null) {
                    _view.ShowMessage("Не выбрана операция ТО", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                PersonView carOwner = GetDAO<PersonViewDAO>().GetById(_carView.Person_Id.Value);
                // The fallback when `AccusativePrintName` is blank is `LongPrintName`.
                RegistrationBlankWordManager.PrintStatementExecuteCheckup(_carView, null, carOwner, Current.Inspector.InitialsName, string.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName) ? Current.Inspectorate.LongPrintName : Current.Inspectorate.AccusativePrintName, ClientOptionManager.TemplatesType);
            }

            /// <summary>
            /// Печатать письмо о выполнении несплоьких операций ТО
            /// </summary>
            private void PrintStatementExecuteCheckupOnGroupOperation()
            {
                CheckCarViewBeforeInvoke(() =>
                    _view.PrintActOnMoreCarEditForm.Execute(ExecuteType.Add, null,
                        new AfterExecuteAction<CheckupRegisteredCarOperation>(item => OnRefreshParent()),
                        new object[] { PlatformOperationTypeConsts.CheckupOperation, CarView.Person_Id.Value, CarListBox, false, currentPerson }));
            }

            /// <summary>
            /// Печатать заключение о ТО для нескольких ТС
            /// </summary>
            private void PrintConclusionCheckupCheckupOnGroupOperation()
            {
                CheckCarViewBeforeInvoke(() =>
                    _view.PrintActOnMoreCarEditForm.Execute(ExecuteType.Add, null,
                        new AfterExecuteAction<CheckupRegisteredCarOperation>(item => OnRefreshParent()),
                        new object[] { PlatformOperationTypeConsts.CheckupOperation, CarView.Person_Id.Value, CarListBox, false, currentPerson, true }));
            }

            /// <summary>
            /// Печатать заключение о выполнении ТО
            /// </summary>
            private void PrintConclusionCheckupCheckupOperation() {
                if (SelectedItem == null) {
                    _view.ShowMessage("Не выбрана операция ТО", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                
                PersonView carOwner = GetDAO<PersonViewDAO>().GetById(_carView.Person_Id.Value);
                // The full operation entity is reloaded by the selected row's id, because the
                // printer needs the entity rather than the view row.
                CheckupRegisteredCarOperation checkupOperation = GetDAO<CheckupRegisteredCarOperationDAO>().GetById(SelectedItem.Id);

                RegistrationBlankWordManager.PrintCheckupOperationConclusion(carOwner, _carView, checkupOperation, Current.Inspector.InitialsName, ClientOptionManager.TemplatesType);
            }

            /// <summary>
            /// Печатать бланки техосмотра на одно ТС
            /// </summary>
            private void PrintCheckupOneCarOperation() {
                // Without a selection nothing happens and no message is shown, unlike the letter
                // prints above.
                if (SelectedItem != null) {
                    CheckCarViewBeforeInvoke(() =>
                            CarDataControlPrinter.PrintCheckupOneCarOperation(CarView, SelectedItem, currentPerson, new UnitOfWork(false), ClientOptionManager.TemplatesType, Current.Inspectorate_Id, Current.Inspector_Id, ClientOptionManager.RemoveCommas));
                }
            }

            /// <summary>
            /// Unlike the method above, this variant reads `_carView` and is not wrapped in
            /// `CheckCarViewBeforeInvoke`. It also passes the inspectorate code and the inspector's
            /// act number.
            /// </summary>
            private void PrintCheckupOneCarOperationNew()
            {
                if (SelectedItem != null)
                {
                    // Printing uses a new `UnitOfWork(false)` rather than the shared `_context`.
                    var context = new UnitOfWork(false);
                    CarDataControlPrinter.PrintCheckupOneCarOperationNew(_carView, SelectedItem, currentPerson, context,
                        ClientOptionManager.TemplatesType, Current.Inspectorate_Id,Current.Inspector_Id,
                        Current.InspectorateCode,Current.Inspector.NumberForActOfCheckup, ClientOptionManager.RemoveCommas);
                }
            }

            /// <summary>
            /// Печатать пустые бланки техосмотра на одно ТС
            /// </summary>
            private void PrintEmptyCheckupOneCarOperation() {
                // No car or operation data is passed, only the template type, so the blank forms
                // do not depend on any selection.
                CarDataControlPrinter.PrintEmptyCheckupOneCarOperation(ClientOptionManager.TemplatesType);
            }

            private void PrintEmptyCheckupOneCarOperationNew()
            {
                // This is the blank-form counterpart of the new-style print above, and it also
                // takes only the template type.
                CarDataControlPrinter.PrintEmptyCheckupOneCarOperationNew(ClientOptionManager.TemplatesType);
            }

            /// <summary>
            /// Печатать пустое заявление о прохождении исследований тс на ТО
            /// </summary>
            private void PrintDeclarationInspectionCheckupPersonOneCarEmpty() {
                // The `IsPhysical` flag of the current person chooses between the physical-person
                // and juridical-person template; the cast requires `currentPerson` to be a
                // `PersonViewPlatform`.
                PrintCheckupOrDiagnosticCardMainBlockWordMangerBLL.PrintDeclarationInspectionCheckupPersonOneCarEmpty(((PersonViewPlatform)currentPerson).IsPhysical
                    ? "Бланки\\Заявление на проведение ТО для физ. лиц на одну машину.dot"
                    : "Бланки\\Заявление на проведение ТО для юр. лиц на одну машину.dot");
            }

            /// <summary>
            /// Печатать заявление о прохождении технического осмотра
            /// </summary>
            private void PrintDeclarationInspectionCheckupPersonOneCar() {
                if (CarView == null) {
                    _view.ShowMessage("Не выбрано транспортное средство!", "Внимание");
                    return;
                }
                List<PaymentDocument> paymentDocuments;
                CheckupOperationView checkupOperationView;
                // With no selection, the user is asked to confirm. On OK, printing continues with
                // an empty payment list and a blank operation view, so checkup fields come out
                // empty.
                if (SelectedItem == null) {
                    string msgConfirm = "Не выбран техосмотр, в заявлении будут отсутствовать соответствующие данные. Продолжить?";

                    if (_view.ShowMessage(msgConfirm, "Внимание", System.Windows.MessageBoxButton.OKCancel, System.Windows.MessageBoxImage.Exclamation) == System.Windows.MessageBoxResult.Cancel) {
                        return;
                    }

                    paymentDocuments = new List<PaymentDocument>();
                    checkupOperationView = new CheckupOperationView();
                }
                else {
                    // Payment documents and the operation view are both looked up by the selected
                    // operation's id.
                    paymentDocuments = GetDAO<PaymentDocumentDAO>().GetOnOperation(SelectedItem.Id);
                    checkupOperationView = GetDAO<CheckupOperationViewDAO>().GetById(SelectedItem.Id);
                }

                // This local variable hides the field, which is why the field is reached through
                // `this`. The printers get the full `Person` entity loaded here.
                Person currentPerson = GetDAO<PersonDAO>().GetById(this.currentPerson.Id);

                // The operation starts as an empty instance so that, if the lookup below throws,
                // `operation.Car?.OwnershipDocument` simply yields null and printing still
                // proceeds.
                CarOperation operation = new CarOperation();
                //проставим данные из бланка СВР (в копию машины: строка карточки не меняется)
                var printedCarView = new CarViewBLL(Current.UserRights, new UnitOfWork(false)).GetById(CarView.Id);
                // This sets the checkup serie/number on the copy loaded above, and it is null when
                // nothing is selected.
                printedCarView.CheckupSerieNumber = SelectedItem?.SerieNumber;
                try {
                    // The lookup key is `_carView.Id`.
                    operation = GetDAO<CarOperationDAO>().GetById(_carView.Id);
                }
                catch(Exception exp)
                {
                    // The error is only shown; execution continues to the print with the default
                    // operation.
                    _view.ShowMessage(exp.Message, MessageBoxButton.OK, MessageBoxImage.Error);
                }

                // The physical-person print also receives `RemoveCommas`, and the juridical one
                // does not. Both receive all identity document types for rendering.
                if (((PersonViewPlatform)this.currentPerson).IsPhysical) {
                    PrintCheckupOrDiagnosticCardMainBlockWordMangerBLL.PrintDeclarationInspectionCheckupPhysicalPersonOneCar(printedCarView, currentPerson, operation.Car?.OwnershipDocument, paymentDocuments, checkupOperationView?.ActSerieNumber, new IdentityDocumentTypeBLL(Current.UserRights, _context).GetAll(), Current.Inspectorate, Current.Inspector, ClientOptionManager.RemoveCommas);
                }
                else {
                    PrintCheckupOrDiagnosticCardMainBlockWordMangerBLL.PrintDeclarationInspectionCheckupJuridicalPersonOneCar(printedCarView, currentPerson, operation.Car?.OwnershipDocument, paymentDocuments, checkupOperationView?.ActSerieNumber, new IdentityDocumentTypeBLL(Current.UserRights, _context).GetAll(), Current.Inspectorate, Current.Inspector);
                }
            }

            #endregion
        }
        #endregion
    }
}
