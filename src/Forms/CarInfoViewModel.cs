/*
 * Shows a vehicle's card read-only and prints it. Two note flags are derived from the model's note
 * fields, and a status line is built from the constraint, leasing, mortgage and stealing flags.
 * Printing looks up the active operation, any deregistration and the owner, then fills the named
 * placeholders of the car-card Word template. The Word instance is released in every case.
 */
using System;
using System.Drawing;
using System.Windows.Input;
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Forms
{
    /// <summary>
    /// Opened only in View mode, so the model is displayed and printed, not edited.
    /// </summary>
    public class CarInfoViewModel : AbstractEditViewModel<CarView,CarViewDAO, IEditView>
    {
        #region constructor
        public CarInfoViewModel(CarView item, IEditView view) : base(Platform.Core.Data.Enum.ExecuteType.View, item, view)
        {

        }
        #endregion

        #region property

        private bool _hasSpecialNotes;
        public bool HasSpecialNotes
        {
            // Reads true while the flag is set or the model still has special notes. Setting it to
            // false clears Model.SpecialNotes, so the getter then returns false.
            get { return _hasSpecialNotes || Model.SpecialNotes != null; }
            set
            {
                _hasSpecialNotes = value;
                if (!value) Model.SpecialNotes = null;
                OnPropertyChanged(() => HasSpecialNotes);
            }
        }

        private bool _hasSvrNotes;
        public bool HasSvrNotes
        {
            // Works like HasSpecialNotes, but for SvrNotes.
            get { return _hasSvrNotes || Model.SvrNotes != null; }
            set
            {
                _hasSvrNotes = value;
                if (!value) Model.SvrNotes = null;
                OnPropertyChanged(() => HasSvrNotes);
            }
        }

        

        /// <summary>
        /// Joins the active states with "; " in a fixed order: constraint, leasing, mortgage,
        /// stealing. Example: only leasing and stealing set gives "В лизинге; В угоне". With no
        /// flag set it returns an empty string. All four flags must be non-null, and the assertions
        /// check this.
        /// </summary>
        public string TextConstraint
        {
            get
            {
                string res = "";
                System.Diagnostics.Trace.Assert(Model.IsInConstraint != null);
                System.Diagnostics.Trace.Assert(Model.IsInLeasing != null);
                System.Diagnostics.Trace.Assert(Model.IsInMortgage != null);
                System.Diagnostics.Trace.Assert(Model.IsInStealing != null);
                if (Model.IsInConstraint.Value)
                {
                    // The constraint text puts the type name and then the reason after the prefix,
                    // separated by a space.
                    res = "Наложено ограничение: " + Model.ConstraintTypeName + " " + Model.ConstraintReason;
                }
                if (Model.IsInLeasing.Value)
                {
                    if (res != "")
                    {
                        res = res + "; В лизинге";
                    }
                    else
                    {
                        res = "В лизинге";
                    }
                }
                if (Model.IsInMortgage.Value)
                {
                    if (res != "")
                    {
                        res = res + "; В залоге";
                    }
                    else
                    {
                        res = "В залоге";
                    }
                }
                if (Model.IsInStealing.Value)
                {
                    if (res != "")
                    {
                        res = res + "; В угоне";
                    }
                    else
                    {
                        res = "В угоне";
                    }
                }
                return res;
            }

        }

        #endregion property
        #region commands

        public ICommand PrintCardMsWordCommand
        {
            get
            {
                // Each read of the property returns a new RelayCommand bound to PrintCardMsWord.
                return new RelayCommand(PrintCardMsWord);
            }
        }
        #endregion commands

        #region method

        private void PrintCardMsWord()
        {
            // Nothing is printed while the model fails validation.
            if (!IsValidate()) return;

            const string registrationReg = "Св-во о регистрации";

            object msExcel = null;
            object worksheet = null;

            CarView carView = Model;
            PersonView ownerPerson = null;

            // These lookups run before the try block, each with its own new UnitOfWork. A failure
            // here is not reported by the message below. Car_Id must have a value.
            CarOperation operation = new CarOperationBLL(Current.UserRights, new UnitOfWork(false)).GetActiveOperation(new CarDAO(new UnitOfWork(false)).GetById(carView.Car_Id.Value), null);
            CarDeregistrationOperation deregistration = new CarDeregistrationOperationDAO(new UnitOfWork(false)).GetByCarId(carView.Car_Id.Value);

            // The owner is looked up only when the car has a Person_Id. Otherwise the owner
            // placeholders are filled with empty text.
            if(Model.Person_Id.HasValue)
                ownerPerson = new PersonViewDAO(new UnitOfWork(false)).GetById((long)Model.Person_Id);
            try
            {
                // Opens Word and then the car-card template. Every SetTemplate call below fills
                // one named placeholder in that document.
                msExcel = WordHelper.OpenWorkbook();
                worksheet = WordHelper.GetDoc(PrintTypeConsts.PrintCarCardMsWord, ref msExcel, null, true);

                WordHelper.SetTemplate(worksheet, msExcel, "PrintDate", $"{ DateTime.Now:dd.MM.yyyy}");
                WordHelper.SetTemplate(worksheet, msExcel, "PrintDate1", $"{ DateTime.Now:dd.MM.yyyy}");
                WordHelper.SetTemplate(worksheet, msExcel, "CarNumber", $"{ carView.GrzSerieNumber}");
                WordHelper.SetTemplate(worksheet, msExcel, "CarName", carView.CarName);
                WordHelper.SetTemplate(worksheet, msExcel, "RegistrationDate", $"{ carView.RegistrationDate:dd.MM.yyyy}");
                // A deregistration record takes priority. The last operation then reads "Снятие с
                // учёта" with the deregistration date. Otherwise the active operation's type and
                // date are used.
                WordHelper.SetTemplate(worksheet, msExcel, "LastOperation", deregistration != null ? "Снятие с учёта" : operation.OperationType.Name);
                WordHelper.SetTemplate(worksheet, msExcel, "LastOperationDate", deregistration != null ? $"{ deregistration.OperationDate:dd.MM.yyyy}" : $"{ operation.OperationDate:dd.MM.yyyy}");
                WordHelper.SetTemplate(worksheet, msExcel, "PreviousGRZ", "");
                WordHelper.SetTemplate(worksheet, msExcel, "GRZ", $"{ carView.GrzSerieNumber}");
                WordHelper.SetTemplate(worksheet, msExcel, "MarkGroup", carView.MarkGroupName);
                WordHelper.SetTemplate(worksheet, msExcel, "Mark", carView.Mark);
                WordHelper.SetTemplate(worksheet, msExcel, "CarCategory", carView.Category);
                WordHelper.SetTemplate(worksheet, msExcel, "CarFactory", carView.OriginFactoryName);
                WordHelper.SetTemplate(worksheet, msExcel, "CreateYear", carView.IssueYear.ToString());
                WordHelper.SetTemplate(worksheet, msExcel, "FactoryNumber", carView.WorkNumber);
                WordHelper.SetTemplate(worksheet, msExcel, "EngineNumber", carView.EngineNumber);
                WordHelper.SetTemplate(worksheet, msExcel, "KppNumber", carView.TransmissionNumber);
                WordHelper.SetTemplate(worksheet, msExcel, "MainAxleNumber", carView.MainAxleNumber);
                WordHelper.SetTemplate(worksheet, msExcel, "AdditionalAxleNumber", carView.OtherAxleNumbers);
                WordHelper.SetTemplate(worksheet, msExcel, "Color", carView.Color);
                // Prints the KW value with the LS value in parentheses, each as rounded by the
                // view.
                WordHelper.SetTemplate(worksheet, msExcel, "EnginePower",
                                       $"{ carView.EnginePowerKWRounded}({ carView.EnginePowerLSRounded})");
                WordHelper.SetTemplate(worksheet, msExcel, "PSM", $"{ carView.CurrentPsm}");
                WordHelper.SetTemplate(worksheet, msExcel, "PSMDate", $"{ carView.PsmIssueDate:dd.MM.yyyy}");
                WordHelper.SetTemplate(worksheet, msExcel, "SVRType", registrationReg);

                if (ownerPerson != null)
                {
                    WordHelper.SetTemplate(worksheet, msExcel, "District", $"{ ownerPerson.RegionDistrict}");
                    WordHelper.SetTemplate(worksheet, msExcel, "OwnerName", $"{ Model.PersonName}");
                    WordHelper.SetTemplate(worksheet, msExcel, "INN", $"{ Model.Inn}");
                    WordHelper.SetTemplate(worksheet, msExcel, "MunObr", $"{ ownerPerson.CityDistrict}");
                    // For a physical person the contact line carries the owner's name and phone.
                    // For any other owner it carries the phone only.
                    if (ownerPerson.IsPhysical)
                        WordHelper.SetTemplate(worksheet, msExcel, "ContactName1",
                                               $"Отв-й {Model.PersonName}, т.{Model.PersonPhoneNumber}");
                    else
                        WordHelper.SetTemplate(worksheet, msExcel, "ContactName1",
                                               $"т.{ Model.PersonPhoneNumber}");
                }
                else
                {
                    WordHelper.SetTemplate(worksheet, msExcel, "District", "");
                    WordHelper.SetTemplate(worksheet, msExcel, "OwnerName", "");
                    WordHelper.SetTemplate(worksheet, msExcel, "INN", "");
                    WordHelper.SetTemplate(worksheet, msExcel, "MunObr", "");
                    WordHelper.SetTemplate(worksheet, msExcel, "ContactName1", "");
                }
                WordHelper.SetTemplate(worksheet, msExcel, "Address", ReportHelper.RemoveCommas(carView.PersonAddress, ClientOptionManager.RemoveCommas));
                WordHelper.SetTemplate(worksheet, msExcel, "KPP", $"{ carView.Kpp}");
                WordHelper.SetTemplate(worksheet, msExcel, "ContactName2", "");
                WordHelper.SetTemplate(worksheet, msExcel, "OGRN", carView.Ogrn);
                // The SVR number is left-padded with zeros to six digits. Example: serie "AB" and
                // number 1234 give "AB 001234".
                WordHelper.SetTemplate(worksheet, msExcel, "SVR", $"{ carView.SvrSerie} {carView.SvrNumber.ToString().PadLeft(6, '0')}");
                WordHelper.SetTemplate(worksheet, msExcel, "Username", $"{ Current.Inspector.FullName}");
            }
            catch (Exception ex)
            {
                // Any error while filling the template is shown to the user and not rethrown.
                MdiManager.ShowMessage("Ошибка при печати карточки машины.", ex);
            }
            finally
            {
                // Runs on both success and failure, so the Word instance opened above is released
                // either way.
                WordHelper.ReleaseWord(msExcel);
            }
        }

        #endregion method
        #region Region Print Info Screenshot

        /// <summary>
        /// Passes the captured bitmap to the Word blank manager with the configured template type,
        /// the current inspector and the title "Карточка ТС".
        /// </summary>
        public void PrintCarInfoScreenshot(Bitmap bitmap)
        {
            RegistrationBlankWordManager.PrintInfoScreenshot(ClientOptionManager.TemplatesType,
                                                                            bitmap,
                                                                            Current.Inspector, "Карточка ТС");
        }

        #endregion
    }
}
