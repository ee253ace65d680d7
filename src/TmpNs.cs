// TEMPORARY placeholder namespaces (deleted before commit)
namespace IS.DaldeNia.Core.Data.FilterEntities { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Data.Helper { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Core.Data.ViewModels { class TmpNsMarker_ {} }
namespace IS.DaldeNia.DAL.Registration.Reports { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Common.Extension { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Common.Services { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Core.Data.Domain.SpecialDocument { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Core.Data.Infrastructure { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.DAL.Common.Services { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.Client { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.Dialogs { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.Extension { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.MainTabItem { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.Ninject { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.ViewModels.Services { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.NSI.Forms { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.Helpers { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.ViewModels.Public { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.Vo { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Registration.WinControls.CheckInGrid { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.SpecialDocument.Views { class TmpNsMarker_ {} }
namespace Microsoft.Office.Interop.Excel.Window { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Common.Services.Security { class TmpNsMarker_ {} }
namespace IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery { class TmpNsMarker_ {} }
namespace IS.DaldeNia.UI.Common.ViewModels { public class MyParentCommand : MyCommand { public MyParentCommand() : base(null, true) {} } }
namespace IS.DaldeNia.UI.Common.ViewModels { public class MyGroupInMenuCommand : MyCommand { public MyGroupInMenuCommand() : base(null, true) {} } }
namespace IS.DaldeNia.UI.Common.ViewModels { public interface IOperationDataView<T> : IDataView<T> {} }
namespace IS.DaldeNia.UI.Common.ViewModels { public interface ISaveForm {} }
namespace IS.DaldeNia.UI.Common.ViewModels { public abstract class AbstractOperationDataViewModel<T,TDAO,TView,TX> : AbstractViewModel {} }
namespace IS.DaldeNia.UI.Common.ViewModels { public abstract class AbstractOperationDataViewModel<T,TDAO,TView> : AbstractViewModel {} }
namespace IS.DaldeNia.DAL.Registration { public class TempRegistrationViewDAO {} }
namespace IS.DaldeNia.DAL.Registration { public class CheckupOtherInspectorateViewDAO {} }
