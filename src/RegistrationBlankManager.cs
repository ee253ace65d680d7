/*
 * Sends each print request for a registration document to one of two printing back ends, chosen by
 * a template-type string. Any value other than "0" goes to RegistrationBlankWordManager. "0" goes
 * to RegistrationBlankReportingManager, or ends in a message for documents that have no reporting
 * path here. Most methods receive the template type as an argument, while both PSM methods read it
 * and their flags from ClientOptionManager on every call. The class keeps no state: each method
 * checks its inputs, may show a dialog, then forwards the arguments.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IS.DaldeNia.BLL.Common;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Registration.WinForms;

namespace IS.DaldeNia.UI.Registration
{
    /// <summary>
    /// Класс отвечает за заполнение и печать документов для регистрационных операций
    /// </summary>
    public static class RegistrationBlankManager
    {
        #region Методы печати документов регистрационных операций

        /// <summary>
        /// Печать СВР
        /// </summary>
        /// <param name="item">Регистрационная операция</param>
        /// <param name="parent">Родительская операция</param>
        /// <param name="aggregateGroup">Агрегаты</param>
        /// <param name="masParametrs">Особые отметки</param>
        /// <param name="removeCommas">Флаг, показывающий писать ли в бланке через запятую</param>
        /// <param name="isShortReasonIssueInPrintSVR">Заменять причину выдачи на сокращение или нет</param>
        /// <param name="templatesType">Способ печати документов</param>
        /// <param name="printSettings">Настройки печати</param>
        /// <param name="isNewBlank">Установка признака нового бланка</param>
        public static void PrintSvr(CarView item, CarOperation parent,
            Tuple<DateTime?, string>[] aggregateGroup, bool[] masParametrs,
            bool removeCommas, bool isShortReasonIssueInPrintSVR, string templatesType,
            BaseCarOperationDisplayFormSettings printSettings, bool isNewBlank, bool isRotation = false)
        {
            // A null item makes the call do nothing: nothing is printed and no message is shown.
            if (item != null)
            {
                // Only the exact string "0" selects the reporting back end; null, empty or any
                // other text takes the Word branch, because string inequality compares values.
                if (templatesType != "0")
                {
                    // Every option is forwarded here, including isRotation, which is false when
                    // the caller omits it.
                    RegistrationBlankWordManager.PrintSvr(item, parent, aggregateGroup, masParametrs,
                        removeCommas, isShortReasonIssueInPrintSVR, templatesType, printSettings, isRotation, isNewBlank);
                }
                else
                {
                    // The reporting branch receives only item and parent, so aggregateGroup,
                    // masParametrs, printSettings and all flags have no effect when the template
                    // type is "0".
                    RegistrationBlankReportingManager.PrintSvr(item, parent);
                }
            }
        }

        /// <summary>
        /// Prints the PSM document; position 0 first asks the user through PrintPSMForm, while any
        /// other position prints at once. Template type and flags come from ClientOptionManager,
        /// not from parameters.
        /// </summary>
        public static void PrintPsm(CarView item, CarOperation parent, int position)
        {
            if (item != null)
            {
                // Starting from No means that when the dialog is skipped this value cannot allow
                // printing; only position != 0 can.
                DialogResult result = DialogResult.No;
                if (position == 0)
                {
                    // The form is built from the current item, which it may replace through the
                    // callback set on the next line.
                    var printPsmForm = new PrintPSMForm(item);
                    // If the form invokes this delegate, the lambda assigns
                    // printPsmForm.GetCarView to the captured local item, so the print call below
                    // uses the form's CarView instead of the one passed in.
                    printPsmForm.GetCarViewForPrintMethod = () => item = printPsmForm.GetCarView;
                    // ShowDialog blocks until the form closes, so item is settled before the check
                    // below reads it.
                    result = printPsmForm.ShowDialog();
                }

                // Example: position 2 prints without any dialog; position 0 prints only when the
                // form returns Yes, and No or Cancel prints nothing.
                if (position != 0 || result == DialogResult.Yes)
                {
                    // The option is read again here rather than cached, so a change to the client
                    // settings applies to the next call.
                    if (ClientOptionManager.TemplatesType != "0")
                    {
                        RegistrationBlankWordManager.PrintPsm(item, parent, position, ClientOptionManager.RemoveCommas,
                            ClientOptionManager.IsPrintChangeDateInPsm, ClientOptionManager.TemplatesType);
                    }
                    else
                    {
                        // The reporting path receives IsPrintChangeDateInPsm but not RemoveCommas.
                        RegistrationBlankReportingManager.PrintPsm(item, parent, position, ClientOptionManager.IsPrintChangeDateInPsm);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same dialog and position rules as PrintPsm, but forwards printConfig,
        /// AddUtilizationTaxToSpecialMarks and fixed null and false values to the Word manager.
        /// </summary>
        public static void PrintPsm_Aug2015(CarView item, int position, CarOperation parent, BaseCarOperationDisplayFormSettings printConfig)
        {
            if (item != null)
            {
                DialogResult result = DialogResult.No;
                if (position == 0)
                {
                    var printPsmForm = new PrintPSMForm(item);
                    printPsmForm.GetCarViewForPrintMethod = () => item = printPsmForm.GetCarView;
                    result = printPsmForm.ShowDialog();
                }

                if (position != 0 || result == DialogResult.Yes)
                {
                    if (ClientOptionManager.TemplatesType != "0")
                    {
                        RegistrationBlankWordManager.PrintPsm_Aug2015(item, parent, position, ClientOptionManager.RemoveCommas,
                            ClientOptionManager.IsPrintChangeDateInPsm, ClientOptionManager.TemplatesType,
                            ClientOptionManager.AddUtilizationTaxToSpecialMarks, printConfig, null, false);
                    }
                    else
                    {
                        // With template type "0" this document cannot be printed, so only a
                        // message is shown, even after the user answered Yes in the dialog.
                        MdiManager.ShowMessage("Для заданного шаблона заполнения бланков печать выбранного документа не поддерживается");
                    }
                }
            }
        }

        /// <summary>
        /// Печать свидетельство о годности для эксплуатации агрегата
        /// </summary>
        /// <param name="item">Регистрационная операция</param>
        /// <param name="parent">Родительская операция</param>
        /// <param name="operationSpecialDocumentPurposeId">Идентификатор назначения свидетельства</param>
        /// <param name="insinspectorateLongPrintName">Инспекция закончившая провеку</param>
        /// <param name="inspectorInitialsName">Инспектор закончивший проверку</param>
        /// <param name="removeCommas">Нужно ли убирать запятые в адресе организации</param>
        /// <param name="templatesType">Тип шаблона</param>
        public static void PrintAggregateCertificate(CarView item, CarOperation parent, long operationSpecialDocumentPurposeId,
            string insinspectorateLongPrintName, string inspectorInitialsName, bool removeCommas, string templatesType)
        {
            // As in PrintSvr, a null item returns without printing or a message.
            if (item != null)
            {
                if (templatesType != "0")
                {
                    RegistrationBlankWordManager.PrintAggregateCertificate(item, parent, operationSpecialDocumentPurposeId,
                        insinspectorateLongPrintName, inspectorInitialsName, removeCommas, templatesType);
                }
                else
                {
                    // The reporting path drops the inspectorate name, inspector name and
                    // removeCommas; only the purpose identifier is kept.
                    RegistrationBlankReportingManager.PrintAggregateCertificate(item, parent, operationSpecialDocumentPurposeId);
                }
            }
        }

        /// <summary>
        /// Печать ОТС
        /// </summary>
        /// <param name="item">ОТС</param>
        /// <param name="carView">Регистрационная операция</param>
        public static void PrintCheckup(CheckupRegisteredCarOperation item, CarView carView, string templatesType)
        {
            // Unlike the item-based methods above, there is no null check here; item and carView
            // are passed on as given.
            if (templatesType != "0")
            {
                RegistrationBlankWordManager.PrintCheckup(item, carView, templatesType);
            }
            else
            {
                RegistrationBlankReportingManager.PrintCheckup(item, carView);
            }
        }

        /// <summary>
        /// Печать ОТС
        /// </summary>
        /// <param name="item">ОТС</param>
        /// <param name="carView">Регистрационная операция</param>
        /// <param name="moveYears">Кол-во лет перемещения</param>
        /// <param name="templatesType">Тип шаблонов печати документов</param>
        public static void PrintCheckupNew(CheckupRegisteredCarOperation item, CarView carView, int moveYears,
            string templatesType, bool isPrintInspectorCheckupDo, string inspectorateLongPrintName, string inspectorInitialsName)
        {
            if (templatesType != "0")
            {
                RegistrationBlankWordManager.PrintCheckupNew(item, carView, moveYears, templatesType,
                    isPrintInspectorCheckupDo, inspectorateLongPrintName, inspectorInitialsName);
            }
            else
            {
                // When WordHelper.IsService is true, the unsupported case is raised as an
                // Exception with the same text instead of being passed to MdiManager.ShowMessage,
                // so the caller gets a failure it can catch.
                if (WordHelper.IsService)
                    throw new Exception("Для заданного шаблона заполнения бланков печать выбранного документа не поддерживается");
                MdiManager.ShowMessage("Для заданного шаблона заполнения бланков печать выбранного документа не поддерживается");
            }
        }

        /// <summary>
        /// Печать ОТС для временной регистрации
        /// </summary>
        /// <param name="item">ОТС</param>
        /// <param name="carView">Регистрационная операция</param>
        public static void PrintCheckupTemp(CheckupTempRegistrationCarOperation item, TempRegistrationOperation carView, string templatesType,
            bool isStandartGrz = true)
        {
            // isStandartGrz, true by default, reaches only the Word branch; the reporting call
            // takes just item and carView.
            if (templatesType != "0")
            {
                RegistrationBlankWordManager.PrintCheckupTemp(item, carView, templatesType, isStandartGrz);
            }
            else
            {
                RegistrationBlankReportingManager.PrintCheckupTemp(item, carView);
            }
        }

        /// <summary>
        /// Печать ОТС для временной регистрации
        /// </summary>
        /// <param name="item">ОТС</param>
        /// <param name="carView">Регистрационная операция</param>
        /// <param name="moveYears">Кол-во лет перемещения</param>
        /// <param name="templatesType">Тип шаблонов печати документов</param>
        public static void PrintCheckupTempNew(CheckupTempRegistrationCarOperation item, TempRegistrationOperation carView, int moveYears,
            string templatesType, bool isPrintInspectorCheckupDo, string inspectorateLongPrintName, string inspectorInitialsName)
        {
            // Template type "0" ends in a message here; unlike PrintCheckupNew, there is no
            // WordHelper.IsService check, so no exception is thrown.
            if (templatesType != "0")
            {
                RegistrationBlankWordManager.PrintCheckupTempNew(item, carView, moveYears, templatesType,
                    isPrintInspectorCheckupDo, inspectorateLongPrintName, inspectorInitialsName);
            }
            else
            {
                MdiManager.ShowMessage("Для заданного шаблона заполнения бланков печать выбранного документа не поддерживается");
            }
        }

        /// <summary>
        /// Печать уведомления залогодержателю(при наличии нескольких ТС)
        /// </summary>
        /// <param name="item">Залогодержатель</param>
        /// <param name="listCarView">Транспортные средства</param>
        public static void PrintMortgageeOnMoreCars(MortgageOperationView item, List<CarView> listCarView, string templatesType)
        {
            // The Word branch also receives templatesType, which the reporting branch does not
            // take.
            if (templatesType != "0")
            {
                RegistrationBlankWordManager.PrintMortgageeOnMoreCars(item, listCarView, templatesType);
            }
            else
            {
                // The same list of cars is passed unchanged; this method does not check it for
                // null or empty.
                RegistrationBlankReportingManager.PrintMortgageeOnMoreCars(item, listCarView);
            }
        }

        /// <summary>
        /// Печать уведомления залогодержателю(при наличии одного ТС)
        /// </summary>
        /// <param name="item">Залогодержатель</param>
        public static void PrintMortgageeOnOneCar(MortgageOperationView item, string templatesType)
        {
            if (templatesType != "0")
            {
                // The single-car notice has no car list; only the mortgage operation and template
                // type are forwarded.
                RegistrationBlankWordManager.PrintMortgageeOnOneCar(item, templatesType);
            }
            else
            {
                RegistrationBlankReportingManager.PrintMortgageeOnOneCar(item);
            }
        }

        /// <summary>
        /// Печать транзита
        /// </summary>
        /// <param name="item">Транзит</param>
        /// <param name="removeCommas">Писать ли в бланке через запятую</param>
        public static void PrintTransit(TransitIssuanceView item, bool removeCommas, string templatesType)
        {
            // removeCommas affects only the Word branch.
            if (templatesType != "0")
            {
                RegistrationBlankWordManager.PrintTransit(item, removeCommas, templatesType);
            }
            else
            {
                // The reporting call takes only the transit view, so removeCommas is ignored for
                // template type "0".
                RegistrationBlankReportingManager.PrintTransit(item);
            }
        }

        /// <summary>
        /// Печать декларации залогодержателя(при наличии одного ТС)
        /// </summary>
        /// <param name="item">Залогодержатель</param>
        public static void PrintMortgageeDeclarationOnOneCar(MortgageOperationView item, List<CarView> listCarView, bool isMoreCare, bool removeCommas,
            string templatesType, string inspectorInitialsName)
        {
            // No template-type branch: this always calls the Word manager and passes templatesType
            // through unchanged, even when it is "0".
            RegistrationBlankWordManager.PrintMortgageeDeclarationOnOneCar(item, listCarView, isMoreCare, removeCommas, templatesType, inspectorInitialsName);
        }

        /// <summary>
        /// Печать Акта проверки
        /// </summary>
        /// <param name="item">ОТС</param>
        /// <param name="_carView">Регистрационная операция</param>
        public static void PrintBlankAktCheckup(CheckupRegisteredCarOperation item, CarView _carView, bool removeCommas,
            string templatesType, bool isPrintInspectorCheckupDo, string inspectorateLongPrintName, string inspectorInitialsName)
        {
            // Always goes to the Word manager whatever templatesType holds, forwarding the
            // inspector flag and names as given.
            RegistrationBlankWordManager.PrintBlankAktCheckup(item, _carView, removeCommas, templatesType, isPrintInspectorCheckupDo,
                inspectorateLongPrintName, inspectorInitialsName);
        }

        /// <summary>
        /// Печать Акта проверки
        /// </summary>
        public static void PrintBlankAktCheckup(CheckupTempRegistrationCarOperation checkupTempRegistrationCarOperation,
            TempRegistrationOperation tempRegistrationOperation, bool removeCommas, string templatesType,
            string inspectorateLongPrintName, string inspectorInitialsName)
        {
            // This overload for temporary registration has no isPrintInspectorCheckupDo parameter;
            // the remaining arguments go to the Word manager in the same order.
            RegistrationBlankWordManager.PrintBlankAktCheckup(checkupTempRegistrationCarOperation, tempRegistrationOperation,
                removeCommas, templatesType, inspectorateLongPrintName, inspectorInitialsName);
        }

        #endregion
    }
}
