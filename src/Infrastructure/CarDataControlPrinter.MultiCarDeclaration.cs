/*
 * Fills Word or Open Office templates for forms that cover several cars, all through WordHelper.
 * The two checkup methods pass their arguments to PrintBelgorodStatementPerson.
 * PrintDeclarationOnMoreCar has two branches. The local branch loads the owner from the database
 * by the first car's Person_Id and takes each row from CarView. The EPGU branch takes the owner
 * and the rows from the statement and its car list. Both branches follow the same call order:
 * OpenWorkbook, then GetDoc with missing passed by ref, then SetTemplate and SetCell on that
 * document, and finally ReleaseWord.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IS.DaldeNia.UI.Registration.Infrastructure
{
    public partial class CarDataControlPrinter
    {
        public static void PrintCheckupMoreCarBelgorod(bool isEmpty, List<CarView> listCarView, PersonView person, string inspectorateShortName, string templatesType)
            {
                // Passes the arguments on in the order PrintBelgorodStatementPerson expects;
                // isEmpty is not passed on.
                PrintBelgorodStatementPerson(person, inspectorateShortName, listCarView, templatesType);               
            }

        /// <summary>
        /// The regional group form of the checkup: the same owner statement with the list of cars
        /// as PrintCheckupMoreCarBelgorod.
        /// </summary>
        public static void PrintCheckupMoreCarDaldenor(bool isEmpty, List<CarView> listCarView, PersonView person, string inspectorateShortName, string templatesType)
        {
            PrintBelgorodStatementPerson(person, inspectorateShortName, listCarView, templatesType);
        }

        /// <summary>
        /// Builds the declaration that lists several cars; isEPGU selects where the owner and car
        /// data come from.
        /// </summary>
        public static void PrintDeclarationOnMoreCar(bool isEPGU, List<CarView> listCarView, UnitOfWork uow, ShowErrorMessage showError, string templatesType, EPGUCarCheckupStatement ePGUCarCheckupStatement, List<EPGUCheckupCar> ePGUCheckupCarList, string inspectorInitialsName, string regionName)
        {
            if (!isEPGU)
            {
                // With an empty list nothing is opened and only showError is called.
                if (listCarView.Count > 0)
                {
                    object missing = WordHelper.OpenWorkbook();
                    object wordDoc = WordHelper.GetDoc(PrintTypeConsts.PrintDeclarationCheckupMoreCar, ref missing);
                    // When templatesType is "2" and no document was loaded, service mode throws
                    // and interactive mode returns quietly; for any other templatesType a null
                    // document is not checked here.
                    if (templatesType == "2" && wordDoc == null)
                    {
                        if (WordHelper.IsService)
                            throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                        return;
                    }
                    // The owner is read from the first car only, so every car in the list is
                    // printed under that one person.
                    PersonView person = new PersonViewDAO(uow).GetById((long)listCarView[0].Person_Id);
                    WordHelper.SetTemplate(wordDoc, missing, "NameRegion", string.IsNullOrEmpty(regionName) ? " " : regionName);
                    // The name is split over up to three template lines with ReportHelper's
                    // whitespace split at a limit of 60. Name1 gets the first part, Name2 the
                    // first part of the rest, and Name3 whatever is left after that.
                    WordHelper.SetTemplate(wordDoc, missing, "Name1", ReportHelper.GetFirstTillWhitespace(person.Name, 60));
                    var name2 = ReportHelper.GetRestFromWhitespace(person.Name, 60);
                    // A blank part becomes a single space rather than an empty string, as every
                    // other blank placeholder here does.
                    WordHelper.SetTemplate(wordDoc, missing, "Name2", !String.IsNullOrWhiteSpace(ReportHelper.GetFirstTillWhitespace(name2, 60)) ? ReportHelper.GetFirstTillWhitespace(name2, 60) : " ");
                    WordHelper.SetTemplate(wordDoc, missing, "Name3", !String.IsNullOrWhiteSpace(ReportHelper.GetRestFromWhitespace(name2, 60)) ? ReportHelper.GetRestFromWhitespace(name2, 60) : " ");
                    WordHelper.SetTemplate(wordDoc, missing, "Phone", !String.IsNullOrWhiteSpace(person.PhoneNumber) ? person.PhoneNumber : " ");
                    WordHelper.SetTemplate(wordDoc, missing, "Documents", " ");
                    // This branch has no registration data, so the registration placeholder is
                    // blanked.
                    WordHelper.SetTemplate(wordDoc, missing, "EPGUNUMBER", " ");

                    // Car rows are written into table 1 starting at row 2.
                    int startRowNum = 2;
                    for (int i = 0; i < listCarView.Count; i++)
                    {
                        // Rows 2 and 3 are used as they are, and a row is added for each car from
                        // the third on. For example, 5 cars add rows at i = 2, 3 and 4 (row
                        // numbers 4, 5 and 6 exceed 3), so the data ends at row 6.
                        if (startRowNum + i > 3)
                            WordHelper.AddRowTable(wordDoc, 1);
                        CarView item = listCarView[i];
                        WordHelper.SetCell(wordDoc, 1, startRowNum + i, 1, (i + 1).ToString());
                        WordHelper.SetCell(wordDoc, 1, startRowNum + i, 2, item.CarNameAndMark != null ? item.CarNameAndMark.ToString() : "");
                        WordHelper.SetCell(wordDoc, 1, startRowNum + i, 3, item.IssueYear.HasValue ? item.IssueYear.ToString() : "");
                        WordHelper.SetCell(wordDoc, 1, startRowNum + i, 4, item.IssuedGrz != null ? item.IssuedGrz.ToString() : "");
                        WordHelper.SetCell(wordDoc, 1, startRowNum + i, 5, item.WorkNumberText);
                        WordHelper.SetCell(wordDoc, 1, startRowNum + i, 6, item.EngineNumberText);
                        WordHelper.SetCell(wordDoc, 1, startRowNum + i, 7, item.EngineModel);
                        WordHelper.SetCell(wordDoc, 1, startRowNum + i, 8, item.TransmissionNumberText);
                        WordHelper.SetCell(wordDoc, 1, startRowNum + i, 9, item.MainAxleNumberText);
                        WordHelper.SetCell(wordDoc, 1, startRowNum + i, 10, item.CurrentPsm);
                        WordHelper.SetCell(wordDoc, 1, startRowNum + i, 11, item.IssuedSvr);
                    }
                    WordHelper.ReleaseWord(missing, wordDoc); //Открытие word с шаблоном
                }
                else
                    showError();
            }
            else
            {
                // Unlike the local branch, the list count is not checked here, so an empty list
                // still prints the owner fields with no car rows.
                object missing = WordHelper.OpenWorkbook();
                object wordDoc = WordHelper.GetDoc(PrintTypeConsts.PrintDeclarationCheckupMoreCar, ref missing);
                if (templatesType == "2" && wordDoc == null)
                {
                    if (WordHelper.IsService)
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");

                    return;
                }
                string name = " ";
                string phone = " ";

                // For a physical person, surname, first name and middle name are joined, and each
                // empty part is skipped together with its space. For example, surname "A", an
                // empty first name and middle name "C" give "A C".
                if (ePGUCarCheckupStatement.IsPhysical)
                {
                    name = (string.IsNullOrEmpty(ePGUCarCheckupStatement.PhysicalSurname) ? "" : ePGUCarCheckupStatement.PhysicalSurname + " ") +
                    (string.IsNullOrEmpty(ePGUCarCheckupStatement.PhysicalFirstname) ? "" : ePGUCarCheckupStatement.PhysicalFirstname + " ") +
                    (string.IsNullOrEmpty(ePGUCarCheckupStatement.PhysicalMiddlename) ? "" : ePGUCarCheckupStatement.PhysicalMiddlename);
                    phone = ePGUCarCheckupStatement.PhysicalPhone;
                }
                else
                {
                    name = ePGUCarCheckupStatement.JuridicalName;
                    phone = ePGUCarCheckupStatement.JuridicalPhone;
                }

                WordHelper.SetTemplate(wordDoc, missing, "NameRegion", string.IsNullOrEmpty(regionName) ? " " : regionName);
                WordHelper.SetTemplate(wordDoc, missing, "Name1", ReportHelper.GetFirstTillWhitespace(name, 60));
                var name2 = ReportHelper.GetRestFromWhitespace(name, 60);
                WordHelper.SetTemplate(wordDoc, missing, "Name2", !String.IsNullOrWhiteSpace(ReportHelper.GetFirstTillWhitespace(name2, 60)) ? ReportHelper.GetFirstTillWhitespace(name2, 60) : " ");
                WordHelper.SetTemplate(wordDoc, missing, "Name3", !String.IsNullOrWhiteSpace(ReportHelper.GetRestFromWhitespace(name2, 60)) ? ReportHelper.GetRestFromWhitespace(name2, 60) : " ");
                WordHelper.SetTemplate(wordDoc, missing, "Phone", !String.IsNullOrWhiteSpace(phone) ? phone : " ");
                WordHelper.SetTemplate(wordDoc, missing, "Documents", " ");
                // Builds the registration line: the fixed prefix, then PguId, then " / " and
                // MFCCode only when MFCCode is present, then the statement date as dd.MM.yyyy, and
                // finally the inspector's initials after a comma.
                WordHelper.SetTemplate(wordDoc, missing, "EPGUNUMBER", "Зарегистрировано за №" + ePGUCarCheckupStatement.PguId + (!string.IsNullOrEmpty(ePGUCarCheckupStatement.MFCCode) ? " / " + ePGUCarCheckupStatement.MFCCode : "") + " от " + string.Format("{0:dd.MM.yyyy}", ePGUCarCheckupStatement.StatementDate) + ", " + inspectorInitialsName);

                int startRowNum = 2;
                for (int i = 0; i < listCarView.Count(); i++)
                {
                    EPGUCheckupCar ePGUCheckupCar = null;
                    // A linear search over the EPGU cars that requires Grz, Mark and VIN to match
                    // the CarView. If several items match, the last one is kept.
                    foreach (EPGUCheckupCar item in ePGUCheckupCarList)
                    {
                        if (item.Grz == listCarView[i].IssuedGrz && item.Mark == listCarView[i].Mark && item.VIN == listCarView[i].VIN)
                        {
                            ePGUCheckupCar = item;
                        }
                    }
                    if (startRowNum + i > 3)
                        WordHelper.AddRowTable(wordDoc, 1);
                    // Every CarView must have a matching EPGU car, because each cell below reads
                    // from car.
                    EPGUCheckupCar car = ePGUCheckupCar;
                    WordHelper.SetCell(wordDoc, 1, startRowNum + i, 1, (i + 1).ToString());
                    // The car name joins CarName and Mark with a space, and each empty part is
                    // skipped.
                    var carName = (string.IsNullOrEmpty(car.CarName) ? "" : car.CarName + " ") + (string.IsNullOrEmpty(car.Mark) ? "" : car.Mark);
                    WordHelper.SetCell(wordDoc, 1, startRowNum + i, 2, carName != null ? carName : "");
                    WordHelper.SetCell(wordDoc, 1, startRowNum + i, 3, car.IssueYear != null ? car.IssueYear.ToString() : "");
                    WordHelper.SetCell(wordDoc, 1, startRowNum + i, 4, car.Grz);
                    WordHelper.SetCell(wordDoc, 1, startRowNum + i, 5, car.WorkNumber != null ? car.WorkNumber.ToString() : "");
                    WordHelper.SetCell(wordDoc, 1, startRowNum + i, 6, car.EngineNumber != null ? car.EngineNumber.ToString() : "");
                    // The engine model column is always left empty in this branch.
                    WordHelper.SetCell(wordDoc, 1, startRowNum + i, 7, "");
                    WordHelper.SetCell(wordDoc, 1, startRowNum + i, 8, car.TransmissionNumber != null ? car.TransmissionNumber.ToString() : "");
                    WordHelper.SetCell(wordDoc, 1, startRowNum + i, 9, car.MainAxleNumber != null ? car.MainAxleNumber.ToString() : "");
                    // The PSM column is the series plus a space, then the number padded with zeros
                    // to six digits, so number "12" prints as "000012". Either part is dropped
                    // when it is empty.
                    WordHelper.SetCell(wordDoc, 1, startRowNum + i, 10, (string.IsNullOrEmpty(car.PsmSerie) ? "" : car.PsmSerie + " ") + (string.IsNullOrEmpty(car.PsmNumber) ? "" : car.PsmNumber.PadLeft(6, '0')));
                    // Same layout as the PSM column, built from the SVR series and number.
                    WordHelper.SetCell(wordDoc, 1, startRowNum + i, 11, (string.IsNullOrEmpty(car.SvrSerie) ? "" : car.SvrSerie + " ") + (string.IsNullOrEmpty(car.SvrNumber) ? "" : car.SvrNumber.PadLeft(6, '0')));
                }
                WordHelper.ReleaseWord(missing, wordDoc); //Открытие word с шаблоном
            }
        }
    }
}
