/*
 * Backs the form that records the removal of a registration-action constraint from a vehicle, and
 * can remove every matching constraint at once. The constructor reloads the constraint passed in,
 * fills defaults for a new record, sets up the photocopy control and decides whether the per-type
 * list is used. Save marks removal on the affected constraint-type rows before the base save,
 * because the photocopies are written only after the ids exist. Under ForAll the extra removals
 * are written through a separate unit of work, and then every removal gets its own copies of the
 * images.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.Forms
{
    /// <summary>
    /// Edit model for a CarConstraintRemoval; properties[0] must be the CarConstraint being lifted
    /// and properties[1] a PersonView for both Insert and Update.
    /// </summary>
    public class CarConstraintRemovalEditViewModel : AbstractEditViewModel<CarConstraintRemoval, CarConstraintRemovalDAO, ICarConstraintRemovalEditView>
    {

        // FIELDS
        // ==============================================================================

        #region Fields

        private ICarConstraintRemovalEditView _removalView;
        /// <summary>
        /// Taken from properties[1] when the form is opened for Insert or Update.
        /// </summary>
        private PersonView _currentPersonView;

        #endregion

        // CONSTRUCTOR
        // ==============================================================================

        #region Constructor
        
        /// <summary>Инициализирует модель представления
        /// "Редактирование информации о снятии ограничения с учёта
        /// регистрационных действий"</summary>
        /// <param name="executeType">Вид выполнения.</param>
        /// <param name="item">Редактируемый объект</param>
        /// <param name="properties">Набор дополнительных параметров.</param>
        /// <param name="view">Представление, связанное с моделью представления.</param>
        public CarConstraintRemovalEditViewModel(ExecuteType executeType, CarConstraintRemoval item, object[] properties, ICarConstraintRemovalEditView view)
            : base(executeType, item, view)
        {
            // A new removal is stamped with the current inspectorate, the current inspector and
            // today's date. The user can change these later.
            if (executeType == ExecuteType.Insert)
            {
                // Both Insert and Update expect exactly two extra parameters. Any other count
                // fails the assertion.
                Trace.Assert(properties.Length == 2, "Передан неверный набор параметров.");
                // The constraint is fetched again by Id through this model's DAO instead of using
                // the passed object, so Model refers to an entity loaded the same way as the rest
                // of this edit.
                Model.CarConstraint = GetDAO<CarConstraintDAO>().GetById((properties[0] as CarConstraint).Id);
                Model.Inspectorate_Id = Current.Inspectorate_Id;
                Model.Inspector_Id = Current.Inspector_Id;
                Model.RemovalDate = DateTime.Today;
                _currentPersonView = properties[1] as PersonView;
                // With photocopies on, the control is tied to the "CarConstraintRemoval" object
                // type and Model.Id. Otherwise it is built with the flag-only constructor.
                if (ClientOptionManager.UsePhotocopy)
                    ImageControlModelConstraint = new ImageControlViewModel("CarConstraintRemoval",
                                                                 Model.Id, IsReadOnly);
                else
                    ImageControlModelConstraint = new ImageControlViewModel(true);

                
            }
            // Update keeps the stored inspector, inspectorate and date and only reloads the
            // constraint and sets up the image control.
            if (executeType == ExecuteType.Update)
            {
                Trace.Assert(properties.Length == 2, "Передан неверный набор параметров.");
                // The constraint is reloaded by the Id taken from properties[0], the same way as
                // for Insert.
                Model.CarConstraint = GetDAO<CarConstraintDAO>().GetById((properties[0] as CarConstraint).Id);
                _currentPersonView = properties[1] as PersonView;
                if (ClientOptionManager.UsePhotocopy)
                    ImageControlModelConstraint = new ImageControlViewModel("CarConstraintRemoval",
                                                                 Model.Id, IsReadOnly);
                else
                    ImageControlModelConstraint = new ImageControlViewModel(true);
            }
            _removalView = view;
            // The flag starts as region option 227 being exactly "1". Any other ValueData leaves
            // it false.
            IsManyConstraintsOnCar = GetDAO<RegionOptionDAO>().Get(227L).ValueData == "1";

            // With the region option on, or for a constraint that already has type rows, the per-type
            // list is built.
            if (IsManyConstraintsOnCar || Model.CarConstraint.CarConstraintCarConstraintType.Count > 0)
            {
                // The list holds the CarConstraintCarConstraintType rows of this constraint. Save
                // marks the rows that are not yet removed.
                CarConstraintCarConstraintTypeList =
                    new RangeListCollectionView(
                        GetDAO<CarConstraintCarConstraintTypeDAO>().Get(Model.CarConstraint.Id));
                // A constraint that already has type rows turns the flag on even when the region
                // option is off.
                IsManyConstraintsOnCar = true;
            }

            // A constraint with a single CarConstraintType set never uses the per-type list.
            // Example: the option is "1" and the constraint has a CarConstraintType, so the flag
            // is set true above and then cleared here. The list built above is left in place but
            // Save skips it.
            if (Model.CarConstraint.CarConstraintType != null && IsManyConstraintsOnCar)
                IsManyConstraintsOnCar = false;
        }

        #endregion


        #region ConstraintPhotoControlProperty
        /// <summary>
        /// Set only in the Insert and Update branches of the constructor. Save uses its Images or
        /// calls SaveImages.
        /// </summary>
        public ImageControlViewModel ImageControlModelConstraint { get; set; }
        #endregion
        #region ForAll
        private bool _forAll { get; set; }
        /// <summary>
        /// When true, Save also removes every other unremoved constraint with the same date, reason
        /// and type.
        /// </summary>
        public bool ForAll
        {
            get
            {
                return _forAll;
            }
            set
            {
                _forAll = value;
                OnPropertyChanged(() => ForAll);
            }
        }

        
        #endregion



        // METHODS
        // ==============================================================================

        #region Save

        protected override bool Save(bool exit)
        {
            // Stores the removal reason as an autocomplete value of type ConstraintRemovalReason.
            // The value is tied to the current inspector only when the UseAutoCompleteInspector
            // option is on.
            GetDAO<AutoCompleteDAO>()
                .AddValue(
                    ClientOptionManager.UseAutoCompleteInspector ?
                             (long?)Current.Inspector_Id : null, Model.RemovalReason,
                    AutoCompleteTypeConsts.ConstraintRemovalReason, true);
            // Gathers every removal that needs photocopies after the base save. It stays empty
            // when ForAll is off.
            var carConstraintRemovalCollection = new List<CarConstraintRemoval>();

            #region fill collection for all

            if (ForAll)
            {
                // A separate unit of work so the extra removals and type-row changes are committed
                // by its own SaveChanges before the base save.
                using (var unitOfWork = new UnitOfWork(false))
                {
                    var carConstraintDAO = new CarConstraintDAO(unitOfWork);
                    var carConstraintRemovalDAO = new CarConstraintRemovalDAO(unitOfWork);

                    // Model goes in first, so under ForAll it also gets its own set of copied
                    // images.
                    carConstraintRemovalCollection.Add(Model);

                    // Matches constraints on the same ConstraintDate and ConstraintReason and on
                    // the current constraint's type Id, or on null when it has none.
                    // ConstraintDate must have a value here, because .Value is read.
                    List<CarConstraint> carConstraintCollection = Model.CarConstraint.CarConstraintType != null
                                                                      ? carConstraintDAO
                                                                            .GetByDateAndReasonAndTypeId(
                                                                                Model.CarConstraint.ConstraintDate.Value
                                                                                , Model.CarConstraint.ConstraintReason,
                                                                                Model.
                                                                                    CarConstraint.CarConstraintType
                                                                                    .Id)
                                                                      : carConstraintDAO
                                                                            .GetByDateAndReasonAndTypeId(
                                                                                Model.CarConstraint.ConstraintDate.Value
                                                                                , Model.CarConstraint.ConstraintReason,
                                                                                null);

                    foreach (CarConstraint carConstraint in carConstraintCollection)
                    {
                        // Only constraints without any existing removal get a new one. Example:
                        // the query returns Model's constraint, A with no removal and B already
                        // removed, so only A gets a new removal and the collection ends as Model
                        // plus A's removal.
                        if (carConstraint.Id != Model.CarConstraint.Id && carConstraint.CarConstraintRemoval.Count == 0)
                        {
                            CarConstraintRemoval carConstraintRemoval = carConstraintRemovalDAO.Create();

                            carConstraintRemoval.Inspectorate_Id = Current.Inspectorate_Id;
                            carConstraintRemoval.Inspector_Id = Current.Inspector_Id;
                            // The constraint is loaded again through this unit of work's DAO so
                            // the new removal refers to an entity from the same unit of work.
                            carConstraintRemoval.CarConstraint = carConstraintDAO.GetById(carConstraint.Id);
                            carConstraintRemoval.RemovalDate = Model.RemovalDate;
                            carConstraintRemoval.RemovalReason = Model.RemovalReason;

                            // Each type row of the matched constraint is marked removed with the
                            // same date, reason and current inspector as Model.
                            foreach (CarConstraintCarConstraintType carConstraintCarConstraintType in
                                carConstraint.
                                    CarConstraintCarConstraintType)
                            {
                                carConstraintCarConstraintType.IsRemoved = true;
                                carConstraintCarConstraintType.RemovalDate = Model.RemovalDate;
                                carConstraintCarConstraintType.RemovalReason = Model.RemovalReason;
                                carConstraintCarConstraintType.Inspector_Id = Current.Inspector_Id;
                            }

                            carConstraintRemovalCollection.Add(carConstraintRemoval);
                        }
                        else if (carConstraint.Id == Model.CarConstraint.Id &&
                                 carConstraint.CarConstraintRemoval.Count == 0)
                        {
                            foreach (
                                CarConstraintCarConstraintType carConstraintCarConstraintType in
                                    Model.CarConstraint.CarConstraintCarConstraintType)
                            {
                                carConstraintCarConstraintType.IsRemoved = true;
                                carConstraintCarConstraintType.RemovalDate = Model.RemovalDate;
                                carConstraintCarConstraintType.RemovalReason = Model.RemovalReason;
                                carConstraintCarConstraintType.Inspector_Id = Current.Inspector_Id;
                            }
                        }
                    }

                    unitOfWork.SaveChanges();
                }
            }

            #endregion

            // Marks only rows not yet removed. Rows removed earlier keep their own date, reason
            // and inspector.
            if (IsManyConstraintsOnCar)
            {
                var carConstraintCarConstraintTypeDAO = GetDAO<CarConstraintCarConstraintTypeDAO>();
                foreach (CarConstraintCarConstraintType rangedModel in CarConstraintCarConstraintTypeList)
                {
                    if (rangedModel.IsRemoved == false)
                    {
                        rangedModel.IsRemoved = true;
                        rangedModel.RemovalDate = Model.RemovalDate;
                        rangedModel.RemovalReason = Model.RemovalReason;
                        // Takes the inspector from Model, which may differ from the current
                        // inspector on Update, unlike the ForAll branch.
                        rangedModel.Inspector_Id = Model.Inspector_Id;
                    }
                }
            }

            // The base save has to run before the photocopies are handled, because Model.Id, and
            // the ids of removals created under ForAll, are needed for Object_Id. A removal that
            // was not saved has no id for them.
            bool res = base.Save(exit);
            // If the base save fails, no photocopies are written.
            if (!res)
                return res;

            // Under ForAll the images are copied for each removal instead of going through
            // SaveImages. Example: two removals in the collection and three images give six new
            // Photocopy records.
            if (ForAll)
            {
                List<Photocopy> copysCollection = new List<Photocopy>();
                PhotocopyDAO photocopyDAO = GetDAO<PhotocopyDAO>();
                foreach (var carConstraintRemoval in carConstraintRemovalCollection)
                {
                    foreach (var photocopy in ImageControlModelConstraint.Images)
                    {
                        var newCopy = photocopyDAO.Create();
                        // Id is set to 0 so each copy is stored as a new record and not matched to
                        // the source photocopy.
                        newCopy.Id = 0;
                        newCopy.Image = photocopy.Image;
                        newCopy.Inspectorate = photocopy.Inspectorate;
                        newCopy.Inspectorate_Id = photocopy.Inspectorate_Id;
                        newCopy.Number = photocopy.Number;
                        newCopy.ObjectType = photocopy.ObjectType;
                        // Each copy points to the removal it belongs to. These ids exist only
                        // after the saves above.
                        newCopy.Object_Id = carConstraintRemoval.Id;
                        newCopy.Path = photocopy.Path;
                        newCopy.Type = photocopy.Type;
                    }
                }

                // Commits the created photocopies in one call after both loops finish.
                SaveChanges();
            }
            else
            {                
                // Without ForAll the control is first pointed at the saved Model.Id and then saves
                // its own images.
                ImageControlModelConstraint.CurrentObjectId = Model.Id;
                ImageControlModelConstraint.SaveImages();

            }

            return res;
        }

        #endregion

        #region ManyConstraint Region

        /// <summary>
        /// Built in the constructor only when the per-type mode is chosen. Otherwise it stays null.
        /// </summary>
        public RangeListCollectionView CarConstraintCarConstraintTypeList { get; private set; }

        private bool _isManyConstraintsOnCar;
        public bool IsManyConstraintsOnCar
        {
            get { return _isManyConstraintsOnCar; }
            set
            {
                _isManyConstraintsOnCar = value;
                OnPropertyChanged(() => IsManyConstraintsOnCar);
            }
        }

        /// <summary>
        /// Returns the list's current row, or null when nothing is selected. A current item of
        /// another type fails the assertion.
        /// </summary>
        protected CarConstraintCarConstraintType SelectedItem
        {
            get
            {
                if (CarConstraintCarConstraintTypeList.CurrentItem != null)
                {
                    var modlel = CarConstraintCarConstraintTypeList.CurrentItem as CarConstraintCarConstraintType;
                    Trace.Assert(modlel != null, "Объект коллекции имеет неверный тип.");
                    return modlel;
                }
                return null;
            }
        }

        #endregion
    }
}
