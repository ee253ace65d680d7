/*
 * Fills a Word car-card template with one car's registration, last-operation, vehicle,
 * machine-passport, owner and certificate data. PrintCardMsWord gets an object from
 * WordHelper.OpenWorkbook, passes it by reference to WordHelper.GetDoc for the car-card print
 * type, and then writes each value into a named template field with SetTemplate. A failure is
 * shown to the user in interactive mode, or rethrown when WordHelper.IsService is set. The finally
 * block releases Word only when both objects were obtained.
 */
namespace IS.DaldeNia.UI.Registration
{
    using System;
    using System.Windows.Forms;

    using IS.DaldeNia.BLL.Common;
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.Core.Data.Consts;
    using IS.DaldeNia.Platform.Common;
    using IS.DaldeNia.UI.Common;
    using IS.DaldeNia.UI.Common.Helpers;
    using IS.DaldeNia.UI.Common.ViewModels;
    using IS.DaldeNia.UI.Registration.Views;

    public static partial class RegistrationBlankWordManager
    {
        /// <summary>
        /// The item argument supplies the operation type, the previous registration plate and the
        /// owner. The carView argument supplies the vehicle, passport, address and certificate
        /// fields. The inspector name fills Username, and removeCommas is handed to
        /// ReportHelper.RemoveCommas for the address.
        /// </summary>
        public static void PrintCardMsWord(
            CarOperation item, 
            CarView carView, 
            string inspectorFullName, 
            bool removeCommas)
        {
            // Both start as null so the finally block can tell whether acquisition succeeded; if
            // OpenWorkbook or GetDoc throws, ReleaseWord is skipped.
            object objMissing = null;
            object doc = null;

            try
            {
                objMissing = WordHelper.OpenWorkbook();
                // objMissing is passed by ref, so GetDoc may replace it, and every later call uses
                // whatever value it leaves.
                doc = WordHelper.GetDoc(PrintTypeConsts.PrintCarCardMsWord, ref objMissing, null, true);

                // PrintDate and PrintDate1 both receive the current day as two-digit day and month
                // and four-digit year, so day 5 of month 3 prints as "05.03." followed by the
                // year.
                WordHelper.SetTemplate(doc, objMissing, "PrintDate", string.Format("{0:dd.MM.yyyy}", DateTime.Now));
                WordHelper.SetTemplate(doc, objMissing, "PrintDate1", string.Format("{0:dd.MM.yyyy}", DateTime.Now));

                WordHelper.SetTemplate(doc, objMissing, "CarNumber", string.Format("{0}", carView.GrzSerieNumber));
                WordHelper.SetTemplate(doc, objMissing, "CarName", carView.CarName);

                WordHelper.SetTemplate(doc, objMissing, "RegistrationDate", string.Format("{0:dd.MM.yyyy}", carView.RegistrationDate));

                var operationName = string.Empty;
                var lastOperationDate = string.Empty;
                // A deregistration is reported only when it is set and strictly later than
                // OperationDate. If OperationDate is null, the lifted comparison is false and the
                // else branch runs, so an equal or missing operation date never shows as a
                // deregistration.
                if (carView.DeregistrationDate != null && carView.DeregistrationDate > carView.OperationDate)
                {
                    operationName = "Снятие самоходной машины с учета";
                    lastOperationDate = DateHelper.GetFormatStringDate(carView.DeregistrationDate);
                }
                else
                {
                    // A named operation type takes priority; only without one does
                    // IsReregistration choose between the two fixed labels. In both cases the date
                    // comes from OperationDate.
                    if (item.OperationType != null)
                    {
                        operationName = item.OperationType.Name;
                    }
                    else
                    {
                        operationName = carView.IsReregistration ? "Перерегистрация" : "Регистрация";
                    }
                    lastOperationDate = DateHelper.GetFormatStringDate(carView.OperationDate);
                }

                WordHelper.SetTemplate(doc, objMissing, "LastOperation", operationName);
                WordHelper.SetTemplate(doc, objMissing, "LastOperationDate", lastOperationDate);
                // A null, empty or whitespace-only previous plate is written as a single space.
                WordHelper.SetTemplate(doc, objMissing, "PreviousGRZ", !string.IsNullOrWhiteSpace(item.PreGrz) ? item.PreGrz : " ");

                WordHelper.SetTemplate(doc, objMissing, "GRZ", string.Format("{0}", carView.GrzSerieNumber));
                WordHelper.SetTemplate(doc, objMissing, "MarkGroup", carView.MarkGroupName);
                WordHelper.SetTemplate(doc, objMissing, "Mark", carView.Mark);
                WordHelper.SetTemplate(doc, objMissing, "CarCategory", carView.Category);
                WordHelper.SetTemplate(doc, objMissing, "CarFactory", carView.OriginFactoryName);
                WordHelper.SetTemplate(doc, objMissing, "CreateYear", carView.IssueYear.ToString());
                WordHelper.SetTemplate(doc, objMissing, "FactoryNumber", carView.WorkNumber);
                WordHelper.SetTemplate(doc, objMissing, "EngineNumber", carView.EngineNumber);
                WordHelper.SetTemplate(doc, objMissing, "KppNumber", carView.TransmissionNumber);
                // The null-conditional operator passes null instead of throwing when the axle
                // numbers or the colour are missing; otherwise they are upper-cased.
                WordHelper.SetTemplate(doc, objMissing, "MainAxleNumber", carView.MainAxleNumber?.ToUpper());
                WordHelper.SetTemplate(doc, objMissing, "AdditionalAxleNumber", carView.OtherAxleNumbers?.ToUpper());
                WordHelper.SetTemplate(doc, objMissing, "Color", carView.Color?.ToUpper());
                // Both rounded power values share one field, so values 55 and 75 print as
                // "55(75)".
                WordHelper.SetTemplate(doc, objMissing, "EnginePower", string.Format("{0}({1})", carView.EnginePowerKWRounded, carView.EnginePowerLSRounded));

                WordHelper.SetTemplate(doc, objMissing, "PSM", string.Format("{0}", carView.PSMSerieNumber));
                // When IssuedPsm is blank, the discard issue date is printed in place of the
                // passport issue date.
                WordHelper.SetTemplate(
                    doc,
                    objMissing,
                    "PSMdate",
                    string.Format(
                        "{0:dd.MM.yyyy}",
                        string.IsNullOrWhiteSpace(carView.IssuedPsm) ? carView.DiscardPsmIssueDate : carView.PsmIssueDate));

                
                WordHelper.SetTemplate(doc, objMissing, "SVRType", "Св-во о регистрации");

                // Without a person, only these five owner fields are cleared, each to an empty
                // string.
                if (item.Person != null)
                {
                    WordHelper.SetTemplate(doc, objMissing, "District", string.Format("{0}", item.Person.RegionDistrict));
                    WordHelper.SetTemplate(doc, objMissing, "OwnerName", string.Format("{0}", item.Person.Fullname));
                    WordHelper.SetTemplate(doc, objMissing, "INN", string.Format("{0}", item.Person.Inn));
                    WordHelper.SetTemplate(doc, objMissing, "MunObr", string.Format("{0}", item.Person.CityDistrict));

                    // A physical person gets a contact line with name and phone, and Kpp and OGRN
                    // become a single space. Any other person is cast to JuridicalPerson; a
                    // different type would throw InvalidCastException, which the catch below
                    // handles.
                    if (item.Person is PhysicalPerson)
                    {
                        WordHelper.SetTemplate(
                            doc,
                            objMissing,
                            "ContactName1",
                            string.Format("Отв-й {0}, т.{1}", item.Person.Fullname, item.Person.PhoneNumber));
                        WordHelper.SetTemplate(doc, objMissing, "Kpp", " ");
                        WordHelper.SetTemplate(doc, objMissing, "OGRN", " ");
                    }
                    else
                    {
                        WordHelper.SetTemplate(doc, objMissing, "ContactName1", string.Format("т.{0}", item.Person.PhoneNumber));
                        WordHelper.SetTemplate(
                            doc, 
                            objMissing,
                            "Kpp",
                            string.Format("{0}", ((JuridicalPerson)item.Person).Kpp));
                        WordHelper.SetTemplate(doc, objMissing, "OGRN", ((JuridicalPerson)item.Person).Ogrn);
                    }
                }
                else
                {
                    WordHelper.SetTemplate(doc, objMissing, "District", string.Empty);
                    WordHelper.SetTemplate(doc, objMissing, "OwnerName", string.Empty);
                    WordHelper.SetTemplate(doc, objMissing, "INN", string.Empty);
                    WordHelper.SetTemplate(doc, objMissing, "MunObr", string.Empty);
                    WordHelper.SetTemplate(doc, objMissing, "ContactName1", string.Empty);
                }

                // The address comes from carView, so it is written whether or not a person is
                // attached.
                WordHelper.SetTemplate(
                    doc, 
                    objMissing, 
                    "Address",
                    ReportHelper.RemoveCommas(carView.PersonAddress, removeCommas));
                WordHelper.SetTemplate(doc, objMissing, "ContactName2", string.Empty);

                WordHelper.SetTemplate(
                    doc,
                    objMissing,
                    "SVR",
                    string.Format("{0} {1}", carView.SvrSerie, carView.SvrNumber.ToString().PadLeft(6, '0')));

                WordHelper.SetTemplate(doc, objMissing, "Username", inspectorFullName);
            }
            catch (Exception ex)
            {
                // In interactive mode the error is only shown, and the method returns normally
                // after the finally block.
                if (!WordHelper.IsService)
                {
                    MdiManager.ShowMessage("Ошибка при печати карточки машины.", ex);
                }
                else
                {
                    // Only the original message is carried into the new exception; the original is
                    // not attached as an inner exception.
                    throw new Exception("Ошибка при печати карточки машины. " + ex.Message);
                }
            }
            finally
            {
                // Release needs both objects, so a failure inside GetDoc leaves objMissing
                // unreleased here.
                if (objMissing != null && doc != null)
                {
                    WordHelper.ReleaseWord(objMissing, doc);
                }
            }
        }
    }
}
