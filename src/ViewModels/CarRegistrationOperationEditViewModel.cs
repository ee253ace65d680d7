using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarRegistrationOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {
        #region [+] Fields ...

        /// <summary>ссылка на завод-производитель (шасси)</summary>
        private MarkOriginFactory _markOriginFactory;
        /// <summary>ссылка на завод-производитель (шасси) для сертефиката</summary>
        private MarkOriginFactoryCertificate _markOriginFactoryCertificate;
        private string _oldGRZOnreregistration;
        /// <summary>
        /// Nullable: null means no deregistration date is set, which is distinct from any real
        /// date.
        /// </summary>
        private DateTime? deregistrationDate;
        /// <summary>
        /// Windows Forms controls may be changed only on the thread that created them, so work
        /// finishing on another thread has to post its UI updates through this context.
        /// </summary>
        private System.Threading.SynchronizationContext uiContext;
        private ExecuteType executeType;
        /// <summary>Необходимо ли взимать плату за изменение повреждений</summary>
        private bool _isGetMoneyByChagePSM;
        /// <summary>
        /// One Regex instance can be reused for every match instead of parsing the pattern again on
        /// each call.
        /// </summary>
        private System.Text.RegularExpressions.Regex rgx;
        /// <summary>Нестандартный номер</summary>
        private bool _notStandartGrz;
        /// <summary>Нестандартный номер к списанию</summary>
        private bool _notStandartDiscardGrz;
        /// <summary>Необходимость ввести реквизиты аннулируемого ГРЗ</summary>
        private bool _isReissueGRZ;
        /// <summary>Необходимо ли взимать плату за переиздание ТР и ГРЗ</summary>
        private bool _isGetMoneyReissueGRZ;
        #endregion

        #region [+] Properties ...

        #region [+] MarkGroup [Востановлено для расчета группы]
        /// <summary> марка</summary>
        private MarkGroup _markGroup;

        #endregion

        /// <summary>конвертация евросила->лошадиные силы</summary>
        bool _convertEnginePower = false;

        /// <summary>
        /// These two flags are kept separately, so each one can be set or cleared without affecting
        /// the other.
        /// </summary>
        bool isKWChanging = false;
        bool isLSChanging = false;


        /// <summary>
        /// Видимость специальных заметок
        /// </summary>        
        private bool _hasSpecialNotes = false;


        /// <summary>
        /// Видимость заметок от СВР
        /// </summary>        
        private bool _hasSvrNotes = false;

        /// <summary>
        /// ПРизнак полиса - стандартный или нет
        /// </summary>        
        private bool? _notStandardPolicy = null;

        #region [+] Initialized ...

        /// <summary>
        /// Видимость контролов
        /// </summary>
        public bool Initialized = false;

        #endregion


        /// <summary>
        /// Вид сбора
        /// </summary>
        private UtilizationTaxType _utilizationTaxType;

        /// <summary>IsElectronicPassportUsed</summary>
        private bool isElectronicPassportUsed;

        /// <summary>IsDiscardPSMFoundInStealing</summary>
        private bool isDiscardPSMFoundInStealing;

        #endregion

        private MyCarPropertyChangedDelegate _myAsyncCarPropertyChanged;
        private bool flagExecuteMyAsynCar;
        private bool flagRegistration;
        private bool _reregistration;
        private bool _isFound;
        private MyModelPropertyChangedDelegate _myAsyncModelPropertyChanged;
        private bool flagExecuteMyAsynModel;
        private bool _isIssueGRZWithMembrane;
    }
}
