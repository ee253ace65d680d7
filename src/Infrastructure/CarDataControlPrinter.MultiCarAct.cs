/*
 * Fills a multi-car checkup act from a document template and fills in its placeholders and two
 * tables from a list of car views. The method either prints a completed act with checkup results
 * or a blank form listing the cars with the result fields left empty. Either way the sequence is
 * the same. First it opens the document object and loads the portrait or landscape template with
 * GetDoc. Then it replaces named placeholders through SetTemplate and writes table rows through
 * SetCell and AddRowTable. Finally it hands both objects to ReleaseWord.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Core.Data.Consts;
using System.Windows.Forms;

namespace IS.DaldeNia.UI.Registration.Infrastructure
{
    public partial class CarDataControlPrinter
    {
        /// <summary>
        /// Prints the act for all cars in listCarView. isEmpty selects the blank form, and
        /// isStandart selects the standard template rather than the landscape one. carsCount is
        /// printed exactly as passed and is not recounted from the list. listCarView must hold at
        /// least one car whenever its first element is read, otherwise the List indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static void PrintActCheckupOnMoreCar(bool isEmpty, bool isStandart, List<CarView> listCarView, PersonView currentPerson, IS.DaldeNia.DAL.Common.UnitOfWork uow, string templatesType, 
            long inspectorate_Id, long inspector_Id, string inspectorFullname, bool removeCommas, int carsCount)
        {
            // Completed act: the placeholders and the rows carry checkup results, and the cars are
            // split between table 1 and table 2 by result.
            if (!isEmpty)
            {
                // objDocument must exist before GetDoc, which receives it by ref and may replace
                // it. The pair returned here is what ReleaseWord gets at the end.
                object objDocument = Common.Helpers.WordHelper.OpenWorkbook();
                string _DocType = "";

                // Standard and landscape templates place columns differently, so this flag also
                // decides which cells are written further down.
                if (isStandart)
                {
                    _DocType = PrintTypeConsts.PrintActOfCheckupMoreCar; 
                }
                else
                {
                    _DocType = PrintTypeConsts.PrintActOfCheckupMoreCarLandscape;  
                }

                object objExcel = Common.Helpers.WordHelper.GetDoc(_DocType, ref objDocument);
                
                // With templatesType "2", a missing template is only treated as an error when
                // IsService is set, in which case an exception is thrown. Otherwise the method
                // returns quietly without printing anything.
                if (templatesType == "2" && objExcel == null)
                {
                    if (Common.Helpers.WordHelper.IsService)
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    else
                        return;
                }
                
                // The act date is always today. MonthTO is the full month name in the current
                // culture, while the day and year are plain numbers.
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "DayTO", DateTime.Today.Day.ToString());
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "MonthTO", String.Format("{0:MMMM}", DateTime.Today).ToString());
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "YearTO", DateTime.Today.Year.ToString());
                // Joins the inspectorate name and the inspector's full name with a comma and no
                // space. Each is loaded by id through the unit of work.
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "INSP_NAME", 
                    String.Format("{0},{1}", new Platform.DAL.Common.InspectorateDAO(uow).GetByIdWithoutItems(inspectorate_Id).Name,
                    new Platform.DAL.Common.InspectorDAO(uow).GetByIdWithoutItems(inspector_Id).FullName));
          
                // An explicitly given person supplies the organisation; otherwise the owner data
                // of the first car in the list is used.
                if (currentPerson != null)
                {
                    Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "OrgName", currentPerson.Name);
                    Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "OrgAddress", Common.ViewModels.ReportHelper.RemoveCommas(currentPerson.Address, removeCommas));
                }
                else
                {
                    Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "OrgName", listCarView[0].PersonName);
                    Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "OrgAddress", Common.ViewModels.ReportHelper.RemoveCommas(listCarView[0].PersonAddress, removeCommas));
                }

                // Only the landscape template has the inspector, authorised representative and
                // insurance placeholders.
                if (!isStandart)
                {
                    Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Inspector", inspectorFullname);

                    // Person_Id.Value throws InvalidOperationException if the first car has no
                    // owner id. The owner is looked up from the first car only.
                    var person = new PersonDAO(uow).GetById(listCarView[0].Person_Id.Value);

                    // Only a juridical person has an authorised representative. For any other
                    // person the placeholder gets a single space rather than being left
                    // unreplaced.
                    if (person is JuridicalPerson)
                    {
                        Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "JuridicalPerson",
                            String.Format("{0} {1} {2}", (person as JuridicalPerson).EmpoweredSurname, (person as JuridicalPerson).EmpoweredFirstname,
                            (person as JuridicalPerson).EmpoweredMiddlename));
                    }
                    else
                    {
                        Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "JuridicalPerson", " ");
                    }

                    // Insurance data comes from the first car that has an insurance company name.
                    // Its start and end dates come from that same car, even if other cars hold
                    // different policies.
                    var osago = listCarView.FirstOrDefault(x => x.InsuranceCompanyName != null);

                    if (osago != null)
                    {
                        Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "OSAGO", osago.InsuranceCompanyName);
                        // Each date is split into a two-digit day, month and year. When a date is
                        // missing, a space fills its three parts.
                        Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Day1", osago.OsagoStartDate.HasValue ? String.Format("{0:dd}", osago.OsagoStartDate) : " ");
                        Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Month1", osago.OsagoStartDate.HasValue ? String.Format("{0:MM}", osago.OsagoStartDate) : " ");
                        Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Year1", osago.OsagoStartDate.HasValue ? String.Format("{0:yy}", osago.OsagoStartDate) : " ");
                        Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Day2", osago.OsagoEndDate.HasValue ? String.Format("{0:dd}", osago.OsagoEndDate) : " ");
                        Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Month2", osago.OsagoEndDate.HasValue ? String.Format("{0:MM}", osago.OsagoEndDate) : " ");
                        Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Year2", osago.OsagoEndDate.HasValue ? String.Format("{0:yy}", osago.OsagoEndDate) : " ");
                    }
                    else
                    {
                        // Every insurance placeholder is still replaced with a space so the
                        // template shows no leftover placeholder names.
                        Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "OSAGO", " ");
                        Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Day1", " ");
                        Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Month1", " ");
                        Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Year1", " ");
                        Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Day2", " ");
                        Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Month2", " ");
                        Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Year2", " ");
                    }
                    
                }

                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "CAR_COUNT", carsCount.ToString());

                // CARS_FOR_TO counts cars that have a result other than the four failing ones. It
                // therefore equals CARS_OK plus CARS_FALSE. Example: for 2 Passed, 1 NotPassed, 1
                // with no result and 1 with some other result, this gives 3.
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "CARS_FOR_TO", listCarView.Where(x => x.CheckupResultId.HasValue
                    && x.CheckupResultId != CheckupResultConsts.Unprepared
                    && x.CheckupResultId != CheckupResultConsts.NotPassed
                    && x.CheckupResultId != CheckupResultConsts.Delay
                    && x.CheckupResultId != CheckupResultConsts.Dismantled).Count().ToString());
                // CARS_OK counts only Passed; in the example above that is 2.
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "CARS_OK", listCarView.Where(x => x.CheckupResultId == CheckupResultConsts.Passed).Count().ToString());
                // CARS_NOT counts the four failing results plus cars with no result at all. In the
                // example above that is 2, the same set that goes to table 2.
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "CARS_NOT", listCarView.Where(x => x.CheckupResultId == CheckupResultConsts.Unprepared
                    || x.CheckupResultId == CheckupResultConsts.NotPassed || x.CheckupResultId == CheckupResultConsts.Delay
                    || x.CheckupResultId == CheckupResultConsts.Dismantled || x.CheckupResultId == null).Count().ToString());
                // Counts every car with a serie number, whatever its result.
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "TALON_COUNT", listCarView.Where(x => x.CheckupSerieNumber != null).Count().ToString());
                // CARS_FALSE counts cars with a non-null result that is neither Passed nor one of
                // the four failing ones. In the example above that is 1.
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "CARS_FALSE", listCarView.Where(x => x.CheckupResultId != CheckupResultConsts.Unprepared
                    && x.CheckupResultId != CheckupResultConsts.Passed && x.CheckupResultId != CheckupResultConsts.NotPassed
                    && x.CheckupResultId != CheckupResultConsts.Dismantled && x.CheckupResultId != CheckupResultConsts.Delay && x.CheckupResultId != null).Count().ToString());
            

                // countOperation is zero-based here. It gives both the row offset and, plus one,
                // the printed sequence number.
                int countOperation = 0;
                // Table 1 takes every car with a result outside the four failing ones, which is
                // the same set counted in CARS_FOR_TO.
                foreach (var item in listCarView.Where(x => x.CheckupResultId != CheckupResultConsts.Unprepared
                    && x.CheckupResultId != CheckupResultConsts.NotPassed && x.CheckupResultId != CheckupResultConsts.Delay
                    && x.CheckupResultId != CheckupResultConsts.Dismantled && x.CheckupResultId != null))
                {
                    
                        if (isStandart)
                        {
                            // Table 1 rows start at row 2 in the standard template. The first car
                            // fills row 2 as it is, and each later car calls AddRowTable first, so
                            // cars land on rows 2, 3, 4 and so on.
                            int countRowstandart = countOperation+2;
                            if (countOperation != 0)
                                Common.Helpers.WordHelper.AddRowTable(objExcel, 1);
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart, 1, (countOperation + 1).ToString());
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart, 2, item.CarNameAndMark != null ? item.CarNameAndMark.ToString() : "");
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart, 3, item.IssueYear.HasValue ? item.IssueYear.ToString() : "");
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart, 4, item.IssuedGrz != null ? item.IssuedGrz.ToString() : "");
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart, 5, item.WorkNumberText);
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart, 6, item.EngineNumberText);
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart, 7, item.TransmissionNumberText);
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart,  8, item.AllAxleNumbersText);
                            // Column 9 joins the result text and the serie number with a space
                            // between them.
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart,  9, String.Format("{0} {1}", item.CheckupResult, item.CheckupSerieNumber));
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart, 12, item.Note);
                        }
                        else
                        {
                            // The landscape table starts one row lower, so cars land on rows 3, 4,
                            // 5 and so on.
                            int countRow = countOperation+3;
                            if (countOperation != 0)
                                Common.Helpers.WordHelper.AddRowTable(objExcel, 1);
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 1, (countOperation + 1).ToString());
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 2, item.CarNameAndMark != null ? item.CarNameAndMark.ToString() : "");
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 3, item.IssuedGrz != null ? item.IssuedGrz.ToString() : "");
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 4, item.Osago != null ? item.Osago.ToString() : "");
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 5, item.WorkNumberText);
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 6, item.EngineNumberText);
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 7, item.TransmissionNumberText);
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 8, item.AllAxleNumbersText);
                            // In landscape the issue year moves to column 10, and the result and
                            // serie number get separate columns 11 and 12.
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 10, item.IssueYear.HasValue ? item.IssueYear.ToString() : "");
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 11, item.CheckupResult != null ? item.CheckupResult.ToString() : "");
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 12, item.CheckupSerieNumber != null ? item.CheckupSerieNumber.ToString() : "");  
                        }
                        countOperation++;
                }

                // Table 2 numbering restarts at one. From here countOperation is one-based, so the
                // printed number is countOperation itself.
                countOperation = 1;

                // Table 2 lists the cars that failed or have no result, matching CARS_NOT.
                foreach (var item in listCarView.Where(x => x.CheckupResultId == CheckupResultConsts.Unprepared
                    || x.CheckupResultId == CheckupResultConsts.NotPassed || x.CheckupResultId == CheckupResultConsts.Delay
                    || x.CheckupResultId == CheckupResultConsts.Dismantled || x.CheckupResultId == null))
                {
                    int countRows = 1;
                    
                    // The first failing car writes into the existing row; each later one adds a
                    // row to table 2 first.
                    if (isStandart)
                    {
                        if (countOperation != 1)
                            Common.Helpers.WordHelper.AddRowTable(objExcel, 2);
                        // The standard template places failing cars on rows 3, 4 and so on. With
                        // templatesType "2" they go on rows 2, 3 and so on instead.
                        countRows = countOperation+2;
                        if (templatesType == "2")
                            countRows = countOperation + 1;
                        Common.Helpers.WordHelper.SetCell(objExcel, 2, countRows, 1, countOperation.ToString());
                        Common.Helpers.WordHelper.SetCell(objExcel, 2, countRows, 2, item.Mark);
                        Common.Helpers.WordHelper.SetCell(objExcel, 2, countRows, 3, item.IssuedGrz != null ? item.IssuedGrz.ToString() : "");
                        Common.Helpers.WordHelper.SetCell(objExcel, 2, countRows, 4, item.CheckupResult != null ? item.CheckupResult.ToString() : "");
                        Common.Helpers.WordHelper.SetCell(objExcel, 2, countRows, 6, item.Note);
                    }
                    else
                    {
                        countRows = countOperation+3;
                        if (countOperation != 1)
                            Common.Helpers.WordHelper.AddRowTable(objExcel, 2);
                        // Landscape failing cars land on rows 3, 4 and so on, and only columns 1
                        // to 4 are filled.
                        countRows = countOperation + 2;
                        Common.Helpers.WordHelper.SetCell(objExcel, 2, countRows, 1, countOperation.ToString());
                        Common.Helpers.WordHelper.SetCell(objExcel, 2, countRows, 2, item.Mark);
                        Common.Helpers.WordHelper.SetCell(objExcel, 2, countRows, 3, item.IssuedGrz != null ? item.IssuedGrz.ToString() : "");
                        Common.Helpers.WordHelper.SetCell(objExcel, 2, countRows, 4, item.CheckupResult != null ? item.CheckupResult.ToString() : ""); 
                    }
                    countOperation++;
                }

                // Hands the filled document to ReleaseWord. It is reached only after both tables
                // are written.
                Common.Helpers.WordHelper.ReleaseWord(objDocument, objExcel);
            }
            else
            {
                // Blank form: every car is listed with its identifying data, while the result,
                // serie number, insurance and most counts are left as spaces for manual entry.
                object objDocument = Common.Helpers.WordHelper.OpenWorkbook();
                string _DocType = "";

                if (isStandart)
                {
                    _DocType = PrintTypeConsts.PrintActOfCheckupMoreCar; 
                }
                else
                {
                    _DocType = PrintTypeConsts.PrintActOfCheckupMoreCarLandscape; 
                }

                // Template choice and the templatesType "2" check work exactly as in the completed
                // branch.
                object objExcel = Common.Helpers.WordHelper.GetDoc(_DocType, ref objDocument);

                if (templatesType == "2" && objExcel == null)
                {
                    if (Common.Helpers.WordHelper.IsService)
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    else
                        return;
                }
                
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "DayTO", DateTime.Today.Day.ToString());
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "MonthTO", String.Format("{0:MMMM}", DateTime.Today).ToString());
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "YearTO", DateTime.Today.Year.ToString());
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "INSP_NAME",
                    String.Format("{0},{1}", new Platform.DAL.Common.InspectorateDAO(uow).GetByIdWithoutItems(inspectorate_Id).Name,
                    new Platform.DAL.Common.InspectorDAO(uow).GetByIdWithoutItems(inspector_Id).FullName));
                // The blank form always takes the organisation from the first car and ignores
                // currentPerson.
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "OrgName", listCarView[0].PersonName);
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "OrgAddress", Common.ViewModels.ReportHelper.RemoveCommas(listCarView[0].PersonAddress, removeCommas));

                // The landscape placeholders are blanked rather than filled from the person or
                // insurance data.
                if (!isStandart)
                {
                    Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Inspector", " ");
                    Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "JuridicalPerson", " ");
                    Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "OSAGO", " ");
                    Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Day1", " ");
                    Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Month1", " ");
                    Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Year1", " ");
                    Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Day2", " ");
                    Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Month2", " ");
                    Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "Year2", " ");
                }

                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "CAR_COUNT", carsCount.ToString());
                // CARS_FOR_TO is still computed from the cars' results here, while the four counts
                // after it are left blank.
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "CARS_FOR_TO", listCarView.Where(x => x.CheckupResultId.HasValue
                    && x.CheckupResultId != CheckupResultConsts.Unprepared
                    && x.CheckupResultId != CheckupResultConsts.NotPassed
                    && x.CheckupResultId != CheckupResultConsts.Delay
                    && x.CheckupResultId != CheckupResultConsts.Dismantled).Count().ToString());
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "CARS_OK", " ");
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "CARS_NOT", " ");
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "TALON_COUNT", " ");
                Common.Helpers.WordHelper.SetTemplate(objExcel, objDocument, "CARS_FALSE", " ");


                // All cars go into table 1 regardless of result. Table 2 is left as the template
                // has it.
                int countOperation = 0;
                foreach (var item in listCarView)
                {
                        if(isStandart)
                        {
                            // Rows are placed as in the completed branch: row 2 onward, with
                            // AddRowTable before every car after the first.
                            int countRowstandart = countOperation+2;
                            if (countOperation != 0)
                                Common.Helpers.WordHelper.AddRowTable(objExcel, 1);
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart, 1, (countOperation + 1).ToString());
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart, 2, item.CarNameAndMark != null ? item.CarNameAndMark.ToString() : "");
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart, 3, item.IssueYear.HasValue ? item.IssueYear.ToString() : "");
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart, 4, item.IssuedGrz != null ? item.IssuedGrz.ToString() : "");
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart, 5, item.WorkNumberText);
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart, 6, item.EngineNumberText);
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart, 7, item.TransmissionNumberText);
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart, 8, item.AllAxleNumbersText);
                            // The result column and the note column are written as blanks.
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart, 9, " ");
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRowstandart,  12, "  ");
                        }
                        else
                        {
                            // Landscape rows start at row 3, as in the completed branch.
                            int countRow = countOperation+3;
                            if (countOperation != 0)
                                Common.Helpers.WordHelper.AddRowTable(objExcel, 1);
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 1, (countOperation + 1).ToString());
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 2, item.CarNameAndMark != null ? item.CarNameAndMark.ToString() : "");
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 3, item.IssuedGrz != null ? item.IssuedGrz.ToString() : "");
                            // The insurance column and columns 11 and 12 stay empty, and only
                            // identifying data and the issue year are written.
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 4, "");
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 5, item.WorkNumberText);
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 6, item.EngineNumberText);
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 7, item.TransmissionNumberText);
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 8, item.AllAxleNumbersText);
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 10, item.IssueYear.HasValue ? item.IssueYear.ToString() : "");
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 11, " ");
                            Common.Helpers.WordHelper.SetCell(objExcel, 1, countRow, 12, " ");   
                        }
                    countOperation++;
                }
                // Releases the document pair opened at the start of this branch.
                Common.Helpers.WordHelper.ReleaseWord(objDocument, objExcel);
            }
            
        }
    }
}
