/*
 * Holds the editing state for a car change operation in private fields and exposes one derived
 * flag, IsAggregatesRemoving, which is worked out from the bound model's operation type each time
 * it is read rather than stored.
 */
namespace IS.DaldeNia.UI.Registration.ViewModels
{
    #region using
    using System;
    using IS.DaldeNia.BLL.Registration;
    using IS.DaldeNia.Core.Configuration;
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.DAL.Common;
    using IS.DaldeNia.DAL.Registration;
    using IS.DaldeNia.Platform.Core.Data;
    using IS.DaldeNia.UI.Common.ViewModels;
    using IS.DaldeNia.UI.Registration.Views;
    using System.Text.RegularExpressions;
    using DevExpress.XtraGrid;
    using DAL = IS.DaldeNia.DAL;
    #endregion

    public partial class CarChangeOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {
        #region Поля
        /// <summary>
        /// Nullable, so that having no deregistration date can be told apart from having an actual
        /// date.
        /// </summary>
        private DateTime? deregistrationDate;

        private bool _isFound;

        private bool _isAggregateChangeEnabledRegionOption;

        /// <summary>
        /// Управление операциями регистрации/постановки на учет транспортных средств
        /// </summary>
        private CarOperationBLL carOperationBLL;

        private CarSpecialProduction _carSpecialProduction;

        private CarView _carAsView;

        private Regex rgx;

        private bool _notStandartGrz;

        private bool _isReissueGRZ;

        private bool _isGetMoneyReissueGRZ;

        private bool _isIssueGRZWithMembrane;

        private bool _isGetMoneyByChagePSM;

        private bool _convertEnginePower;

        private bool isKwChanging;

        private bool isLsChanging;

        private bool _hasSpecialNotes;

        private bool _hasSvrNotes;

        private bool _isModelChanged;
        #endregion

        /// <summary>
        /// Истина, если происходит удаление агрегатов из карточки учета
        /// </summary>
        private bool IsAggregatesRemoving
        {
            get
            {
                // Model is cast to the platform Operation type to reach OperationType_Id. A model
                // of any other type makes the cast throw InvalidCastException. Nothing is cached,
                // so the result follows any later change of the operation type.
                return ((Platform.Core.Data.Operation)Model).OperationType_Id == Core.Data.Consts.PlatformOperationTypeConsts.CarAggregateWithoutPsmOperation;
            }
        }
    }
}
