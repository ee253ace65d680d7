// TEMPORARY placeholder namespaces (deleted before commit)
namespace IS.DaldeNia.BLL.Common.ResultModel { class TmpNsMarker_ {} }
namespace IS.DaldeNia.BLL.NSI { class TmpNsMarker_ {} }
namespace IS.DaldeNia.BLL.Operation { class TmpNsMarker_ {} }
namespace IS.DaldeNia.BLL.Registration { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Bls { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Configuration { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Data.Common { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Data.Component { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Data.Enums { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Data.Interfaces { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Data.Platform { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Data.PlatformDocuments { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Data.Registration { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Data.SpecialDocument { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Infrastructure { class TmpNsMarker_ {} }
namespace IS.DaldeNia.DAL.Common.Descriptors { class TmpNsMarker_ {} }
namespace IS.DaldeNia.DAL.Common.Integration { class TmpNsMarker_ {} }
namespace IS.DaldeNia.DAL.Common.Interfaces { class TmpNsMarker_ {} }
namespace IS.DaldeNia.DAL.Common.Rights { class TmpNsMarker_ {} }
namespace IS.DaldeNia.DAL.EPGU { class TmpNsMarker_ {} }
namespace IS.DaldeNia.DAL.GISGMP { class TmpNsMarker_ {} }
namespace IS.DaldeNia.DAL.SpecialDocument { class TmpNsMarker_ {} }
namespace IS.DaldeNia.DAL.Stealing { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.BLL { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Common.Configuration { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Common.Constants { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Common.Delegates { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Common.Exceptions { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Common.Extensions { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Common.Helpers { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Core.Data.Common { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Core.Data.Domain.SpecialDocument { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Core.Data.Extension { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Core.Data.Infrastructure { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Core.Data.Interfaces { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.DAL.Common.DataContext { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.DAL.EPGU { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.DAL.GISGMP { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Managers { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.ViewModels { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.AdministrativeViolation { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.Adapters { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.Banks { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.Configuration { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.Constants { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.Controls { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.Converters { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.Managers { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.Services { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.Spr { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.ViewModels.Catalogs { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.ViewModels.Controls { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.Views { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.WinForms.Controls { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.EPGU { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.NSI.Methods { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.NSI.ViewModels { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.NSI.Views { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.NSI.WinControls { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Payment { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.ExtensionMethods { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.Extensions { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.Helper { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.Helpers { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.Managers { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.Presenters { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.Reports { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.Service { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.Services { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.Views.SpecialDocument { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.WinForms.Helper { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.WinForms.PrintClasses { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.WinForms.Psm { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.WinForms.SpecialDocument { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.Windows { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.SpecialDocument { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Stealing { class TmpNsMarker_ {} }
namespace IS.DaldeNia.BLL.NSI.Service { class TmpNsMarker_ {} }
namespace IS.DaldeNia.BLL.Registration.Parsers { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Bls.AfterTransaction { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Bls.InTransaction { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Data.Common.NSI { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Data.Registration.SpecialDocument { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Data.SpecialDocument.SpecialDocumentsNSI { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Infrastructure.Data { class TmpNsMarker_ {} }
namespace IS.DaldeNia.DAL.SpecialDocument.BLL { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.BLL.Common { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.BLL.Service { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.BLL.Signatures { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Common.Helpers.Reports { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.AdministrativeViolation.View { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.AdministrativeViolation.ViewModel { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.AdministrativeViolation.WinForms { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.EPGU.EPGU { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.EPGU.ViewModels { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.EPGU.Views { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.EPGU.WinForms { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.NSI.ViewModels.CarDictionaries { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Payment.ViewModels { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Payment.Views { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Payment.WinForms { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.Helpers.PrintForms { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.WinForms.PrintClasses.Reglament { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.SpecialDocument.Controls { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.SpecialDocument.Enums { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.SpecialDocument.Helpers { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.SpecialDocument.PrintingServices { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.SpecialDocument.ViewModels { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.SpecialDocument.Views { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.SpecialDocument.WinForms { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Stealing.ViewModels { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Stealing.WinForms { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.AdministrativeViolation.View.CarStealing { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.EPGU.Views.XmlExchange { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.SpecialDocument.PrintingServices.Model { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.SpecialDocument.ViewModels.Base { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.SpecialDocument.ViewModels.Presenters { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.SpecialDocument.Views.SpecialDocuments { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.SpecialDocument.WinForms.Search { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.ViewModels { public abstract class AbstractOperationEditViewModel<T,TDAO,TView> : AbstractEditViewModel<T,TDAO,TView> where T : IS.DaldeNia.Platform.Core.Data.DomainObject, new() where TDAO : IS.DaldeNia.Platform.DAL.Common.AbstractDAO<T> where TView : IEditView { protected AbstractOperationEditViewModel(IS.DaldeNia.Platform.Core.Data.Enum.ExecuteType e, T i, TView v) : base(e,i,v) {} public virtual int LengthPaidActionsString => 0; public virtual void Dispose(){} } }
namespace IS.DaldeNia.UI.Common.ViewModels.Controls { public class SpecialDocumentViewModel { public bool HasSpecialDocument { get; set; } public bool IsEnabled { get; set; } = true; public IS.DaldeNia.Platform.Core.Data.SpecialDocument SpecialDocument { get; set; } public IS.DaldeNia.Platform.Core.Data.Subtype Subtype { get; set; } public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged; public System.Windows.Input.ICommand PrintCommand { get; } public System.Windows.Input.ICommand DeleteCommand { get; } public System.Windows.Input.ICommand RefreshCommand { get; } } }
namespace IS.DaldeNia.UI.Common.ViewModels.Controls { public class DocumentObservableCollection<T> : System.Collections.ObjectModel.ObservableCollection<T> { public void Add(T item, bool isNew) {} } }
namespace IS.DaldeNia.UI.Common.ViewModels.Controls { public class ImageControlViewModel { public System.Collections.Generic.List<IS.DaldeNia.Core.Data.Photocopy> Images { get; } = new System.Collections.Generic.List<IS.DaldeNia.Core.Data.Photocopy>(); public System.Collections.Generic.List<IS.DaldeNia.Core.Data.Photocopy> ListImagesToDelete { get; } = new System.Collections.Generic.List<IS.DaldeNia.Core.Data.Photocopy>(); public bool IsReadOnly { get; set; } } }
namespace IS.DaldeNia.DAL.Operation { public class SpecialDocumentModel {} }
namespace IS.DaldeNia.DAL.Registration { public class CarViewDAO : IS.DaldeNia.Platform.DAL.Common.AbstractDAO<IS.DaldeNia.Core.Data.CarView> { public CarViewDAO(IS.DaldeNia.Platform.DAL.Common.UnitOfWorkBase u) : base(u) {} } }
namespace IS.DaldeNia.DAL.Registration { public class CarDeregistrationOperationDAO : IS.DaldeNia.Platform.DAL.Common.AbstractDAO<IS.DaldeNia.Core.Data.CarDeregistrationOperation> { public CarDeregistrationOperationDAO(IS.DaldeNia.Platform.DAL.Common.UnitOfWorkBase u) : base(u) {} } }
namespace IS.DaldeNia.DAL.Registration { public class LeasingRemovalDAO {} }
namespace IS.DaldeNia.DAL.Registration { public class AutoCompleteDAO { public AutoCompleteDAO(IS.DaldeNia.Platform.DAL.Common.UnitOfWorkBase u) {} public System.Collections.Generic.List<string> GetValues(string autoCompleteTypeCode) => new System.Collections.Generic.List<string>(); } }
namespace IS.DaldeNia.BLL.Registration { public class CarOperationBLL {} }
namespace IS.DaldeNia.UI.Registration.WinForms { public class SelectionParametrsPrintSVRWinForm {} }
namespace IS.DaldeNia.Core.Configuration { public class RepeaterList<T> {} }

namespace IS.DaldeNia.Core.Data { public class AdministrativeViolation : IS.DaldeNia.Platform.Core.Data.DomainObject {} }
namespace IS.DaldeNia.DAL.Registration { public class InsuranceCompanyDAO : IS.DaldeNia.Platform.DAL.Common.AbstractDAO<IS.DaldeNia.Core.Data.InsuranceCompany> { public InsuranceCompanyDAO(IS.DaldeNia.Platform.DAL.Common.UnitOfWorkBase u) : base(u) {} } }
namespace IS.DaldeNia.UI.NSI.WinForms { public class InsuranceCompanyDataWinForm : IS.DaldeNia.UI.Common.WinForms.AbstractDataWinForm<IS.DaldeNia.Core.Data.InsuranceCompany> {} }
