using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows.Input;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Common.Delegates;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Common.ViewModels.Controls
{
    /// <summary>
    /// A blank (special document) of one type and purpose that an operation issues: whether it
    /// issues one, and which: the first of the blanks in stock (those that no operation has
    /// issued), by series and number. Issuing a plate or a check-up certificate charges its fee; a
    /// check-up act no longer issued takes its fees back. A change of the blank is told by
    /// PaidActionChanged, so that the operation shows its fees anew.
    /// </summary>
    public class SpecialDocumentViewModel : INotifyPropertyChanged
    {
        private readonly UnitOfWorkBase _context;
        private readonly Operation _operation;
        private readonly long _specialDocumentTypeId;
        private readonly long? _purposeId;
        private readonly bool _isPaid;
        private bool _isEnabled;

        /// <param name="isEnabled">The user may switch the issue of the blank on and off.</param>
        /// <param name="isPaid">Issuing the blank charges its fee.</param>
        public SpecialDocumentViewModel(UnitOfWorkBase context, Operation operation, long specialDocumentTypeId, long? purposeId, bool isEnabled, bool isPaid)
        {
            _context = context;
            _operation = operation;
            _specialDocumentTypeId = specialDocumentTypeId;
            _purposeId = purposeId;
            _isEnabled = isEnabled;
            _isPaid = isPaid;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The blank, and so the fees, changed.</summary>
        public event SimpleEventHandler PaidActionChanged;

        /// <summary>The operation's record of the blank; null when it issues none.</summary>
        private OperationSpecialDocument OperationSpecialDocument
        {
            get { return _operation.OperationSpecialDocument.FirstOrDefault(x => x.SpecialDocumentType_Id == _specialDocumentTypeId && x.OperationSpecialDocumentPurpose_Id == _purposeId); }
        }

        /// <summary>The operation issues a blank; a new one is given the first blank in stock.</summary>
        public bool HasSpecialDocument
        {
            get { return OperationSpecialDocument != null; }
            set
            {
                if (value == HasSpecialDocument)
                    return;
                if (value)
                {
                    var document = new OperationSpecialDocument { SpecialDocumentType_Id = _specialDocumentTypeId, OperationSpecialDocumentPurpose_Id = _purposeId };
                    _operation.OperationSpecialDocument.Add(document);
                    SetSpecialDocument(document, FreeBlanks().FirstOrDefault());
                }
                else
                {
                    var document = OperationSpecialDocument;
                    Forget(document);
                    _operation.OperationSpecialDocument.Remove(document);
                }
                ChangeFee(value);
                OnPropertyChanged("HasSpecialDocument");
                OnPropertyChanged("SpecialDocument");
                PaidActionChanged?.Invoke();
            }
        }

        /// <summary>The blank issued; null when none is issued (or none is left in stock).</summary>
        public Platform.Core.Data.SpecialDocument SpecialDocument
        {
            get { return OperationSpecialDocument?.SpecialDocument; }
            set
            {
                if (OperationSpecialDocument == null)
                    return;
                SetSpecialDocument(OperationSpecialDocument, value);
                OnPropertyChanged("SpecialDocument");
                PaidActionChanged?.Invoke();
            }
        }

        /// <summary>The subtype (form, region code) of the blank issued.</summary>
        public Subtype Subtype
        {
            get { return SpecialDocument?.SpecialDocumentBlock?.Subtype; }
        }

        /// <summary>The user may switch the issue of the blank on and off.</summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                OnPropertyChanged("IsEnabled");
            }
        }

        /// <summary>The check-up blank is of new machinery (its fees are those of new machinery).</summary>
        public bool? IsNewTechnic
        {
            get { return _isNewTechnic; }
            set
            {
                _isNewTechnic = value;
                OnPropertyChanged("IsNewTechnic");
            }
        }

        private bool? _isNewTechnic;

        /// <summary>The check-up blank is of a trailer.</summary>
        public bool IsCheckupTrailer
        {
            get { return _isCheckupTrailer; }
            set
            {
                _isCheckupTrailer = value;
                OnPropertyChanged("IsCheckupTrailer");
            }
        }

        private bool _isCheckupTrailer;

        /// <summary>Takes the first blank in stock again (after the blanks in stock have changed).</summary>
        public ICommand RefreshCommand
        {
            get { return new MyCommand(() => SpecialDocument = FreeBlanks().FirstOrDefault(), HasSpecialDocument && IsEnabled); }
        }

        /// <summary>The operation no longer issues the blank.</summary>
        public ICommand DeleteCommand
        {
            get { return new MyCommand(() => HasSpecialDocument = false, HasSpecialDocument && IsEnabled); }
        }

        /// <summary>The car operations print their blanks from the window's print menu: the command never runs.</summary>
        public ICommand PrintCommand
        {
            get { return new MyCommand(null, false); }
        }

        /// <summary>The blanks of the type in stock, by series and number.</summary>
        private IQueryable<Platform.Core.Data.SpecialDocument> FreeBlanks()
        {
            var issued = _context.DbSet<OperationSpecialDocument>().Where(x => x.SpecialDocument_Id != null).Select(x => x.SpecialDocument_Id.Value);
            var taken = _operation.OperationSpecialDocument.Where(x => x.SpecialDocument != null).Select(x => x.SpecialDocument.Id).ToList();
            return _context.DbSet<Platform.Core.Data.SpecialDocument>().Include(x => x.SpecialDocumentBlock.Subtype)
                .Where(x => x.SpecialDocumentBlock.Subtype.SpecialDocumentType_Id == _specialDocumentTypeId && !issued.Contains(x.Id) && !taken.Contains(x.Id))
                .OrderBy(x => x.SpecialDocumentBlock.Serie).ThenBy(x => x.Number);
        }

        private static void SetSpecialDocument(OperationSpecialDocument document, Platform.Core.Data.SpecialDocument specialDocument)
        {
            document.SpecialDocument = specialDocument;
            document.SpecialDocument_Id = specialDocument?.Id;
        }

        /// <summary>
        /// Charges (or, when the blank is no longer issued, takes back) the fee of the blank: a plate's
        /// issue, a check-up certificate's issue (a trailer's of its own, the one the checkups' state-duty
        /// waiver takes back). A check-up act's fees are charged by the checkup's waivers; an act no
        /// longer issued takes them back here, of new machinery or not.
        /// </summary>
        private void ChangeFee(bool charge)
        {
            var isAct = _specialDocumentTypeId == PlatformSpecialDocumentTypeConsts.ActCheckup;
            if (!_isPaid || (isAct ? charge : _specialDocumentTypeId != PlatformSpecialDocumentTypeConsts.Grz && _specialDocumentTypeId != PlatformSpecialDocumentTypeConsts.Checkup))
                return;
            // A certificate taken back takes either fee with it: the trailer flag may have changed since it was charged.
            var actionTypeIds = _specialDocumentTypeId == PlatformSpecialDocumentTypeConsts.Grz ? new long?[] { PlatformActionTypeConsts.IssueGrz }
                : isAct ? new long?[] { PlatformActionTypeConsts.IssueOrContinueActOfCheckup, PlatformActionTypeConsts.IssueOrContinueActOfCheckupNewTechnic }
                : charge ? new long?[] { IsCheckupTrailer ? PlatformActionTypeConsts.IssueCheckupTrailer : PlatformActionTypeConsts.IssueCheckup }
                : new long?[] { PlatformActionTypeConsts.IssueCheckup, PlatformActionTypeConsts.IssueCheckupTrailer };
            foreach (var type in _context.DbSet<PaidActionType>().Where(x => actionTypeIds.Contains(x.ActionType_Id) && x.IsActive).ToList())
            {
                var paidAction = _operation.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == type.Id);
                if (charge && paidAction == null)
                    _operation.PaidAction.Add(new PaidAction { Price = type.Price, KBK = type.KBK, PaidActionType_Id = type.Id, PaidActionType = type });
                else if (!charge && paidAction != null)
                {
                    Forget(paidAction);
                    _operation.PaidAction.Remove(paidAction);
                }
            }
        }

        /// <summary>Deletes the record from the unit of work, where it is there.</summary>
        private void Forget<T>(T item) where T : DomainObject
        {
            if (_context.Entry(item).State != EntityState.Detached)
                _context.DbSet<T>().Remove(item);
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
