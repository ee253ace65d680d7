/*
 * Fills a Word act-of-checkup template for several vehicles at once and then releases it. The
 * single method opens the application object and loads either the standard or the landscape
 * template. It fills named fields with WordHelper.SetTemplate, then writes table rows with
 * SetCell, adding rows with AddRowTable as it goes. When isEmpty is false, table 1 gets the
 * vehicles whose result counts as checked, table 2 gets the failed or unchecked ones, and the
 * header gets summary counts. When isEmpty is true, every vehicle goes into table 1 and the result
 * columns are left blank. Header data comes from the first list entry and from inspectorate,
 * inspector and person records loaded through the unit of work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data.Consts;

namespace IS.DaldeNia.UI.Registration.Infrastructure
{
    public partial class CarDataControlPrinter
    {
       

        /// <summary>
        /// listCarView must hold at least one entry, because the organisation address, and in most
        /// paths the organisation name, are read from index 0. carsCount is printed exactly as
        /// passed and is not checked against the list size. templatesType "2" only changes two
        /// things: how a missing template is handled and where the standard template's second table
        /// starts.
        /// </summary>
        public static void PrintActCheckupOnMoreCar(bool isEmpty, bool isStandart, List<TempRegistrationView> listCarView, PersonView currentPerson, UnitOfWork uow,
            long inspectorate_Id, long inspector_Id, int carsCount, string inspectorFullName, string templatesType, bool removeCommas)
        {
            // isEmpty selects a blank act: the vehicle list is printed, but results, talons and
            // most counts are left empty.
            if (!isEmpty)
            {
                // The handle returned here is passed by ref to GetDoc, so GetDoc may replace it,
                // and both handles must later go to ReleaseWord.
                object o = WordHelper.OpenWorkbook();
                string template = "";
                if (isStandart)
                {
                    template = PrintTypeConsts.PrintActOfCheckupMoreCar;
                }
                else
                {
                    template = PrintTypeConsts.PrintActOfCheckupMoreCarLandscape;
                }
                // The trailing true and the null argument are passed straight to WordHelper, whose
                // rules this method does not see; only the returned document handle sts is used
                // afterwards.
                object sts = WordHelper.GetDoc(template, ref o, null, true);
                // A missing template is handled only when templatesType is "2". In service mode it
                // raises an exception (the message says Open Office printing is on and the
                // template failed to load). Otherwise the method returns silently without
                // releasing o.
                if (templatesType == "2" && sts == null)
                {
                    if (WordHelper.IsService)
                    {
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    }
                    else
                    {
                        return;
                    }
                }
                WordHelper.SetTemplate(sts, o, "DayTO", DateTime.Today.Day.ToString());
                // The MMMM format writes the full month name in the current thread culture, not a
                // number.
                WordHelper.SetTemplate(sts, o, "MonthTO", string.Format("{0:MMMM}", DateTime.Today).ToString());
                WordHelper.SetTemplate(sts, o, "YearTO", DateTime.Today.Year.ToString());

                // Inspectorate name and inspector full name are joined by a comma with no space,
                // e.g. "Name,FullName".
                WordHelper.SetTemplate(sts, o, "INSP_NAME", string.Format("{0},{1}",
                    new InspectorateDAO(uow).GetByIdWithoutItems(inspectorate_Id).Name,
                             new InspectorDAO(uow).GetByIdWithoutItems(inspector_Id).FullName));
                // An explicitly supplied person overrides the name stored on the first vehicle;
                // the address below always comes from the first vehicle.
                if (currentPerson != null)
                {
                    WordHelper.SetTemplate(sts, o, "OrgName", currentPerson.Name);
                }
                else
                {
                    WordHelper.SetTemplate(sts, o, "OrgName", listCarView[0].PersonName);
                }
                WordHelper.SetTemplate(sts, o, "OrgAddress", ReportHelper.RemoveCommas(listCarView[0].PersonAddress,removeCommas));
                // Only the landscape template has the inspector, authorised-representative and
                // insurance fields, so they are filled only when isStandart is false.
                if (!isStandart)
                {
                    WordHelper.SetTemplate(sts, o, "Inspector", inspectorFullName);
                   
                    // Person_Id.Value throws if the first vehicle has no person id, so landscape
                    // acts need that id set.
                    var juridicalPerson = new PersonDAO(uow).GetById(listCarView[0].Person_Id.Value);
                    // Only a juridical person has an empowered representative; any other person
                    // type gets a single space in that field.
                    if (juridicalPerson is JuridicalPerson)
                    {
                        WordHelper.SetTemplate(sts, o, "JuridicalPerson", string.Format("{0} {1} {2}",
                            (juridicalPerson as JuridicalPerson).EmpoweredSurname,
                            (juridicalPerson as JuridicalPerson).EmpoweredFirstname,
                               (juridicalPerson as JuridicalPerson).EmpoweredMiddlename));
                    }
                    else
                    {
                        WordHelper.SetTemplate(sts, o, "JuridicalPerson", " ");
                    }
                    // The insurance block uses the first vehicle with a non-null insurance company
                    // name, so one policy represents the whole act.
                    var tr =  listCarView.FirstOrDefault(x=>x.InsuranceCompanyName !=null);
                    if (tr !=null )
                    {
                        WordHelper.SetTemplate(sts, o, "OSAGO", tr.InsuranceCompanyName);

                        // Start and end dates are split into two-digit day, month and year parts;
                        // a missing date yields a single space in all three of its fields.
                        WordHelper.SetTemplate(sts, o, "Day1", tr.OsagoStartDate.HasValue ? string.Format("{0:dd}", tr.OsagoStartDate) : " ");
                        WordHelper.SetTemplate(sts, o, "Month1", tr.OsagoStartDate.HasValue ? string.Format("{0:MM}", tr.OsagoStartDate) : " ");
                        WordHelper.SetTemplate(sts, o, "Year1", tr.OsagoStartDate.HasValue ? string.Format("{0:yy}", tr.OsagoStartDate) : " ");
                        WordHelper.SetTemplate(sts, o, "Day2", tr.OsagoEndDate.HasValue ?  string.Format("{0:dd}", tr.OsagoEndDate) : " ");
                        WordHelper.SetTemplate(sts, o, "Month2", tr.OsagoEndDate.HasValue ? string.Format("{0:MM}", tr.OsagoEndDate) : " ");
                        WordHelper.SetTemplate(sts, o, "Year2", tr.OsagoEndDate.HasValue ? string.Format("{0:yy}", tr.OsagoEndDate) : " ");
                    }
                    else
                    {
                        // With no insured vehicle, every insurance field still receives a single
                        // space rather than being skipped.
                        WordHelper.SetTemplate(sts, o, "OSAGO", " ");
                        WordHelper.SetTemplate(sts, o, "Day1", " ");
                        WordHelper.SetTemplate(sts, o, "Month1", " ");
                        WordHelper.SetTemplate(sts, o, "Year1", " ");
                        WordHelper.SetTemplate(sts, o, "Day2", " ");
                        WordHelper.SetTemplate(sts, o, "Month2", " ");
                        WordHelper.SetTemplate(sts, o, "Year2", " ");
                    }
                }
                WordHelper.SetTemplate(sts, o, "CAR_COUNT", carsCount.ToString());
                // Counts vehicles that have a result and whose result is none of Unprepared,
                // NotPassed, Delay or Dismantled. These are exactly the rows later written to
                // table 1.
                WordHelper.SetTemplate(sts, o, "CARS_FOR_TO", listCarView.Where(x => x.CheckupResult_Id != null &&
                                                                                    (x.CheckupResult_Id != CheckupResultConsts.Unprepared &&
                                                                                     x.CheckupResult_Id != CheckupResultConsts.NotPassed &&
                                                                                     x.CheckupResult_Id != CheckupResultConsts.Delay &&
                                                                                     x.CheckupResult_Id != CheckupResultConsts.Dismantled)).Count().ToString());
                // Counts only Passed results.
                WordHelper.SetTemplate(sts, o, "CARS_OK", listCarView.Where(x => x.CheckupResult_Id == CheckupResultConsts.Passed).Count().ToString());
                // Counts the four failing results plus vehicles with no result. This matches the
                // table 2 filter, so CARS_FOR_TO plus CARS_NOT equals the list size.
                WordHelper.SetTemplate(sts, o, "CARS_NOT", listCarView.Where(x => x.CheckupResult_Id == CheckupResultConsts.Unprepared ||
                                                                                     x.CheckupResult_Id == CheckupResultConsts.NotPassed ||
                                                                                     x.CheckupResult_Id == CheckupResultConsts.Delay ||
                                                                                     x.CheckupResult_Id == CheckupResultConsts.Dismantled ||
                                                                                      x.CheckupResult_Id == null).Count().ToString());
                // Counts vehicles with a combined talon series and number, regardless of the
                // checkup result.
                WordHelper.SetTemplate(sts, o, "TALON_COUNT", listCarView.Where(x => x.CheckupSerieWithNumber != null).Count().ToString());
                // Counts vehicles with a result that is neither Passed nor one of the four failing
                // ones. When Passed is a distinct value, CARS_OK plus CARS_FALSE equals
                // CARS_FOR_TO.
                WordHelper.SetTemplate(sts, o, "CARS_FALSE", listCarView.Where(x => (x.CheckupResult_Id != CheckupResultConsts.Unprepared &&
                                                                                     x.CheckupResult_Id != CheckupResultConsts.Passed &&
                                                                                     x.CheckupResult_Id != CheckupResultConsts.NotPassed &&
                                                                                     x.CheckupResult_Id != CheckupResultConsts.Dismantled &&
                                                                                    x.CheckupResult_Id != CheckupResultConsts.Delay &&
                                                                                     x.CheckupResult_Id != null)).Count().ToString());
                // add is the zero-based index of the vehicle being written to table 1; the printed
                // row number is add + 1.
                int add = 0;
                // The filter repeats the CARS_FOR_TO condition in another order. The explicit null
                // check matters because a null id is unequal to every constant and would otherwise
                // pass.
                foreach (var rg in listCarView.Where(x => x.CheckupResult_Id != CheckupResultConsts.Unprepared &&
                                                                                     x.CheckupResult_Id != CheckupResultConsts.NotPassed &&
                                                                                     x.CheckupResult_Id != CheckupResultConsts.Delay &&
                                                                                     x.CheckupResult_Id != CheckupResultConsts.Dismantled &&
                                                                                     x.CheckupResult_Id != null))
                {
                    // Model and mark are separated by a space here, unlike the blank-act branch,
                    // which joins them directly.
                    var car = rg.CarName + " " + rg.Mark;
                    var grz = rg.GRZNumber;
                    // The talon text is series and number concatenated with no separator.
                    var talon = rg.CheckupSerie + rg.CheckupNumber;
                    if (isStandart)
                    {
                        // The standard template's first data row is row 2 and already exists. Rows
                        // after it are appended before filling, so the third vehicle (add 2) lands
                        // in row 4 with number "3".
                        int day = add + 2;
                        if (add !=0)
                        {
                            // A row is added only from the second vehicle on; adding one for the
                            // first would leave an empty template row.
                            WordHelper.AddRowTable(sts, 1);
                        }
                        WordHelper.SetCell(sts, 1, day, 1, (add + 1).ToString());//1
                        WordHelper.SetCell(sts, 1, day, 2, car);//2
                        WordHelper.SetCell(sts, 1, day, 3, rg.IssueYear != null ? rg.IssueYear.ToString() : "");//3
                        WordHelper.SetCell(sts, 1, day, 4, grz);//4
                        WordHelper.SetCell(sts, 1, day, 5, rg.WorkNumberText);//5
                        WordHelper.SetCell(sts, 1, day, 6, rg.EngineNumberText);//6
                        WordHelper.SetCell(sts, 1, day, 7, rg.TransmissionNumberText);//7
                        WordHelper.SetCell(sts, 1, day, 8, rg.AllAxleNumbersText);//8
                        // Column 9 holds the result text followed by the talon.
                        WordHelper.SetCell(sts, 1, day, 9, string.Format("{0} {1}", rg.CheckupResult, talon));//9
                        WordHelper.SetCell(sts, 1, day, 12, rg.Note);//10
                    }
                    else
                    {
                        // The landscape table's first data row is row 3, so the third vehicle (add
                        // 2) goes to row 5.
                        int day = add + 3;
                        if (add != 0)
                        {
                            WordHelper.AddRowTable(sts, 1);
                        }
                        WordHelper.SetCell(sts, 1, day, 1, (add + 1).ToString());//1
                        WordHelper.SetCell(sts, 1, day, 2, car );//2
                        WordHelper.SetCell(sts, 1, day, 3, grz != null ? grz : "");//3
                        // The landscape layout puts the insurance policy series and number in
                        // column 4. Column 9 is skipped, and year, result and talon go to 10, 11
                        // and 12.
                        var osago = (rg.OsagoSerie + rg.OsagoNumber);
                        WordHelper.SetCell(sts, 1, day, 4, osago);//4
                        WordHelper.SetCell(sts, 1, day, 5, rg.WorkNumberText);//5
                        WordHelper.SetCell(sts, 1, day, 6, rg.EngineNumberText);//6
                        WordHelper.SetCell(sts, 1, day, 7, rg.TransmissionNumberText);//7
                        WordHelper.SetCell(sts, 1, day, 8, rg.AllAxleNumbersText);//8
                        WordHelper.SetCell(sts, 1, day, 10, rg.IssueYear != null ? rg.IssueYear.ToString() : "");
                        WordHelper.SetCell(sts, 1, day, 11, rg.CheckupResult != null ? rg.CheckupResult : "");
                        WordHelper.SetCell(sts, 1, day, 12, talon != null ? talon : "");
                    }
                    add++;
                }
                // Table 2 numbering is one-based, so add starts at 1 and also serves as the
                // printed row number.
                add = 1;
                // Same set as CARS_NOT: the four failing results and vehicles with no result.
                foreach (var rg in listCarView.Where(x => x.CheckupResult_Id == CheckupResultConsts.Unprepared ||
                                                                                   x.CheckupResult_Id == CheckupResultConsts.NotPassed ||
                                                                                   x.CheckupResult_Id == CheckupResultConsts.Delay ||
                                                                                   x.CheckupResult_Id == CheckupResultConsts.Dismantled ||
                                                                                   x.CheckupResult_Id == null))
                {
                    var gr = rg.GRZNumber;
                    var day = 1;
                    if (isStandart)
                    {
                        // As in table 1, the first vehicle uses the existing template row and
                        // later ones append a row to table 2.
                        if (add !=1 )
                        {
                            WordHelper.AddRowTable(sts, 2);
                        }
                        // For the standard template, data starts in row 3 (add 1 plus 2). With
                        // templatesType "2" it starts one row higher, in row 2.
                        day = add + 2;
                        if (templatesType == "2")
                        {
                            day = add + 1;
                        }
                        WordHelper.SetCell(sts, 2, day, 1, add.ToString());
                        WordHelper.SetCell(sts, 2, day, 2, rg.Mark);
                        WordHelper.SetCell(sts, 2, day, 3, gr);
                        WordHelper.SetCell(sts, 2, day, 4, rg.CheckupResult != null ? rg.CheckupResult : "");
                        // Column 5 is skipped; the note goes to column 6 of table 2.
                        WordHelper.SetCell(sts, 2, day, 6, rg.Note);
                    }
                    else
                    {
                        day = add + 3;
                        if (add != 1)
                        {
                            WordHelper.AddRowTable(sts, 2);
                        }
                        // This assignment overrides the add + 3 above, so landscape table 2 data
                        // starts in row 3 (add 1 plus 2), and only four columns are filled.
                        day = add + 2;
                        WordHelper.SetCell(sts, 2, day, 1, add.ToString());
                        WordHelper.SetCell(sts, 2, day, 2, rg.Mark);
                        WordHelper.SetCell(sts, 2, day, 3, gr);
                        WordHelper.SetCell(sts, 2, day, 4, rg.CheckupResult != null ? rg.CheckupResult : "");
                    }
                    add++;
                }

                // Hands both the application handle and the document to WordHelper to finish.
                // Nothing in this method touches them after this call.
                WordHelper.ReleaseWord(o, sts);

            }
            else
            {
                // The blank act repeats the template selection and missing-template handling of
                // the filled branch.
                object o = WordHelper.OpenWorkbook();
                string template = "";
                if (isStandart)
                {
                    template = PrintTypeConsts.PrintActOfCheckupMoreCar;
                }
                else
                {
                    template = PrintTypeConsts.PrintActOfCheckupMoreCarLandscape;
                }
                object sts = WordHelper.GetDoc(template, ref o, null, true);
                if (templatesType == "2" && sts == null)
                {
                    if (WordHelper.IsService)
                    {
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    }
                    else
                    {
                        return;
                    }
                }
                WordHelper.SetTemplate(sts, o, "DayTO", DateTime.Today.Day.ToString());
                WordHelper.SetTemplate(sts, o, "MonthTO", string.Format("{0:MMMM}", DateTime.Today).ToString());
                WordHelper.SetTemplate(sts, o, "YearTO", DateTime.Today.Year.ToString());

                WordHelper.SetTemplate(sts, o, "INSP_NAME", string.Format("{0},{1}",
                                            new InspectorateDAO(uow).GetByIdWithoutItems(inspectorate_Id).Name,
                                             new InspectorDAO(uow).GetByIdWithoutItems(inspector_Id).FullName));
                // In the blank act the organisation name always comes from the first vehicle;
                // currentPerson is not used in this branch.
                WordHelper.SetTemplate(sts, o, "OrgName", listCarView[0].PersonName);
                WordHelper.SetTemplate(sts, o, "OrgAddress", ReportHelper.RemoveCommas(listCarView[0].PersonAddress,removeCommas));
                if (!isStandart)
                {
                    // All landscape-only fields get a single space, and no person or insurance
                    // lookup is made.
                    WordHelper.SetTemplate(sts, o, "Inspector", " ");
                    WordHelper.SetTemplate(sts, o, "JuridicalPerson", " ");
                    WordHelper.SetTemplate(sts, o, "OSAGO", " ");
                    WordHelper.SetTemplate(sts, o, "Day1", " ");
                    WordHelper.SetTemplate(sts, o, "Month1", " ");
                    WordHelper.SetTemplate(sts, o, "Year1", " ");
                    WordHelper.SetTemplate(sts, o, "Day2", " ");
                    WordHelper.SetTemplate(sts, o, "Month2", " ");
                    WordHelper.SetTemplate(sts, o, "Year2", " ");
                }
                WordHelper.SetTemplate(sts, o, "CAR_COUNT", carsCount.ToString());
                // The number sent for checkup is still computed from stored results even in a
                // blank act. The other four counts below are left as spaces.
                WordHelper.SetTemplate(sts, o, "CARS_FOR_TO", listCarView.Where(x => x.CheckupResult_Id != null &&
                                                                                    (x.CheckupResult_Id != CheckupResultConsts.Unprepared &&
                                                                                     x.CheckupResult_Id != CheckupResultConsts.NotPassed &&
                                                                                     x.CheckupResult_Id != CheckupResultConsts.Delay &&
                                                                                     x.CheckupResult_Id != CheckupResultConsts.Dismantled)).Count().ToString());
                WordHelper.SetTemplate(sts, o, "CARS_OK", " ");
                WordHelper.SetTemplate(sts, o, "CARS_NOT", " ");
                WordHelper.SetTemplate(sts, o, "TALON_COUNT", " ");
                WordHelper.SetTemplate(sts, o, "CARS_FALSE", " ");

                int add = 0;
                // Every vehicle goes into table 1 whatever its result, and table 2 is left as the
                // template provides it.
                foreach (var rg in listCarView)
                {
                    // Model and mark are concatenated without a separator in this branch.
                    var car = rg.CarName + rg.Mark;
                    var grz = rg.GRZNumber;

                    if (isStandart)
                    {
                        int day = add + 2;
                        if (add != 0)
                        {
                            WordHelper.AddRowTable(sts, 1);
                        }
                        WordHelper.SetCell(sts, 1, day, 1, (add + 1).ToString());//1
                        WordHelper.SetCell(sts, 1, day, 2, car != null ? car : "");//2
                        WordHelper.SetCell(sts, 1, day, 3, rg.IssueYear != null ? rg.IssueYear.ToString() : "");//3
                        WordHelper.SetCell(sts, 1, day, 4, grz);//4
                        WordHelper.SetCell(sts, 1, day, 5, rg.WorkNumberText);//5
                        WordHelper.SetCell(sts, 1, day, 6, rg.EngineNumberText);//6
                        WordHelper.SetCell(sts, 1, day, 7, rg.TransmissionNumberText);//7
                        WordHelper.SetCell(sts, 1, day, 8, rg.AllAxleNumbersText);//8
                        // The result column gets a space, and the note column (12) gets two
                        // spaces, so those cells stay visibly empty.
                        WordHelper.SetCell(sts, 1, day, 9, " ");
                        WordHelper.SetCell(sts, 1, day, 12, "  ");//10
                    }
                    else
                    {
                        // Row placement matches the filled branch: row add + 2 for standard, add +
                        // 3 for landscape, with rows appended after the first.
                        int day = add + 3;
                        if (add != 0)
                        {
                            WordHelper.AddRowTable(sts, 1);
                        }
                        WordHelper.SetCell(sts, 1, day, 1, (add + 1).ToString());//1
                        WordHelper.SetCell(sts, 1, day, 2, car != null ? car.ToString() : "");//2
                        WordHelper.SetCell(sts, 1, day, 3, grz != null ? grz.ToString() : "");//3
                        // The insurance, result and talon columns (4, 11, 12) are written blank in
                        // the landscape blank act.
                        WordHelper.SetCell(sts, 1, day, 4, "");//4
                        WordHelper.SetCell(sts, 1, day, 5, rg.WorkNumberText);//5
                        WordHelper.SetCell(sts, 1, day, 6, rg.EngineNumberText);//6
                        WordHelper.SetCell(sts, 1, day, 7, rg.TransmissionNumberText);//7
                        WordHelper.SetCell(sts, 1, day, 8, rg.AllAxleNumbersText);//8
                        WordHelper.SetCell(sts, 1, day, 10, rg.IssueYear != null ? rg.IssueYear.ToString() : "");
                        WordHelper.SetCell(sts, 1, day, 11, " ");
                        WordHelper.SetCell(sts, 1, day, 12, " ");
                    }
                    add++;
                }

                WordHelper.ReleaseWord(o, sts);
            }
        }


    }
}
