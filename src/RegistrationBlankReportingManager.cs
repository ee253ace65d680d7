/*
 * Prints the inspection's paper forms. Each public method loads a DevExpress report layout with
 * XtraReport.FromFile from the templates folder under Application.StartupPath, writes values from
 * view or operation objects into named parameters through ParameterHelper.GetByName, and hands the
 * filled report to ReportingHelper.ShowPreview. Every public method wraps this in a try/catch that
 * passes any exception, including the NotSupportedException thrown for unsupported choices and
 * failures from reading empty nullable values, to MdiManager.ShowMessage with a form-specific
 * text. Two-sided forms are built by private builders, one per side; these do not catch, and the
 * public method passes both pages to ShowPreview as an array. The class keeps no fields, so its
 * methods share no state and may be called in any order.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI;

namespace IS.DaldeNia.UI.Registration
{
    /// <summary>
    /// Менеджер печати бланков и отчетов в инспекции
    /// </summary>
    public static class RegistrationBlankReportingManager
    {
        #region СВР

        /// <summary>
        /// Печать СВР
        /// </summary>
        /// <param name="item"></param>
        /// <param name="parent"></param>
        public static void PrintSvr(CarView item, CarOperation parent)
        {
            // Fills the SVR form for one car. Values come from item first. For the plate number,
            // series and region, and for the PSM series and number, parent is used only when
            // item's value prints as empty or whitespace. parent may be null: the null-conditional
            // access then yields null and the field gets a single space. Any exception, for
            // example from an empty OperationDate or a null PersonAddress, ends in the catch, and
            // then no preview opens.
            try
            {
                XtraReport report = XtraReport.FromFile(
                    Application.StartupPath + ReportingHelper.PathReportingTemplates + ReportingPrintTypeConsts.PrintSVR,
                    true);
                // The date is split into three fields: the month as text from StringMonth, the day
                // padded to two digits, and the year reduced to its last two digits and padded, so
                // year 2005 gives 5 and then "05". OperationDate must have a value, because Value
                // on an empty nullable throws InvalidOperationException.
                ParameterHelper.GetByName(report.Parameters, "Month").Value =
                   StringMonth.GetStringMonth(item.OperationDate.Value.Month);
                ParameterHelper.GetByName(report.Parameters, "Day").Value =
                    item.OperationDate.Value.Day.ToString().PadLeft(2, '0');
                ParameterHelper.GetByName(report.Parameters, "Year").Value =
                    (item.OperationDate.Value.Year % 100).ToString().PadLeft(2, '0');

                // Category, name, mark and SVR notes come only from item, with no fallback to
                // parent; IssueYear is converted to text.
                ParameterHelper.GetByName(report.Parameters, "CategoryCar").Value = item.Category;
                ParameterHelper.GetByName(report.Parameters, "NameCar").Value = item.CarName;
                ParameterHelper.GetByName(report.Parameters, "MarkCar").Value = item.Mark;
                ParameterHelper.GetByName(report.Parameters, "IssueYearCar").Value = item.IssueYear.ToString();
                ParameterHelper.GetByName(report.Parameters, "NoteCar").Value = item.SvrNotes;
                // Plate number: item's value is turned into text and left-padded with zeros to
                // four characters, so 12 becomes "0012". If that text is empty or whitespace,
                // parent's number is padded the same way. If that is empty too, or parent is null,
                // a single space is printed.
                ParameterHelper.GetByName(report.Parameters, "NumberGrz").Value =
                    !string.IsNullOrWhiteSpace(item.GrzNumber.ToString())
                        ? item.GrzNumber.ToString().PadLeft(4, '0')
                        : !string.IsNullOrWhiteSpace(parent?.GrzNumber.ToString())
                            ? parent.GrzNumber.ToString().PadLeft(4, '0')
                            : " ";
                // Series falls back in the same item, then parent, then single-space order,
                // without padding.
                ParameterHelper.GetByName(report.Parameters, "SerieGRZ").Value =
                    !string.IsNullOrWhiteSpace(item.GrzSerie)
                        ? item.GrzSerie
                        : !string.IsNullOrWhiteSpace(parent?.GrzSerie) ? parent.GrzSerie : " ";
                // TypeGrz takes SubtypeType as text and never falls back to parent.
                ParameterHelper.GetByName(report.Parameters, "TypeGrz").Value = item.SubtypeType.ToString();
                // Region is padded to two characters, so 7 becomes "07", with the same fallback.
                // The parent property read here is GrzCode, not GrzRegion.
                ParameterHelper.GetByName(report.Parameters, "CodeGrz").Value =
                    !string.IsNullOrWhiteSpace(item.GrzRegion.ToString())
                        ? item.GrzRegion.ToString().PadLeft(2, '0')
                        : !string.IsNullOrWhiteSpace(parent?.GrzCode.ToString())
                            ? parent.GrzCode.ToString().PadLeft(2, '0')
                            : " ";
                ParameterHelper.GetByName(report.Parameters, "ColorCar").Value = item.Color;
                // The four aggregate numbers use item's *Text properties; the aggregate
                // certificate further down reads other properties for the same fields.
                ParameterHelper.GetByName(report.Parameters, "MainAxelNumberCar").Value = item.AllAxleNumbersText;
                ParameterHelper.GetByName(report.Parameters, "TransmisionNumberCar").Value = item.TransmissionNumberText;
                ParameterHelper.GetByName(report.Parameters, "EngineNumberCar").Value = item.EngineNumberText;
                ParameterHelper.GetByName(report.Parameters, "WorkNumberCar").Value = item.WorkNumberText;

                // The owner name is spread over two parameters. Both helpers get the same text and
                // the limit 30, one filling Person1 and the other Person2, so a new limit has to
                // be written into both calls.
                ParameterHelper.GetByName(report.Parameters, "Person1").Value =
                    ReportHelper.GetFirstTillWhitespace(item.PersonName, 30);
                ParameterHelper.GetByName(report.Parameters, "Person2").Value =
                    ReportHelper.GetRestFromWhitespace(item.PersonName, 30);

                // An address of 45 characters or fewer goes wholly into Address2 and leaves
                // Address1 empty. A longer one is spread over both lines by the same pair of
                // helpers at limit 45. Length is read directly, so a null PersonAddress throws and
                // lands in the catch.
                if (item.PersonAddress.Length <= 45)
                {
                    ParameterHelper.GetByName(report.Parameters, "Address1").Value = "";
                    ParameterHelper.GetByName(report.Parameters, "Address2").Value = item.PersonAddress;
                }
                else
                {
                    ParameterHelper.GetByName(report.Parameters, "Address1").Value =
                        ReportHelper.GetFirstTillWhitespace(item.PersonAddress, 45);
                    ParameterHelper.GetByName(report.Parameters, "Address2").Value =
                        ReportHelper.GetRestFromWhitespace(item.PersonAddress, 45);
                }

                // The issue reason uses CurrentPsm whenever it has text; only otherwise is it
                // assembled from the PSM series and number.
                if (!string.IsNullOrWhiteSpace(item.CurrentPsm))
                {
                    ParameterHelper.GetByName(report.Parameters, "IssueReasonCar").Value = "ПСМ " + item.CurrentPsm;
                }
                else
                {
                    // Series and number fall back independently, so the series may come from item
                    // while the number comes from parent.
                    var serie = !string.IsNullOrWhiteSpace(item.PsmSerie)
                        ? item.PsmSerie
                        : !string.IsNullOrWhiteSpace(parent?.PsmSerie)
                            ? parent.PsmSerie
                            : " ";
                    // The PSM number is padded to six characters, so 1234 becomes "001234". When
                    // item and parent are both empty, serie and number are single spaces, and the
                    // reason reads ПСМ followed only by spaces.
                    var number = !string.IsNullOrWhiteSpace(item.PsmNumber.ToString())
                        ? item.PsmNumber.ToString().PadLeft(6, '0')
                        : !string.IsNullOrWhiteSpace(parent?.PsmNumber.ToString())
                            ? parent.PsmNumber.ToString().PadLeft(6, '0')
                            : " ";
                    ParameterHelper.GetByName(report.Parameters,
                        "IssueReasonCar").Value = "ПСМ " + serie + " " + number;
                }
                ParameterHelper.GetByName(report.Parameters, "VisibleImage").Value = "1";
                ReportingHelper.ShowPreview(report);
            }
            catch (Exception ex)
            {
                // Every catch block in this class calls ShowMessage with its own text and the
                // exception; the method then returns normally without a preview.
                MdiManager.ShowMessage(@"Ошибка при заполнении СВР.", ex);
            }
        }
        #endregion

        #region Талон ТО

        /// <summary>
        /// Печать Талона ТО на регистрируемый ТС
        /// </summary>
        /// <param name="item">параметры ТО</param>
        /// <param name="carView">карточка ТС</param>
        public static void PrintCheckup(CheckupRegisteredCarOperation item, CarView carView)
        {
            // The back side is built first and then the front, and ShowPreview receives them in
            // that order. Both builders run while the array is created, before ShowPreview is
            // called, so an exception from either one skips the preview entirely and ends in this
            // catch.
            try
            {
                XtraReport[] report = { PrintCheckupBack(item, carView), PrintCheckupFront(item, carView) };
                ReportingHelper.ShowPreview(report);
            }
            catch (Exception ex)
            {
                MdiManager.ShowMessage(@"Ошибка при заполнении талона ТО.", ex);
            }
        }

        /// <summary>
        /// Оборотная, Печать Талона Ио
        /// </summary>
        /// <returns></returns>        
        private static XtraReport PrintCheckupBack(CheckupRegisteredCarOperation item, CarView carView)
        {
            // Builds the back of the checkup coupon from the car card. It loads the same
            // PrintTOBack template as the temporary-registration back side, so both builders fill
            // the same parameter names: CarName, GRZ, Inspectorate, InspectorateNext,
            // SpecialNote1, SpecialNote2 and VisibleImage.
            var report = XtraReport.FromFile(
                Application.StartupPath + ReportingHelper.PathReportingTemplates + ReportingPrintTypeConsts.PrintTOBack,
                true);
            ParameterHelper.GetByName(report.Parameters, "CarName").Value = carView.CarNameAndMark;
            // The plate is number, series and region joined by spaces. The 0000 format pads the
            // number to four digits and the region is padded to two, so number 12 with region 5
            // gives "0012 <series> 05". The front side uses the identical expression, so both
            // sides show the same plate.
            ParameterHelper.GetByName(report.Parameters, "GRZ").Value =
                                $"{carView.GrzNumber:0000} {carView.GrzSerie} {carView.GrzRegion.ToString().PadLeft(2, '0')}";
            // The inspectorate name is spread over two parameters at limit 15, and the special
            // marks over two at limit 30. Each pair passes the same text and limit to both
            // helpers.
            ParameterHelper.GetByName(report.Parameters, "Inspectorate").Value =
                ReportHelper.GetFirstTillWhitespace(carView.Inspectorate, 15);
            ParameterHelper.GetByName(report.Parameters, "InspectorateNext").Value =
                ReportHelper.GetRestFromWhitespace(carView.Inspectorate, 15);
            ParameterHelper.GetByName(report.Parameters, "SpecialNote1").Value =
                ReportHelper.GetFirstTillWhitespace(item.SpecialMarks, 30);
            ParameterHelper.GetByName(report.Parameters, "SpecialNote2").Value =
                ReportHelper.GetRestFromWhitespace(item.SpecialMarks, 30);
            ParameterHelper.GetByName(report.Parameters, "VisibleImage").Value = "1";
            return report;
        }

        /// <summary>
        /// Лицевая, Печать Талона Ио
        /// </summary>
        /// <returns></returns>
        private static XtraReport PrintCheckupFront(CheckupRegisteredCarOperation item, CarView carView)
        {
            // As on the back page, a failure reaches the caller, which shows the message.
            XtraReport report = XtraReport.FromFile(
                Application.StartupPath + ReportingHelper.PathReportingTemplates + ReportingPrintTypeConsts.PrintTOFront,
                true);
            // The front gets only the plate and VisibleImage; the plate expression is the same as
            // on the back.
            ParameterHelper.GetByName(report.Parameters, "GRZ").Value =
                            $"{carView.GrzNumber:0000} {carView.GrzSerie} {carView.GrzRegion.ToString().PadLeft(2, '0')}";
            ParameterHelper.GetByName(report.Parameters, "VisibleImage").Value = "1";
            return report;
        }
        #endregion

        #region Талон ТО для временной регистрации

        /// <summary>
        /// Печать Талона ТО при временной регистрации
        /// </summary>
        /// <param name="item">параметры ТО</param>
        /// <param name="carView">карточка ТС</param>
        public static void PrintCheckupTemp(CheckupTempRegistrationCarOperation item, TempRegistrationOperation carView)
        {
            // Same two-sided flow as PrintCheckup, with data from a temporary registration: back
            // first, then front, and any exception from either builder is caught here.
            try
            {
                XtraReport[] report = { PrintCheckupTempBack(item, carView), PrintCheckupTempFront(item, carView) };
                ReportingHelper.ShowPreview(report);
            }
            catch (Exception ex)
            {
                MdiManager.ShowMessage(@"Ошибка при заполнении талона ТО для временной регистрации.", ex);
            }
        }

        /// <summary>
        /// Оборотная, Печать Талона Ио при временной регистрации
        /// </summary>
        /// <param name="item"></param>
        /// <param name="carView"></param>
        /// <returns></returns>
        private static XtraReport PrintCheckupTempBack(CheckupTempRegistrationCarOperation item,
            TempRegistrationOperation carView)
        {
            // Reuses the registered-car PrintTOBack template but fills it from
            // TempRegistrationOperation.
            var report = XtraReport.FromFile(
                Application.StartupPath + ReportingHelper.PathReportingTemplates + ReportingPrintTypeConsts.PrintTOBack,
                true);
            // The inspectorate name is fetched by id through InspectorateDAO on a new
            // UnitOfWork(false). Inspectorate_Id must have a value, otherwise Value throws. The
            // result's Name is read directly. Either failure travels up to PrintCheckupTemp's
            // catch.
            var inspectorate = new InspectorateDAO(new UnitOfWork(false)).GetById(carView.Inspectorate_Id.Value);
            // The car name is Name and MarkName joined by one space. GRZNumber is printed exactly
            // as stored, with none of the padding the registered-car coupon applies.
            ParameterHelper.GetByName(report.Parameters, "CarName").Value = carView.Name + " " + carView.MarkName;
            ParameterHelper.GetByName(report.Parameters, "GRZ").Value = carView.GRZNumber;
            // Inspectorate split at 15 and special marks at 30, the same limits as the
            // registered-car back side.
            ParameterHelper.GetByName(report.Parameters, "Inspectorate").Value =
                ReportHelper.GetFirstTillWhitespace(inspectorate.Name, 15);
            ParameterHelper.GetByName(report.Parameters, "InspectorateNext").Value =
                ReportHelper.GetRestFromWhitespace(inspectorate.Name, 15);
            ParameterHelper.GetByName(report.Parameters, "SpecialNote1").Value =
                ReportHelper.GetFirstTillWhitespace(item.SpecialMarks, 30);
            ParameterHelper.GetByName(report.Parameters, "SpecialNote2").Value =
                ReportHelper.GetRestFromWhitespace(item.SpecialMarks, 30);
            ParameterHelper.GetByName(report.Parameters, "VisibleImage").Value =
                                  "1";

            return report;
        }

        /// <summary>
        /// Лицевая, Печать Талона Ио временной регистрации
        /// </summary>
        /// <param name="item"></param>
        /// <param name="carView"></param>
        /// <returns></returns>
        private static XtraReport PrintCheckupTempFront(CheckupTempRegistrationCarOperation item,
                                                        TempRegistrationOperation carView)
        {
            // The front loads the same PrintTOFront template as the registered-car coupon and sets
            // only the unformatted plate and VisibleImage.
            var report = XtraReport.FromFile(
                  Application.StartupPath + ReportingHelper.PathReportingTemplates + ReportingPrintTypeConsts.PrintTOFront,
                  true);
            ParameterHelper.GetByName(report.Parameters, "GRZ").Value =
                                  carView.GRZNumber;
            ParameterHelper.GetByName(report.Parameters, "VisibleImage").Value =
                                  "1";

            return report;
        }
        #endregion

        #region Агрегаты

        /// <summary>
        /// Печать справки на агрегат
        /// </summary>
        /// <param name="item"></param>
        /// <param name="parent"></param>
        /// <param name="operationSpecialDocumentPurposeId"></param>
        public static void PrintAggregateCertificate(CarView item, CarOperation parent, long operationSpecialDocumentPurposeId)
        {
            // Builds the certificate for one aggregate. operationSpecialDocumentPurposeId selects
            // which aggregate is named and which of parent's numbers is printed. parent is
            // dereferenced throughout without a null check, so it must be present. item supplies
            // the inspectorate, car name, year, axle numbers, owner and date.
            try
            {
                XtraReport report = XtraReport.FromFile(
                    Application.StartupPath + ReportingHelper.PathReportingTemplates +
                    ReportingPrintTypeConsts.PrintAggregate, true);
                // The inspectorate name is spread over two parameters at limit 80.
                ParameterHelper.GetByName(report.Parameters, "Inspectorate").Value =
                    ReportHelper.GetFirstTillWhitespace(item.Inspectorate, 80);
                ParameterHelper.GetByName(report.Parameters, "InspectorateNext").Value =
                    ReportHelper.GetRestFromWhitespace(item.Inspectorate, 80);
                // numeral starts null and each branch sets it. An id matching none of the five
                // constants throws NotSupportedException with the id in its text, which the catch
                // turns into the error dialog, so no certificate is shown. Example: the Engine
                // constant gives "Двигатель №" followed by parent.EngineNumber.
                string numeral = null;
                if (operationSpecialDocumentPurposeId == OperationSpecialDocumentPurposeConsts.MainAxle)
                {
                    numeral = "Основной мост №" + parent.MainAxleNumber;
                }
                else if (operationSpecialDocumentPurposeId == OperationSpecialDocumentPurposeConsts.OtherAxles)
                {
                    numeral = "Дополнительный мост №" + parent.OtherAxleNumbers;
                }
                else if (operationSpecialDocumentPurposeId == OperationSpecialDocumentPurposeConsts.Transmission)
                {
                    numeral = "Коробка передач №" + parent.TransmissionNumber;
                }
                else if (operationSpecialDocumentPurposeId == OperationSpecialDocumentPurposeConsts.Engine)
                {
                    numeral = "Двигатель №" + parent.EngineNumber;
                }
                else if (operationSpecialDocumentPurposeId == OperationSpecialDocumentPurposeConsts.Work)
                {
                    numeral = "Рама №" + parent.WorkNumber;
                }
                else throw new NotSupportedException($"Неподдерживаемый тип агрегата: {operationSpecialDocumentPurposeId}");
                ParameterHelper.GetByName(report.Parameters, "NameNumberAggregate").Value = numeral;
                // Car name and mark are joined with a space and spread over two parameters at
                // limit 22.
                ParameterHelper.GetByName(report.Parameters, "CarNameMark").Value =
                    ReportHelper.GetFirstTillWhitespace(item.CarName + " " + item.Mark, 22);
                ParameterHelper.GetByName(report.Parameters, "CarNameMark2").Value =
                    ReportHelper.GetRestFromWhitespace(item.CarName + " " + item.Mark, 22);
                // Here the plate comes only from parent: the number is padded to four, the code is
                // inserted unpadded, and there is no fallback to item.
                ParameterHelper.GetByName(report.Parameters, "GRZ").Value =
                    $"{parent.GrzNumber.ToString().PadLeft(4, '0')} {parent.GrzSerie} {parent.GrzCode}";
                ParameterHelper.GetByName(report.Parameters, "IssueYearCar").Value = item.IssueYear.ToString();
                // The main axle comes from item.AllAxleNumbers. The transmission, engine and work
                // numbers come from parent and pass through CarValidate.CheckAggregateNumber
                // before printing.
                ParameterHelper.GetByName(report.Parameters, "MainAxleNumberCar").Value = item.AllAxleNumbers;
                ParameterHelper.GetByName(report.Parameters, "TransmisionNumberCar").Value =
                    Platform.Core.Data.Domain.Registration.CarValidate.CheckAggregateNumber(parent.TransmissionNumber);
                ParameterHelper.GetByName(report.Parameters, "ModelNumberEngine").Value =
                    Platform.Core.Data.Domain.Registration.CarValidate.CheckAggregateNumber(parent.EngineNumber);
                ParameterHelper.GetByName(report.Parameters, "WorkNumberCar").Value =
                    Platform.Core.Data.Domain.Registration.CarValidate.CheckAggregateNumber(parent.WorkNumber);
                ParameterHelper.GetByName(report.Parameters, "ColorCar").Value = parent.Color;
                // The SVR number is padded to six, so 1234 prints "001234". SVR is a fixed label
                // string, and the issuer is taken from parent.SvrIssue.
                ParameterHelper.GetByName(report.Parameters, "NumberSVR").Value =
                    parent.SvrNumber.ToString().PadLeft(6, '0');
                ParameterHelper.GetByName(report.Parameters, "SerieSVR").Value = parent.SvrSerie;
                ParameterHelper.GetByName(report.Parameters, "SVR").Value = "свидетельство о регистрации";
                ParameterHelper.GetByName(report.Parameters, "SVRIssue").Value = parent.SvrIssue;
                // The owner name is split at limit 60. The remainder, or an empty string when the
                // helper gives null, seeds PersonNext so that the address can be appended after
                // it.
                ParameterHelper.GetByName(report.Parameters, "Person").Value =
                    ReportHelper.GetFirstTillWhitespace(item.PersonName, 60);
                ParameterHelper.GetByName(report.Parameters, "PersonNext").Value =
                    ReportHelper.GetRestFromWhitespace(item.PersonName, 60) ?? string.Empty;

                // The address follows the name remainder with a leading ", "; its first part is
                // appended to PersonNext and the rest goes to PersonNext3. When the remainder is
                // at most 15 characters, the first part's limit is 45 minus that length, so a
                // 10-character remainder leaves 35 and no remainder leaves 45. A remainder longer
                // than 15 uses limit 50. The remainder is recomputed by calling
                // GetRestFromWhitespace again with the same arguments.
                if ((ReportHelper.GetRestFromWhitespace(item.PersonName, 60)?.Length ?? 0) <= 15)
                {
                    var personAddressLength = 45 - (ReportHelper.GetRestFromWhitespace(item.PersonName, 60)?.Length ?? 0);
                    // Value is typed object, so += concatenates the string onto the text already
                    // stored instead of replacing it.
                    ParameterHelper.GetByName(report.Parameters, "PersonNext").Value += ReportHelper.GetFirstTillWhitespace(", " + item.PersonAddress, personAddressLength);
                    ParameterHelper.GetByName(report.Parameters, "PersonNext3").Value =
                        ReportHelper.GetRestFromWhitespace(", " + item.PersonAddress, personAddressLength);
                }
                else
                {
                    ParameterHelper.GetByName(report.Parameters, "PersonNext").Value += ReportHelper.GetFirstTillWhitespace(", " + item.PersonAddress, 50);
                    ParameterHelper.GetByName(report.Parameters, "PersonNext3").Value =
                        ReportHelper.GetRestFromWhitespace(", " + item.PersonAddress, 50);
                }
                // Date fields as on the SVR: a two-digit day, the month as text and a two-digit
                // year. OperationDate must have a value.
                ParameterHelper.GetByName(report.Parameters, "Day").Value =
                    item.OperationDate.Value.Day.ToString().PadLeft(2, '0');
                ParameterHelper.GetByName(report.Parameters, "Month").Value =
                    StringMonth.GetStringMonth(item.OperationDate.Value.Month);
                ParameterHelper.GetByName(report.Parameters, "Year").Value =
                    (item.OperationDate.Value.Year % 100).ToString().PadLeft(2, '0');

                // The inspector name comes from Current.Inspector, not from item or parent.
                ParameterHelper.GetByName(report.Parameters, "InspectorName").Value = Current.Inspector.InitialsName;
                ParameterHelper.GetByName(report.Parameters, "VisibleImage").Value = "1";
                ReportingHelper.ShowPreview(report);
            }
            catch (Exception ex)
            {
                MdiManager.ShowMessage(@"Ошибка при заполнении свидетельства на агрегат.", ex);
            }
        }
        #endregion

        #region ПСМ

        /// <summary>
        /// Печать ПСМ
        /// </summary>
        /// <param name="item"></param>
        /// <param name="parent"></param>
        /// <param name="position"></param>
        /// <param name="isPrintChangeDateInPsm"></param>
        public static void PrintPsm(CarView item, CarOperation parent, int position, bool isPrintChangeDateInPsm)
        {
            // position picks one of seven PSM templates, 0 to 6. Only position 0 also gets the
            // car's descriptive fields; every position then receives the shared fields after the
            // switch. Any other position throws NotSupportedException, which the catch reports
            // with the PSM message.
            try
            {
                // report starts null. Every case either assigns it or throws, so it is always set
                // before the shared block below.
                XtraReport report = null;
                switch (position)
                {
                    case 0:
                        report = XtraReport.FromFile(
                            Application.StartupPath + ReportingHelper.PathReportingTemplates +
                            ReportingPrintTypeConsts.PrintPSM, true);
                        // Car name plus mark is split at 40, and the origin factory name at 45;
                        // the factory address is printed whole.
                        ParameterHelper.GetByName(report.Parameters, "CarName").Value =
                            ReportHelper.GetFirstTillWhitespace(item.CarName + " " + item.Mark, 40);
                        ParameterHelper.GetByName(report.Parameters, "CarName2").Value =
                            ReportHelper.GetRestFromWhitespace(item.CarName + " " + item.Mark, 40);
                        ParameterHelper.GetByName(report.Parameters, "Factory").Value =
                            ReportHelper.GetFirstTillWhitespace(item.OriginFactoryName, 45);
                        ParameterHelper.GetByName(report.Parameters, "Factory2").Value =
                            ReportHelper.GetRestFromWhitespace(item.OriginFactoryName, 45);
                        ParameterHelper.GetByName(report.Parameters, "AddressFactory").Value =
                            item.OriginFactoryAddress;
                        ParameterHelper.GetByName(report.Parameters, "MoverTypeCar").Value = item.MoverType;
                        ParameterHelper.GetByName(report.Parameters, "Gabarit").Value = item.Dimensions;
                        ParameterHelper.GetByName(report.Parameters, "SpeedCar").Value = item.MaxSpeed.ToString();
                        ParameterHelper.GetByName(report.Parameters, "WeightCar").Value = item.Mass.ToString();
                        ParameterHelper.GetByName(report.Parameters, "Certificate").Value = item.CertificateNumber;
                        // Issuer and issue date are joined by a space and then trimmed, so an
                        // empty or null issuer leaves just the date, without a leading space.
                        ParameterHelper.GetByName(report.Parameters, "IssueCertificate").Value =
                            (item.CertificateIssued + " " + item.CertificateIssueDate).Trim();
                        ParameterHelper.GetByName(report.Parameters, "IssueYearCar").Value = item.IssueYear.ToString();
                        ParameterHelper.GetByName(report.Parameters, "ColorCar").Value = item.Color;


                        ParameterHelper.GetByName(report.Parameters, "MainAxleNumberCar").Value =
                            item.AllAxleNumbersText;
                        ParameterHelper.GetByName(report.Parameters, "TransmisionNumberCar").Value =
                            item.TransmissionNumberText;
                        ParameterHelper.GetByName(report.Parameters, "EngineNumberCar").Value = item.EngineNumberText;
                        ParameterHelper.GetByName(report.Parameters, "WorkNumberCar").Value = item.WorkNumberText;


                        // The owner name is split at a limit of only 8 between Person and Person2,
                        // while the address is printed whole.
                        ParameterHelper.GetByName(report.Parameters, "Person").Value =
                            ReportHelper.GetFirstTillWhitespace(item.PersonName, 8);
                        ParameterHelper.GetByName(report.Parameters, "Person2").Value =
                            ReportHelper.GetRestFromWhitespace(item.PersonName, 8);
                        ParameterHelper.GetByName(report.Parameters, "AddressPerson").Value = item.PersonAddress;
                        // Power is printed with two decimals, in the current culture's decimal
                        // separator: the kW value first, then the second value in parentheses. For
                        // example, 73.5 and 100 give "73.50 (100.00)".
                        ParameterHelper.GetByName(report.Parameters, "PowerCar").Value =
                            $"{item.EnginePowerKWRounded:0.00} ({item.EnginePowerLSRounded:0.00})";
                        break;

                    case 1:
                        report = XtraReport.FromFile(
                            Application.StartupPath + ReportingHelper.PathReportingTemplates +
                            ReportingPrintTypeConsts.PrintPSM1,
                            true);
                        break;

                    case 2:
                        report = XtraReport.FromFile(
                            Application.StartupPath + ReportingHelper.PathReportingTemplates +
                            ReportingPrintTypeConsts.PrintPSM2,
                            true);
                        break;

                    case 3:
                        report = XtraReport.FromFile(
                            Application.StartupPath + ReportingHelper.PathReportingTemplates +
                            ReportingPrintTypeConsts.PrintPSM3,
                            true);
                        break;

                    case 4:
                        report = XtraReport.FromFile(
                            Application.StartupPath + ReportingHelper.PathReportingTemplates +
                            ReportingPrintTypeConsts.PrintPSM4,
                            true);
                        break;

                    case 5:
                        report = XtraReport.FromFile(
                            Application.StartupPath + ReportingHelper.PathReportingTemplates +
                            ReportingPrintTypeConsts.PrintPSM5,
                            true);
                        break;

                    case 6:
                        report = XtraReport.FromFile(
                            Application.StartupPath + ReportingHelper.PathReportingTemplates +
                            ReportingPrintTypeConsts.PrintPSM6,
                            true);
                        break;

                    default:
                        throw new NotSupportedException($"Неподдерживемый тип печати ПСМ: {position}");
                }

                // Only the first part of the inspectorate name, at limit 80, is printed; no
                // second-line parameter is set on the PSM.
                ParameterHelper.GetByName(report.Parameters, "Inspectorate").Value =
                    ReportHelper.GetFirstTillWhitespace(item.Inspectorate, 80);
                // The PSM pads the plate number to six characters rather than the SVR's four, so
                // 12 becomes "000012". Series and region use the same item, then parent, then
                // single-space fallback as elsewhere.
                ParameterHelper.GetByName(report.Parameters, "NumberGRZ").Value =
                    !string.IsNullOrWhiteSpace(item.GrzNumber.ToString())
                        ? item.GrzNumber.ToString().PadLeft(6, '0')
                          : !string.IsNullOrWhiteSpace(parent?.GrzNumber.ToString()) ? parent.GrzNumber.ToString().PadLeft(6, '0') : " ";
                ParameterHelper.GetByName(report.Parameters, "SerieGRZ").Value =
                    !string.IsNullOrWhiteSpace(item.GrzSerie)
                                      ? item.GrzSerie
                                      : !string.IsNullOrWhiteSpace(parent?.GrzSerie)
                                            ? parent.GrzSerie
                                            :  " ";
                ParameterHelper.GetByName(report.Parameters, "CodeGRZ").Value =
                    !string.IsNullOrWhiteSpace(item.GrzRegion.ToString())
                        ? item.GrzRegion.ToString().PadLeft(2, '0')
                        : !string.IsNullOrWhiteSpace(parent?.GrzCode.ToString()) ? parent.GrzCode.ToString().PadLeft(2, '0') : " ";

                // The SVR series and number fall back the same way, with the number padded to six.
                ParameterHelper.GetByName(report.Parameters, "SerieSVR").Value = !string.IsNullOrWhiteSpace(item.SvrSerie)
                    ? item.SvrSerie
                    : !string.IsNullOrWhiteSpace(parent?.SvrSerie) ? parent.SvrSerie : " ";
                ParameterHelper.GetByName(report.Parameters, "NumberSVR").Value = !string.IsNullOrWhiteSpace(item.SvrNumber.ToString())
                    ? item.SvrNumber.ToString().PadLeft(6, '0')
                    : !string.IsNullOrWhiteSpace(parent?.SvrNumber.ToString()) ? parent.SvrNumber.ToString().PadLeft(6, '0') : " ";

                // выводим дату последнего изменения или дату регистрации
                if (isPrintChangeDateInPsm)
                {
                    // The chosen date is formatted dd.MM.yyyy. A nullable date with no value
                    // interpolates to an empty string instead of throwing.
                    ParameterHelper.GetByName(report.Parameters, "OperationDate").Value = $"{item.OperationDate:dd.MM.yyyy}";
                }
                else
                {
                    ParameterHelper.GetByName(report.Parameters, "OperationDate").Value = $"{item.RegistrationDate:dd.MM.yyyy}";
                }

                // SpecialNotes goes whole into SpecialNote1.
                ParameterHelper.GetByName(report.Parameters, "SpecialNote1").Value = item.SpecialNotes;
                ParameterHelper.GetByName(report.Parameters, "VisibleImage").Value = "1";
                ReportingHelper.ShowPreview(report);
            }
            catch (Exception ex)
            {
                MdiManager.ShowMessage(@"Ошибка при заполнении ПСМ.", ex);
            }
        }
        #endregion

        #region Залог

        /// <summary>
        /// Печать справки на залог 1 машины
        /// </summary>
        /// <param name="item"></param>
        public static void PrintMortgageeOnOneCar(MortgageOperationView item)
        {
            try
            {
                // Fills the pledge certificate for a single car entirely from
                // MortgageOperationView. There is no parent fallback, and plate and SVR values are
                // printed as stored apart from padding.
                XtraReport report = XtraReport.FromFile(
                    Application.StartupPath + ReportingHelper.PathReportingTemplates +
                    ReportingPrintTypeConsts.PrintMortgageeOneCar, true);
                ParameterHelper.GetByName(report.Parameters, "CarNameMark").Value =
                    ReportHelper.GetFirstTillWhitespace(item.CarName, 22);
                ParameterHelper.GetByName(report.Parameters, "CarNameMark2").Value =
                    ReportHelper.GetRestFromWhitespace(item.CarName, 22);
                // Plate code and series are used as they are; the number is padded to six
                // characters.
                ParameterHelper.GetByName(report.Parameters, "CodeGRZ").Value = item.IssueGrzCode;
                ParameterHelper.GetByName(report.Parameters, "SerieGRZ").Value = item.IssueGrzSerie;
                ParameterHelper.GetByName(report.Parameters, "NumberGRZ").Value =
                    item.IssueGrzNumber.ToString().PadLeft(6, '0');
                ParameterHelper.GetByName(report.Parameters, "WorkNumberCar").Value = item.WorkNumberText;
                ParameterHelper.GetByName(report.Parameters, "ModelNumberEngine").Value = item.EngineNumberText;
                ParameterHelper.GetByName(report.Parameters, "MainAxleNumberCar").Value = item.MainAxleNumberText;
                ParameterHelper.GetByName(report.Parameters, "TransmisionNumberCar").Value = item.TransmissionNumberText;
                ParameterHelper.GetByName(report.Parameters, "NumberSVR").Value =
                    item.IssueSvrNumber.ToString().PadLeft(6, '0');
                ParameterHelper.GetByName(report.Parameters, "SerieSVR").Value = item.IssueSvrSerie;
                // A PSM number without a value prints as a single space, while one with a value is
                // padded to six, so 42 gives "000042".
                ParameterHelper.GetByName(report.Parameters, "NumberPSM").Value = item.PSMNumber.HasValue ? item.PSMNumber.ToString().PadLeft(6, '0') : " ";
                ParameterHelper.GetByName(report.Parameters, "SeriePSM").Value = item.PSMSerie;
                // The owner name is split at 12 and the mortgagee name at 19. When a second part
                // is null it is replaced by a single space.
                ParameterHelper.GetByName(report.Parameters, "Person").Value =
                    ReportHelper.GetFirstTillWhitespace(item.Name, 12);
                ParameterHelper.GetByName(report.Parameters, "PersonNext").Value = ReportHelper.GetRestFromWhitespace(item.Name, 12) ?? " ";
                ParameterHelper.GetByName(report.Parameters, "MortgageeName").Value =
                    ReportHelper.GetFirstTillWhitespace(item.MortgageeName, 19);
                ParameterHelper.GetByName(report.Parameters, "MortgageeName2").Value =
                    ReportHelper.GetRestFromWhitespace(item.MortgageeName, 19) ?? " ";
                ParameterHelper.GetByName(report.Parameters, "ReasonText").Value =
                    item.MortgageContractNumber;
                // The pledge period is counted in calendar months from the year and month of both
                // dates, ignoring the day. From March of one year to January two years later gives
                // 2*12 + (1-3) = 22. An end month before the start month gives a negative count.
                // The parameter then holds an int, while the else branch stores an empty string
                // when either date is missing.
                if (item.AgreementEndDate.HasValue && item.AgreementDate.HasValue)
                {
                    var yearPeriod = item.AgreementEndDate.Value.Year - item.AgreementDate.Value.Year;
                    var monthPeriod = item.AgreementEndDate.Value.Month - item.AgreementDate.Value.Month;
                    var commonPeriod = yearPeriod * 12 + monthPeriod;
                    ParameterHelper.GetByName(report.Parameters, "PeriodText").Value = commonPeriod;
                }
                else
                {
                    ParameterHelper.GetByName(report.Parameters, "PeriodText").Value = "";
                }
                // IsStayText carries CarIsTransmittedText unchanged.
                ParameterHelper.GetByName(report.Parameters, "IsStayText").Value =
                        item.CarIsTransmittedText;
                ParameterHelper.GetByName(report.Parameters, "Day").Value =
                    item.OperationDate.Value.Day.ToString().PadLeft(2, '0');
                ParameterHelper.GetByName(report.Parameters, "Month").Value =
                    StringMonth.GetStringMonth(item.OperationDate.Value.Month);
                ParameterHelper.GetByName(report.Parameters, "Year").Value =
                    (item.OperationDate.Value.Year % 100).ToString().PadLeft(2, '0');

                // The inspector name comes from the view, unlike the aggregate certificate, which
                // reads Current.Inspector. The inspectorate name is split at 60, with a single
                // space when the second part is null.
                ParameterHelper.GetByName(report.Parameters, "InspectorName").Value = item.InspectorName;
                ParameterHelper.GetByName(report.Parameters, "Inspectorate").Value =
                    ReportHelper.GetFirstTillWhitespace(item.InspectorateName, 60);
                ParameterHelper.GetByName(report.Parameters, "InspectorateNext").Value =
                    ReportHelper.GetRestFromWhitespace(item.InspectorateName, 60) ?? " ";
                ParameterHelper.GetByName(report.Parameters, "VisibleImage").Value = "1";

                ReportingHelper.ShowPreview(report);
            }
            catch (Exception ex)
            {
                MdiManager.ShowMessage(@"Ошибка при заполнении свидетельства о залоге на 1 машину.", ex);
            }
        }

        /// <summary>
        /// Печать справки на залог группы машин
        /// </summary>
        /// <param name="item"></param>
        /// <param name="listCarView"></param>
        public static void PrintMortgageeOnMoreCars(MortgageOperationView item, System.Collections.Generic.List<CarView> listCarView)
        {
            // Both pages are built before the preview opens. A failure of either page reaches the
            // catch below.
            try
            {
                // The front is created first and then the back, from the same item and list, and
                // ShowPreview receives them in that order.
                XtraReport[] report = { PrintMortgageeOnMoreCarFront(item, ref listCarView), PrintMortgageeOnMoreCarBack(item, ref listCarView) };
                ReportingHelper.ShowPreview(report);
            }
            catch (Exception ex)
            {
                MdiManager.ShowMessage(@"Ошибка при заполнении свидетельства о залоге на группу машин.", ex);
            }
        }

        /// <summary>
        /// лицевая, Печать справки на залог группы машин
        /// </summary>
        /// <param name="item"></param>
        /// <param name="listCarView"></param>
        /// <returns></returns>
        private static XtraReport PrintMortgageeOnMoreCarFront(MortgageOperationView item, ref System.Collections.Generic.List<CarView> listCarView)
        {
            // Any failure is passed on to the caller, which shows the message.
            var report = XtraReport.FromFile(
                      Application.StartupPath + ReportingHelper.PathReportingTemplates + ReportingPrintTypeConsts.PrintMortgageeMoreCarFront,
                      true);
            // Cars are printed as rows of a ZalogMoreCars dataset rather than as parameters. The
            // front always gets exactly 18 rows: list positions 0 to 17 become rows numbered "1"
            // to "18", and when the list is shorter the remaining positions become empty rows.
            var ds = new ZalogMoreCars();
            // The first table of the dataset is cast to its typed table so that AddReportTableRow
            // can be called.
            var dt = ds.Tables[0] as ZalogMoreCars.ReportTableDataTable;
            for (var i = 0; i < 18; i++)
            {
                CarView car = null;
                if (listCarView.Count > i)
                {
                    car = listCarView[i];
                    // Each row holds the row number as text, the car's name and mark, issued
                    // plate, aggregate numbers, issued SVR and current PSM. Its last value is the
                    // pledge's CarIsTransmittedText, which is the same on every row.
                    dt.AddReportTableRow((i + 1).ToString(), car.CarNameAndMark, car.IssuedGrz, car.WorkNumberText,
                        car.EngineNumberText, car.TransmissionNumberText,
                        car.AllAxleNumbersText, car.IssuedSvr, car.CurrentPsm,
                        item.CarIsTransmittedText);
                }
                else
                {
                    // Rows.Add() with no values appends a row holding only default values, which
                    // keeps the table at its fixed length.
                    dt.Rows.Add();
                }
            }

            // The report binds to the dataset through the table's name, so DataMember has to name
            // a table inside the DataSource assigned next.
            report.DataMember = dt.TableName;
            report.DataSource = ds;

            // On the front, the owner and mortgagee names get only a first part, at limits 70 and
            // 80, and the contract number is printed whole; the back splits the contract number at
            // 30.
            ParameterHelper.GetByName(report.Parameters, "Person").Value =
                    ReportHelper.GetFirstTillWhitespace(item.Name, 70);

            ParameterHelper.GetByName(report.Parameters, "MortgageeName").Value =
                    ReportHelper.GetFirstTillWhitespace(item.MortgageeName, 80);
            ParameterHelper.GetByName(report.Parameters, "ReasonText").Value =
                item.MortgageContractNumber;

            // Same month arithmetic as on the single-car certificate, with the same empty-string
            // case when a date is missing.
            if (item.AgreementEndDate.HasValue && item.AgreementDate.HasValue)
            {
                var yearPeriod = item.AgreementEndDate.Value.Year - item.AgreementDate.Value.Year;
                var monthPeriod = item.AgreementEndDate.Value.Month - item.AgreementDate.Value.Month;
                var commonPeriod = yearPeriod * 12 + monthPeriod;
                ParameterHelper.GetByName(report.Parameters, "PeriodText").Value = commonPeriod;
            }
            else
            {
                ParameterHelper.GetByName(report.Parameters, "PeriodText").Value = "";
            }


            // The operation date is printed on the front only, split into day, month text and
            // two-digit year; OperationDate must have a value.
            ParameterHelper.GetByName(report.Parameters, "Day").Value =
                item.OperationDate.Value.Day.ToString().PadLeft(2, '0');
            ParameterHelper.GetByName(report.Parameters, "Month").Value =
                StringMonth.GetStringMonth(item.OperationDate.Value.Month);
            ParameterHelper.GetByName(report.Parameters, "Year").Value =
                (item.OperationDate.Value.Year % 100).ToString().PadLeft(2, '0');

            // Both sides of this form assign the int 1 to VisibleImage, while the other forms in
            // this class assign the string "1".
            ParameterHelper.GetByName(report.Parameters, "VisibleImage").Value = 1;
            return report;
        }

        /// <summary>
        /// оборотная, Печать справки на залог группы машин
        /// </summary>
        /// <param name="item"></param>
        /// <param name="listCarView"></param>
        /// <returns></returns>
        private static XtraReport PrintMortgageeOnMoreCarBack(MortgageOperationView item, ref System.Collections.Generic.List<CarView> listCarView)
        {
            var report = XtraReport.FromFile(
                      Application.StartupPath + ReportingHelper.PathReportingTemplates + ReportingPrintTypeConsts.PrintMortgageeMoreCarBack,
                      true);
            var ds = new ZalogMoreCars();
            var dt = ds.Tables[0] as ZalogMoreCars.ReportTableDataTable;
            // The back continues the numbering: list positions 18 to 39 become rows "19" to "40",
            // 22 rows in all, with empty rows when the list is shorter. Cars at position 40 or
            // later appear on neither side.
            for (var i = 18; i < 40; i++)
            {
                CarView car = null;
                if (listCarView.Count > i)
                {
                    car = listCarView[i];
                    dt.AddReportTableRow((i + 1).ToString(), car.CarNameAndMark, car.IssuedGrz, car.WorkNumberText,
                        car.EngineNumberText, car.TransmissionNumberText,
                        car.AllAxleNumbersText, car.IssuedSvr, car.CurrentPsm,
                        item.CarIsTransmittedText);
                }
                else
                {
                    dt.Rows.Add();
                }
            }

            report.DataMember = dt.TableName;
            report.DataSource = ds;


            // The contract number is split over ReasonText and ReasonTextNext at limit 30, with a
            // single space when the second part is null. The inspectorate name is handled the same
            // way at limit 60.
            ParameterHelper.GetByName(report.Parameters, "ReasonText").Value =
               ReportHelper.GetFirstTillWhitespace(item.MortgageContractNumber, 30);
            ParameterHelper.GetByName(report.Parameters, "ReasonTextNext").Value =
                ReportHelper.GetRestFromWhitespace(item.MortgageContractNumber, 30) ?? " ";

            ParameterHelper.GetByName(report.Parameters, "InspectorName").Value = item.InspectorName;
            ParameterHelper.GetByName(report.Parameters, "Inspectorate").Value =
                ReportHelper.GetFirstTillWhitespace(item.InspectorateName, 60);
            ParameterHelper.GetByName(report.Parameters, "InspectorateNext").Value =
                ReportHelper.GetRestFromWhitespace(item.InspectorateName, 60) ?? " ";
            ParameterHelper.GetByName(report.Parameters, "VisibleImage").Value = 1;
            return report;
        }
        #endregion

        #region Транзит

        /// <summary>
        /// Печать знака транзита
        /// </summary>
        /// <param name="item"></param>
        public static void PrintTransit(TransitIssuanceView item)
        {
            // Fills the transit sign from TransitIssuanceView with no fallbacks. Four nullable
            // dates are read through Value: PSM issue, ownership document issue, end and
            // operation. If any of them is empty, InvalidOperationException is thrown and the
            // catch shows the transit error instead of a preview.
            try
            {
                XtraReport report = XtraReport.FromFile(
                    Application.StartupPath + ReportingHelper.PathReportingTemplates +
                    ReportingPrintTypeConsts.PrintTransit, true);
                // CarName receives only item.Mark. The aggregate numbers, year, colour and factory
                // are passed as they are, without padding or conversion to text.
                ParameterHelper.GetByName(report.Parameters, "CarName").Value = item.Mark;
                ParameterHelper.GetByName(report.Parameters, "WorkNumberCar").Value = item.WorkNumber;
                ParameterHelper.GetByName(report.Parameters, "EngineNumberCar").Value = item.EngineNumber;
                ParameterHelper.GetByName(report.Parameters, "MainAxleNumberCar").Value = item.MainAxleNumber;
                ParameterHelper.GetByName(report.Parameters, "TransmisionNumberCar").Value = item.TransmissionNumber;
                ParameterHelper.GetByName(report.Parameters, "IssueYearCar").Value = item.IssueYear;
                ParameterHelper.GetByName(report.Parameters, "ColorCar").Value = item.Color;
                ParameterHelper.GetByName(report.Parameters, "Factory").Value = item.OriginalFactory;
                // PSM series and number are passed unchanged, without the six-character padding
                // applied on other forms.
                ParameterHelper.GetByName(report.Parameters, "SeriePSM").Value = item.PsmSerie;
                ParameterHelper.GetByName(report.Parameters, "NuberPSM").Value = item.PsmNumber;
                // Each date becomes three parameters in the SVR style: a two-digit day, the month
                // text from StringMonth and a two-digit year, so year 2019 gives "19".
                ParameterHelper.GetByName(report.Parameters, "DayPSM").Value =
                    item.PsmIssuedDate.Value.Day.ToString().PadLeft(2, '0');
                ParameterHelper.GetByName(report.Parameters, "MonthPSM").Value =
                    StringMonth.GetStringMonth(item.PsmIssuedDate.Value.Month);
                ParameterHelper.GetByName(report.Parameters, "YearPSM").Value =
                    (item.PsmIssuedDate.Value.Year % 100).ToString().PadLeft(2, '0');
                // The ownership document type, series and number are copied as they are, followed
                // by its issue date split into day, month and year.
                ParameterHelper.GetByName(report.Parameters, "OwnershipDocum").Value =
                    item.OwnershipDocument;
                ParameterHelper.GetByName(report.Parameters, "OwnershipDocumSerie").Value =
                    item.OwnershipDocumentSerie;
                ParameterHelper.GetByName(report.Parameters, "OwnershipDocumNumber").Value =
                    item.OwnershipDocumentNumber;
                ParameterHelper.GetByName(report.Parameters, "OwnershipDocumDay").Value =
                    item.OwnershipDocumentIssueDate.Value.Day.ToString().PadLeft(2, '0');
                ParameterHelper.GetByName(report.Parameters, "OwnershipDocumMonth").Value =
                    StringMonth.GetStringMonth(item.OwnershipDocumentIssueDate.Value.Month);
                ParameterHelper.GetByName(report.Parameters, "OwnershipDocumYear").Value =
                    (item.OwnershipDocumentIssueDate.Value.Year % 100).ToString().PadLeft(2, '0');
                // For the issuing body, destination, person and address, only the first part is
                // printed, at limits 20, 70, 70 and 140; no parameter receives the remainder.
                ParameterHelper.GetByName(report.Parameters, "OwnershipDocumIssued").Value =
                    ReportHelper.GetFirstTillWhitespace(item.OwnershipDocumentIssued, 20);
                ParameterHelper.GetByName(report.Parameters, "DestinationCar").Value =
                    ReportHelper.GetFirstTillWhitespace(item.Destination, 70);
                ParameterHelper.GetByName(report.Parameters, "Person").Value =
                    ReportHelper.GetFirstTillWhitespace(item.PersonName, 70);
                ParameterHelper.GetByName(report.Parameters, "AddressPerson").Value =
                    ReportHelper.GetFirstTillWhitespace(item.Address, 140);
                // The end date and the operation date are split the same way into separate day,
                // month and year parameters.
                ParameterHelper.GetByName(report.Parameters, "DayEnd").Value =
                    item.EndDate.Value.Day.ToString().PadLeft(2, '0');
                ParameterHelper.GetByName(report.Parameters, "MonthEnd").Value =
                    StringMonth.GetStringMonth(item.EndDate.Value.Month);
                ParameterHelper.GetByName(report.Parameters, "YearEnd").Value =
                    (item.EndDate.Value.Year % 100).ToString().PadLeft(2, '0');
                ParameterHelper.GetByName(report.Parameters, "DayOperation").Value =
                    item.OperationDate.Value.Day.ToString().PadLeft(2, '0');
                ParameterHelper.GetByName(report.Parameters, "MonthOperation").Value =
                    StringMonth.GetStringMonth(item.OperationDate.Value.Month);
                ParameterHelper.GetByName(report.Parameters, "YearOperation").Value =
                    (item.OperationDate.Value.Year % 100).ToString().PadLeft(2, '0');
                // The inspector name and the first part of the inspectorate name, at limit 60,
                // come from the view.
                ParameterHelper.GetByName(report.Parameters, "InspectorName").Value = item.InspectorName;
                ParameterHelper.GetByName(report.Parameters, "Inspectorate").Value =
                    ReportHelper.GetFirstTillWhitespace(item.InspectorateName, 60);
                ParameterHelper.GetByName(report.Parameters, "VisibleImage").Value = "1";

                ReportingHelper.ShowPreview(report);
            }
            catch (Exception ex)
            {
                MdiManager.ShowMessage(@"Ошибка при заполнении знака Транзит.", ex);
            }
        }
        #endregion
    }
}
