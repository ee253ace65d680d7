/*
 * Edits an Osago policy record together with its scanned images. The properties wrap the model:
 * they switch between a standard policy (series plus number) and a non-standard number, pad the
 * number, and derive the end date from the start date, each raising change notifications for the
 * bound view. IsValidate checks the fields that the chosen policy kind needs and the order of the
 * dates before the base check runs. SaveChanges saves the record first so that the image control
 * can store images under its Id.
 */
namespace IS.DaldeNia.UI.Registration.Forms {
    using System;
    using System.Linq.Expressions;
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.DAL.Registration;
    using IS.DaldeNia.DAL.Common;
    using IS.DaldeNia.Platform.Core.Data.Enum;
    using IS.DaldeNia.Platform.DAL.Common;
    using IS.DaldeNia.UI.Common;
    using IS.DaldeNia.UI.Common.ViewModels;
    using IS.DaldeNia.UI.Common.ViewModels.Controls;
    using System.Windows;
    public class OsagoEditViewModel :
        AbstractEditViewModel<Osago, OsagoDAO, IEditView> {
        #region Constructor

        public OsagoEditViewModel(ExecuteType executeType, Osago item, object[] properties, IEditView view)
            : base(executeType, item, view) {

            // With photocopies enabled the image control is bound to the "Osago" category and the
            // record's Id; otherwise it is built with the boolean constructor.
            if (ClientOptionManager.UsePhotocopy) {
                this.ImageControlModelOsago = new ImageControlViewModel("Osago", this.Model.Id, this.IsReadOnly);
            } else {
                this.ImageControlModelOsago = new ImageControlViewModel(true);
            }

            if (executeType == ExecuteType.Add) {
                this.Model.Inspectorate_Id = Current.Inspectorate_Id;
                // In Add mode the first extra argument must be a boxed long car Id, because the
                // unboxing cast throws for any other type.
                this.Model.Car_Id = (long)properties[0];
            }
        }
        #endregion

        #region Properties

        public ImageControlViewModel ImageControlModelOsago { get; set; }
        /// <summary>
        /// Null until the user chooses a kind; while null, the kind is inferred from which number
        /// fields the model holds.
        /// </summary>
        private bool? notStandardPolicy;
        /// <summary>
        /// Не стандарньый полис
        /// </summary>
        public bool NotStandardPolicy {
            get {
                if (!this.notStandardPolicy.HasValue) {
                    // Example: series and number both null with a non-standard number set gives
                    // true, while a new record with all three null gives false, which means
                    // standard.
                    return (this.Model.Serie == null && this.Model.Number == null && this.Model.NotStandardNumber != null);
                } else {
                    return this.notStandardPolicy.Value;
                }
            }
            set {
                // изменено необходимо очистить
                if (value) {
                    this.Model.Serie = null;
                    this.Model.Number = null;
                } else {
                    this.Model.NotStandardNumber = null;
                }

                // The choice is cached so it sticks even when the cleared fields would infer the
                // other kind; all four properties are raised so the bound inputs and the switch
                // refresh.
                this.notStandardPolicy = value;
                this.OnPropertyChanged(() => this.Serie);
                this.OnPropertyChanged(() => this.OsagoNumber);
                this.OnPropertyChanged(() => this.NotStandardNumber);
                this.OnPropertyChanged(() => this.NotStandardPolicy);
            }
        }

        /// <summary>
        /// Inverse of NotStandardPolicy, computed on each read.
        /// </summary>
        public bool IsStandardPolicy {
            get { return !this.NotStandardPolicy; }
        }

        /// <summary>
        /// Серия
        /// </summary>
        public string Serie {
            get { return this.Model.Serie; }
            set {
                this.Model.Serie = value;
                this.OnPropertyChanged(() => this.Serie);
            }
        }

        /// <summary>
        /// Номер
        /// </summary>
        public string OsagoNumber {
            get { return this.Model.Number; }
            set {
                // The number is left-padded with zeros to 10 characters, so "12345" becomes
                // "0000012345"; an empty or null value clears the number.
                this.Model.Number = string.IsNullOrEmpty(value) ? null : value.PadLeft(10, '0');
                this.OnPropertyChanged(() => this.OsagoNumber);
            }
        }

        /// <summary>
        /// Номер нестандартного полиса
        /// </summary>
        public string NotStandardNumber {
            get { return this.Model.NotStandardNumber; }
            set {
                this.Model.NotStandardNumber = value;
                this.OnPropertyChanged(() => this.NotStandardNumber);
            }
        }

        /// <summary>
        /// Дата начала
        /// </summary>
        public DateTime? StartDate {
            get { return this.Model.StartDate; }
            set {
                this.Model.StartDate = value;

                // A start date fills the end date as one year minus one day, so day 15 of a month
                // gives day 14 of that month a year later; a start on 29 February gives 27
                // February. Setting it through EndDate raises that change too, and clearing the
                // start date leaves the end date unchanged.
                if (this.Model.StartDate.HasValue) {              
                    var dateEnd = this.Model.StartDate.Value;
                    dateEnd = dateEnd.AddYears(1);
                    this.EndDate = dateEnd.AddDays(-1);
                }

                this.OnPropertyChanged(() => this.StartDate);
            }
        }

        /// <summary>
        /// Дата окончания
        /// </summary>
        public DateTime? EndDate {
            get { return this.Model.EndDate; }
            set {
                this.Model.EndDate = value;                              
                this.OnPropertyChanged(() => this.EndDate);
            }
        }
        #endregion

        #region Protected (methods)

        /// <summary>
        /// Проверка заполнения полей.
        /// </summary>
        protected override bool IsValidate() {
            // The required fields depend on the policy kind; the first missing one is reported and
            // stops validation.
            if (this.NotStandardPolicy) {
                if (this.Model.NotStandardNumber == null) {
                    this._view.ShowMessage("Не заполнено поле номер ОСАГО.", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            } else {
                if (this.Model.Serie == null) {
                    this._view.ShowMessage("Не заполнено поле серия ОСАГО.", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }

                if (this.Model.Number == null) {
                    this._view.ShowMessage("Не заполнено поле номер ОСАГО.", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }

            // Dates are compared only when both are set, and equal dates pass.
            if (this.Model.EndDate.HasValue && this.Model.StartDate.HasValue) {
                if (this.Model.EndDate < this.Model.StartDate) {
                    this._view.ShowMessage("Дата окончания ОСАГО не может быть меньше даты начала.", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }
            return base.IsValidate();
        }

        protected override void SaveChanges() {
            // The record is saved before the images so that its Id is known when the image control
            // stores them against it.
            base.SaveChanges();
            ImageControlModelOsago.CurrentObjectId = this.Model.Id;
            ImageControlModelOsago.SaveImages();
        }

        #endregion
    }
}
