/*
 * Fee toggles and car mark and engine properties for the car registration operation editor. Each
 * fee flag looks up PaidActionType records through PaidActionTypeDAO and then adds or drops
 * matching PaidAction entries on Model.PaidAction. After that it calls RefreshPaidActionCollection
 * and raises a change notification. IsReissueGRZ drives IsGetMoneyReissueGRZ,
 * IsIssueGRZWithMembrane and GrzSpecialDocument.HasSpecialDocument in a fixed order. The Mark
 * setter reloads the mark, refills the dependent collections, picks defaults and clears engine
 * data for trailers. EnginePowerKW and EnginePowerLS keep each other in step while
 * ConvertEnginePower is on, using the isKWChanging and isLSChanging flags to block re-entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarRegistrationOperationEditViewModel : AbstractOperationEditViewModel<Core.Data.CarOperation, DAL.Registration.CarOperationDAO, ICarRegistrationOperationEditView>
    {
        /// <summary>
        /// Checkup fees are derived from Model.PaidAction, not stored: the getter is true when any
        /// fee's type belongs to the checkup types of any category.
        /// </summary>
        public bool CheckupTax
        {
            get
            {
                var actionTypeIds = Consts.PlatformActionTypeConsts.GetCheckupByCategoryList();
                List<PaidActionType> paTypes = new List<PaidActionType>();
                foreach (var i in actionTypeIds)
                {
                    // Get returns a collection for one action type id, so several fee types can
                    // come from each id.
                    paTypes.AddRange(GetDAO<PaidActionTypeDAO>().Get(i));
                }
                foreach (PaidActionType pat in paTypes)
                {
                    if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() > 0)
                        return true;
                }
                return false;
            }
            set
            {
                // The setter compares against the derived getter, so setting the value it already
                // has does nothing and raises no notification.
                if (value != CheckupTax)
                {
                    if (value)
                    {
                        // Adding needs a category because the checkup type depends on it. Without
                        // one, only a message is shown, and neither the fees nor the notification
                        // change.
                        if (string.IsNullOrWhiteSpace(Category))
                        {
                            MdiManager.ShowMessage("Необходимо выбрать категорию.");
                            return;
                        }

                        var actionTypeId = Consts.PlatformActionTypeConsts.GetCheckupByCategory(Category);

                        foreach (var pat in GetDAO<PaidActionTypeDAO>().Get(actionTypeId))
                        {
                            // Only fee types not yet on the operation are added, so a second tick
                            // cannot double a fee.
                            if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                                AddPaidAction(new PaidAction {Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK}, false);
                        }
                    }
                    else
                    {
                        // Clearing searches the checkup types of every category, not just the
                        // current one, so a fee added under an earlier category is also removed.
                        var actionTypeIds = Consts.PlatformActionTypeConsts.GetCheckupByCategoryList();
                        List<PaidActionType> paTypes = new List<PaidActionType>();
                        foreach (var i in actionTypeIds)
                        {
                            paTypes.AddRange(GetDAO<PaidActionTypeDAO>().Get(i));
                        }
                        foreach (PaidActionType pat in paTypes)
                        {
                            if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() > 0)
                            {
                                // FirstOrDefault takes one fee per type, so at most one entry of
                                // each checkup type is passed to DeleteFromLocal on each clear.
                                PaidAction pa = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                                if (pa != null)
                                {
                                    GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                                }
                            }
                        }
                    }
                    RefreshPaidActionCollection();
                    OnPropertyChanged(() => CheckupTax);
                }
            }
        }

        public bool IsIssueGRZWithMembrane
        {
            get { return _isIssueGRZWithMembrane; }
            set
            {
                // A membrane plate can only be chosen with a special document or a reissue.
                // Otherwise only the notification is raised, so the view reads back the unchanged
                // field.
                if (value && !GrzSpecialDocument.HasSpecialDocument && !this.IsReissueGRZ)
                {
                    OnPropertyChanged(() => IsIssueGRZWithMembrane);
                    return;
                }
                var disillyUved = GetDAO<PaidActionTypeDAO>().Get(Consts.PlatformActionTypeConsts.IssueGrz);
                var disillyNoUved = GetDAO<PaidActionTypeDAO>().Get(Consts.PlatformActionTypeConsts.IssueGrzWithMembrane);
                if (value)
                {
                    // The two plate issue fees are swapped rather than stacked: the disillyUved
                    // fee is removed before the disillyNoUved fee is added.
                    DeletePaydactionGrz(disillyUved);
                    AddPaydaction(disillyNoUved);
                }
                else
                {
                    DeletePaydactionGrz(disillyNoUved);
                    // When the flag is cleared, the plain issue fee comes back only if a special
                    // document exists. With neither a document nor the flag, no plate issue fee is
                    // left.
                    if (GrzSpecialDocument.HasSpecialDocument)
                    {
                        AddPaydaction(disillyUved);
                    }
                }
                // The flag is stored only when there is a special document, a reissue, or a clear
                // request; a request without either returns above with the fees untouched. The
                // change notification is raised either way, so the view re-reads the value it kept.
                if (GrzSpecialDocument.HasSpecialDocument || this.IsReissueGRZ || !value)
                {
                    _isIssueGRZWithMembrane = value;
                    RefreshPaidActionCollection();
                }
                OnPropertyChanged(() => IsIssueGRZWithMembrane);
            }
        }

        public bool IsGetMoneyByChagePSM
        {
            get { return _isGetMoneyByChagePSM; }
            set
            {
                foreach (PaidActionType pat in GetDAO<PaidActionTypeDAO>().Get(Consts.PlatformActionTypeConsts.ChangePsmRegistration))
                {
                    // A fee is added only if its type is not already on the operation, and one
                    // already there is kept.
                    if (value == true && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                        AddPaidAction(new PaidAction { Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK }, false);
                    else if (value == false)
                    {
                        // Clearing removes the first fee of each PSM change type found, if any.
                        PaidAction pa = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                        if (pa != null)
                        {
                            GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                        }
                    }
                }
                _isGetMoneyByChagePSM = value;
                RefreshPaidActionCollection();
                OnPropertyChanged(() => IsGetMoneyByChagePSM);
            }
        }
        public bool NotStandartGrz
        {
            get { return _notStandartGrz; }
            set
            {
                // True asks the view to drop the plate mask and false to put it back. The field is
                // stored after the view call either way.
                if (value)
                {
                    _view.DeleteMaskFromGrz();
                }
                else
                {
                    _view.SetMaskToGrz();
                }
                    _notStandartGrz = value;
                base.OnPropertyChanged(() => NotStandartGrz);
            } 
        }

        public bool NotStandartDiscardGrz
        {
            get { return _notStandartDiscardGrz; }
            set
            {
                // Same mask switch as NotStandartGrz, applied to the discarded plate field.
                if (value)
                {
                    _view.DeleteMaskFromDiscardGrz();
                }
                else
                {
                    _view.SetMaskToDiscardGrz();
                }
                _notStandartDiscardGrz = value;
                base.OnPropertyChanged(() => NotStandartDiscardGrz);
            }
        }

        public bool IsReissueGRZ
        {
            get { return _isReissueGRZ; }
            set
            {
                // Turning reissue off also clears the reissue record and, through its property,
                // the reissue fee.
                if (value == false)
                {
                    Model.ReissueGRZ = null;
                    IsGetMoneyReissueGRZ = false;
                }
                // These steps run before _isReissueGRZ is stored, so the membrane setter still
                // sees the old reissue state and the old HasSpecialDocument value. Clearing takes
                // the membrane setter's clear branch, which always stores false.
                IsIssueGRZWithMembrane = false;
                // A reissue and a special document exclude each other: the document flag is always
                // set to the opposite of the new value.
                GrzSpecialDocument.HasSpecialDocument = !value;
                _isReissueGRZ = value;
            }
        }


        public bool IsGetMoneyReissueGRZ
        {
            get { return _isGetMoneyReissueGRZ; }
            set
            {
                // Fee types come from the reissue action type id that ActionTypeDAO returns, using
                // the same add-if-missing and remove-first pattern as the PSM fee.
                foreach (PaidActionType pat in GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeReissueGRZ().Value))
                {
                    if (value == true && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                        AddPaidAction(new PaidAction { Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK }, false);
                    else if (value == false)
                    {
                        PaidAction pa = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                        if (pa != null)
                        {
                            GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                        }
                    }
                }
                _isGetMoneyReissueGRZ = value;
                RefreshPaidActionCollection();
                OnPropertyChanged(() => IsGetMoneyReissueGRZ);
            }
        }
        
        public MarkGroup MarkGroup
        {
            get { return _markGroup; }
            set
            {
                _markGroup = value;
                OnPropertyChanged(() => MarkGroup);
                // The car name notification is raised along with the group, because the Mark
                // setter assigns both together.
                OnPropertyChanged(() => Model.Car.Name);
            }
        }
        public Mark Mark
        {
            get { return Model.Car.Mark; }
            set
            {
                // This is computed before the assignment below overwrites the mark. It is true
                // when there was no mark, or when a non-null value has a different Id. For
                // example, old Id 5 and value null gives false, so clearing the mark keeps the
                // current defaults.
                bool markChanged = Model.Car.Mark == null || (value != null && Model.Car.Mark.Id != value.Id);
                // The stored mark is reloaded by Id from MarkDAO rather than taken from the passed
                // instance.
                Model.Car.Mark = value != null ? GetDAO<MarkDAO>().GetById(value.Id) : null;
                // The collections are refilled before the defaults below are picked, because those
                // defaults read MarkOriginFactoryCollection and MarkEngineModelCollection.
                FillCollections(value);
                if(markChanged)
                {
                    // Descending on IsDefault puts default entries first, and ties are then broken
                    // by name. An empty collection yields null.
                    MarkOriginFactory = MarkOriginFactoryCollection.SourceList<MarkOriginFactory>().OrderByDescending(x => x.IsDefault).ThenBy(x => x.OriginFactory.Name).FirstOrDefault();
                    EngineModelName = MarkEngineModelCollection.SourceList<MarkEngineModel>().OrderByDescending(x => x.IsDefault).ThenBy(x => x.EngineModel.Name).ThenBy(x => x.Name).Select(x => x.Name).FirstOrDefault();
                    
                    if (Model.Car.Mark != null && Model.Car.Mark.CarName != null)

                    {
                        Model.Car.Name = Model.Car.Mark.CarName.Name;
                    }


                    if (Model.Car.Mark != null && Model.Car.Mark.CarName != null)

                    {
                        // The group is set through the property so its notifications fire. It
                        // stays null when the level-1 group of the car name is not in
                        // MarkGroupCollection.
                        this.MarkGroup = this.MarkGroupCollection.OfType<MarkGroup>().Where(x => x.Id == MarkGroupDAO.GetLevel1MarkGroup(Model.Car.Mark.CarName.MarkGroup_Id)).FirstOrDefault();
                    }



                    if (string.IsNullOrWhiteSpace(Model.UtilizationTaxType) && string.IsNullOrWhiteSpace(Model.UtilizationTaxType))
                        Model.UtilizationTax = Model.Car.Mark?.IsUtilizationTaxRequired;
                }

                // OSAGO is switched on when the mark requires it, but is never switched off here.
                if (Model.Car.Mark != null && Model.Car.Mark.IsOsagoRequired)
                    HasOsago = true;

                Model.Car.HasEngine = Model.Car.HasEngine;
                
                // With no mark or no car name this falls to the else branch, so the car counts as
                // a trailer there and the engine model name is cleared.
                if (Model.Car.Mark != null && Model.Car.Mark.CarName != null && MarkGroupDAO.GetLevel1MarkGroup(Model.Car.Mark.CarName.MarkGroup_Id) != IS.DaldeNia.Core.Data.Consts.MarkGroupConsts.Trailer)
                {
                    IsNotTrailer = true;
                }
                else
                {
                    IsNotTrailer = false;
                    EngineModelName = null;
                }

                
                if (isTrailer())
                {
                    // For a trailer the category and every engine field are cleared. Otherwise a
                    // missing engine count defaults to 1.
                    Model.Category = null;
                    Model.EnginePowerKW = null;
                    Model.EnginePowerLS = null;
                    Model.EngineVolume = null;
                    Model.EngineModelName = null;
                    Model.EngineNumber = null;
                    Model.EngineCount = null;
                    Model.EngineType = null;
                }
                else
                {
                    if (Model.EngineCount == null) Model.EngineCount = 1;
                }

                // The mark's mass fills the maximum admissible mass only when that is missing or
                // 0, so an entered value is kept.
                if (Model.Car.Mark != null && (!Model.MaxAdmissibleMass.HasValue || Model.MaxAdmissibleMass.Value == 0))
                {
                    Model.MaxAdmissibleMass = Model.Car.Mark.Mass;
                }

                // The engine type always follows the mark, becoming null when the mark is cleared,
                // and the string notification below refreshes the EngineType binding.
                Model.EngineType_Id = Model.Car.Mark?.EngineType_Id;

                OnPropertyChanged(() => IsNotTrailer);
                OnPropertyChanged(() => Mark);                
                OnPropertyChanged("EngineType");
            }
        }

        public MarkOriginFactory MarkOriginFactory
        {
            get { return Model.Car.MarkOriginFactory; }
            set
            {
                // The collections are filled for the new factory first, so the certificate chosen
                // below comes from that factory's list.
                FillCollections(value);

                // The old factory is compared before it is overwritten. On a change, the first
                // certificate in the refreshed collection is taken, or null if there is none.
                if (Model.Car.MarkOriginFactory == null || (value != null && Model.Car.MarkOriginFactory.Id != value.Id))
                {
                    Model.Car.MarkOriginFactoryCertificate = null;
                    if (MarkOriginFactoryCertificateCollection.Count > 0)
                    {
                        this.Model.Car.MarkOriginFactoryCertificate = (MarkOriginFactoryCertificate)MarkOriginFactoryCertificateCollection.GetItemAt(0);
                    }
                }
                Model.Car.MarkOriginFactory = value != null ? GetDAO<MarkOriginFactoryDAO>().GetById(value.Id) : null;

                // Clearing the factory skips the branch above, because the value is null, so the
                // certificate is cleared here instead.
                if (Model.Car.MarkOriginFactory == null)
                {
                    Model.Car.MarkOriginFactoryCertificate = null;
                }
                OnPropertyChanged(() => MarkOriginFactory);
            }
        }

        public bool ConvertEnginePower
        {
            get { return _convertEnginePower; }
            set
            {
                _convertEnginePower = value;
                if (_convertEnginePower)
                {
                    // On switching on, a missing or zero kW value is computed from horsepower.
                    // Otherwise horsepower is recomputed from kW. Both writes go through the
                    // property setters, so their category and notification logic runs too.
                    // Switching off changes no power value.
                    if (!EnginePowerKW.HasValue || EnginePowerKW == 0)
                    {
                        EnginePowerKW = Model.GetKW();
                    }
                    else
                    {
                        EnginePowerLS = Model.GetLs();
                    }
                }
                OnPropertyChanged(() => ConvertEnginePower);
            }
        }

        public decimal? EnginePowerKW
        {
            get
            {
                    // The getters return the model's rounded values, not the raw stored ones.
                    return Model.EnginePowerKWRounded;
            }
            set
            {
                // isKWChanging and isLSChanging stop either setter from re-entering while one of
                // them is running.
                if (isKWChanging)
                    return;
                
                isKWChanging = true;
                // A null input is stored as 0. decimal.Round rounds to three places with the
                // midpoint going to the even digit, so 1.2345 becomes 1.234.
                Model.EnginePowerKW = decimal.Round(value.GetValueOrDefault(), 3);

                // Only when region option 258 holds "0", the category is derived from the power
                // through Client.GetCategory, and the mark's own category then overrides it.
                // Single throws if the collection does not hold exactly one match.
                if (GetDAO<RegionOptionDAO>().Get(258L).ValueData == "0") 
                {
                    long? category_Id = Client.GetCategory(Model);
                    Model.Category = category_Id.HasValue ? CategoryCollection.OfType<Category>().Single(x => x.Id == category_Id) : null;

                    if (Model.Car.Mark != null && Model.Car.Mark.Category != null)
                    {
                        Model.Category = CategoryCollection.OfType<Category>().Single(x => x.Id == Model.Car.Mark.Category.Id);
                    }
                }
                
                // Horsepower is recomputed only with conversion on, when the model reports a
                // difference, and when the LS setter is not already running.
                if (ConvertEnginePower && Model.IsLsDifferent && !isLSChanging)
                {
                    Model.EnginePowerLS = Model.GetLs();
                    OnPropertyChanged(() => EnginePowerLS);
                }
                OnPropertyChanged(() => EnginePowerKW);
                // The flag is reset only after both notifications, so a write-back during them
                // returns at the guard above.
                isKWChanging = false;
            }
        }

        public decimal? EnginePowerLS
        {
            get { return Model.EnginePowerLSRounded; }
            set
            {
                if (isLSChanging)
                    return;

                isLSChanging = true;
                // The same null-to-0 rounding as the kW setter. The matching kW value is written
                // straight to the model here, so the kW setter and its category logic do not run.
                Model.EnginePowerLS = decimal.Round(value.GetValueOrDefault(), 3);
                if (ConvertEnginePower && Model.IsLsDifferent && !isKWChanging)
                {
                    Model.EnginePowerKW = Model.GetKW();
                    OnPropertyChanged(() => EnginePowerKW);
                }
                OnPropertyChanged(() => EnginePowerLS);
                isLSChanging = false;
            }
        }
    }
}
