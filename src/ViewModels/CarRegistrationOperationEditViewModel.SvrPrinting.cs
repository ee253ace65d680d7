/*
 * Prints two paper forms for a car registration operation: an SVR blank and a deregistration
 * statement. PrintSvr sets the inspector name on the car view and, when a region option is "1",
 * asks the view for print parameters. It then builds up to three dated lines for aggregate special
 * documents, picks display settings by region code and passes everything to
 * RegistrationBlankManager. PrintDeregistration builds an in-memory deregistration operation from
 * the car's owner, the model's empowered-person fields and several DAO lookups, then hands it to
 * RegistrationBlankWordManager. The file also holds page-print flags and a print option that is
 * stored in ClientOptionManager.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows;
using IS.DaldeNia.BLL.Common;
using IS.DaldeNia.BLL.Operation;
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.Core.Configuration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// Модель отображения операций
    /// </summary>
    public partial class CarRegistrationOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {
        /// <summary>
        /// Признак "Без ограничения обращения"
        /// </summary>
        public static string WITHOUT_RECOURSE_LIMITATION = "без ограничения обращения";

        /// <summary>
        /// Печать СВР
        /// </summary>
        public void PrintSvr(bool isNewBlank)
        {
            // cw is the object passed to RegistrationBlankManager.PrintSvr as its first argument,
            // so the InspectorName set below shows up on the printed blank.
            var cw = CarAsView;
            string inspectorName;
            try
            {
                // The name comes from CheckTextBLL, which is given the client option and the
                // inspectorate's initial boss name; a null or empty result leaves cw's existing
                // InspectorName unchanged.
                inspectorName = CheckTextBLL.GetBossNameForPrint(ClientOptionManager.IsPrintFIODirectorInSVR, Current.Inspectorate.InitialBossName);
                if (!string.IsNullOrEmpty(inspectorName))
                {
                    cw.InspectorName = inspectorName;
                }                
            }
            catch (Exception ex)
            {
                // A failure is shown to the user as a message, and printing goes on without
                // changing the inspector name.
                _view.ShowMessage(ex.Message, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            
            // Stays null unless the view calls the callback below, and in that case null is what
            // gets passed to the printer.
            bool[] masParametrs = null;

            //Получаем значение параметра Системы - "Отображать элементы меню "Печатные формы"."
            RegionOption param = new RegionOptionDAO(new UnitOfWork(false)).Get(168L);
            if (param.ValueData == "1")
            {
                // masParametrs is assigned only when the view invokes this callback with the
                // chosen parameters.
                _view.SelectionParametrsPrintSVRForm.Execute(new Action<bool[]>(delegate(bool[] item)
                {
                    masParametrs = item;
                }));
            }
            // The array has three slots, and any slot left unfilled stays null; for example, one
            // aggregate document gives [line, null, null].
            Tuple<DateTime?, string>[] strs = new Tuple<DateTime?, string>[3];
            // Model is cast to Operation to reach OperationSpecialDocument, and only
            // aggregate-type documents are kept, in collection order.
            var docs = ((Operation)Model).OperationSpecialDocument.Where(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Aggregate).ToList();
            // Only the first three documents are used. Slot i always belongs to document i, so a
            // document with an unrecognised purpose leaves its slot null and later documents do
            // not shift up. For example, purposes Engine, unknown, Transmission give [engine line,
            // null, transmission line].
            for (int i = 0; i < (docs.Count > 3 ? 3 : docs.Count); i++)
            {
                if (docs[i].OperationSpecialDocumentPurpose_Id == OperationSpecialDocumentPurposeConsts.MainAxle)
                {
                    // Each line is dated with the operation date and pairs a fixed label with the
                    // matching number from the model; continue only skips the remaining purpose
                    // checks.
                    strs[i] = new Tuple<DateTime?, string>(Model.OperationDate, "Основной мост №" + Model.MainAxleNumber);
                    continue;
                }
                else if (docs[i].OperationSpecialDocumentPurpose_Id == OperationSpecialDocumentPurposeConsts.OtherAxles)
                {
                    strs[i] = new Tuple<DateTime?, string>(Model.OperationDate, "Дополнительный мост №" + Model.OtherAxleNumbers);
                    continue;
                }
                else if (docs[i].OperationSpecialDocumentPurpose_Id == OperationSpecialDocumentPurposeConsts.Transmission)
                {
                    strs[i] = new Tuple<DateTime?, string>(Model.OperationDate, "Коробка передач №" + Model.TransmissionNumber);
                    continue;
                }
                else if (docs[i].OperationSpecialDocumentPurpose_Id == OperationSpecialDocumentPurposeConsts.Engine)
                {
                    strs[i] = new Tuple<DateTime?, string>(Model.OperationDate, "Двигатель №" + Model.EngineNumber);
                    continue;
                }
                else if (docs[i].OperationSpecialDocumentPurpose_Id == OperationSpecialDocumentPurposeConsts.Work)
                {
                    strs[i] = new Tuple<DateTime?, string>(Model.OperationDate, "Рама №" + Model.WorkNumber);
                }

            }

            // The factory picks display-form settings by the current region code.
            CarOperationDisplayFormSettingsFactory factoryDisplayForm = new CarOperationDisplayFormSettingsFactory(Current.RegionCode);
            BaseCarOperationDisplayFormSettings operationDisplayFormsSettings = factoryDisplayForm.GetDisplayFormSettings();

            // The second argument is always null and the last flag always false; isNewBlank is
            // passed through unchanged.
            RegistrationBlankManager.PrintSvr(cw, null, strs, masParametrs, ClientOptionManager.RemoveCommas, ClientOptionManager.IsShortReasonIssueInPrintSVR, ClientOptionManager.TemplatesType, operationDisplayFormsSettings, isNewBlank, false);
        }

        /// <summary>
        /// Печать бланка снятия c учета
        /// </summary>
        public void PrintDeregistration()
        {
            // Without a car view there is nothing to print, so the method returns without a
            // message.
            if (CarAsView == null)
            {
                return;
            }

            // The operation is built in memory with the current time, and CarAsView.Person_Id must
            // have a value or .Value throws. The same id 14L is used both as the operation type id
            // and for the OperationTypeDAO lookup, so they match. The reason is always
            // DeregistrationReasonConsts.Other, and the empowered-person data comes from the
            // model.
            CarDeregistrationOperation cdo = new CarDeregistrationOperation(DateTime.Now, "", CarAsView.Person_Id.Value,
                14L, Current.Inspector_Id, null,
                null, null, null, null, false, Model.EmpoweredSurname,
                Model.EmpoweredFirstname, Model.EmpoweredMiddlename, Model.EmpoweredIdentityDocumentType_Id,
                Model.EmpoweredIdentityDocumentNumber, Model.EmpoweredIdentityDocumentIssued,
                Model.EmpoweredAuthorityDocument, Model.EmpoweredIdentityDocumentIssueDate,
                GetDAO<OperationTypeDAO>().GetById(14L),
                GetDAO<PersonDAO>().GetById(CarAsView.Person_Id.Value),
                GetDAO<InspectorDAO>().GetById(Current.Inspector_Id),
                GetDAO<DeregistrationReasonDAO>().GetById(DeregistrationReasonConsts.Other),
                Model.Car, Model.EmpoweredIdentityDocumentType);
            try
            {
                PhysicalPerson person = cdo.Person as PhysicalPerson;
                if (person != null && person.IdentityDocumentType_Id != null)             
                {
                    GetDAO<IdentityDocumentTypeDAO>().GetById(person.IdentityDocumentType_Id.Value);                   
                }
            }
            catch (Exception)
            { }

            // The inspectorate's AccusativePrintName is used unless it is null, empty or
            // whitespace; in that case its Name is used instead.
            RegistrationBlankWordManager.PrintDeregistrationStatement(CarAsView, cdo, string.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName) ? Current.Inspectorate.Name : Current.Inspectorate.AccusativePrintName,
                ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType);
        }

        /// <summary>
        /// Признак печати первой страницы заявления регистрации транспортного средства
        /// </summary>
        public Boolean IsPrintRegistrationStatement1
        {
            // This can be set only inside the view model and is false until then; the same holds
            // for the other page flags.
            get; private set;
        }

        /// <summary>
        /// Признак печати второй страницы заявления регистрации транспортного средства
        /// </summary>
        public Boolean IsPrintRegistrationStatement2
        {
            get; private set;
        }

        /// <summary>
        /// Признак печати третьей страницы заявления регистрации транспортного средства
        /// </summary>
        public Boolean IsPrintRegistrationStatement3
        {
            get; private set;
        }

        /// <summary>
        /// Признак печати четвертой страницы заявления регистрации транспортного средства
        /// </summary>
        public Boolean IsPrintRegistrationStatement4
        {
            get; private set;
        }

        /// <summary>
        /// Признак печати первой страницы заявления снятия с учета транспортного средства
        /// </summary>
        public Boolean IsPrintDeregistrationStatement1
        {
            // The deregistration page flags follow the same rule as the registration ones: they
            // are read from outside and set only inside the class.
            get; private set;
        }

        /// <summary>
        /// Признак печати второй страницы заявления снятия с учета транспортного средства
        /// </summary>
        public Boolean IsPrintDeregistrationStatement2
        {
            get; private set;
        }

        /// <summary>
        /// Признак печати третьей страницы заявления снятия с учета транспортного средства
        /// </summary>
        public Boolean IsPrintDeregistrationStatement3
        {
            get; private set;
        }

        /// <summary>
        /// Признак печати четвертой страницы заявления снятия с учета транспортного средства
        /// </summary>
        public Boolean IsPrintDeregistrationStatement4
        {
            get; private set;
        }

        /// <summary>
        /// Приведение к верхнему регистру пришедшей строки
        /// </summary>
        /// <param name="lowRegisterString"></param>
        /// <returns></returns>
        private String UpRegister(String lowRegisterString)
        {
            // A null input returns null instead of throwing; ToUpper uses the current culture.
            return lowRegisterString?.ToUpper();
        }

        /// <summary>
        /// признак включения сбора в проставляемые особые отметки.
        /// по умолчанию true
        /// </summary>
        public bool AddUtilizationTaxToSpecialMarks
        {
            get
            {
                // The view model keeps no field of its own, so the value is read straight from
                // ClientOptionManager and is shared with other code that reads that option.
                return ClientOptionManager.AddUtilizationTaxToSpecialMarks;
            }
            set
            {
                ClientOptionManager.AddUtilizationTaxToSpecialMarks = value;
                // Bindings are notified only after the new value is stored in ClientOptionManager,
                // so the UI reads it back already updated.
                OnPropertyChanged(() => AddUtilizationTaxToSpecialMarks);
            }
        }
    }

}
