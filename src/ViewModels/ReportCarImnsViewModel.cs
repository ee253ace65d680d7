/*
 * Drives a three-tab screen over vehicle operation records: a main list of CarImnsView rows, a
 * GIBDD list of CarImnsView2 rows and an error list of CarImnsViewError rows, each with its own
 * filters, toolbar and check marks. Each tab's load method (Refresh, RefreshCollectionGIBDD,
 * RefreshCollectionErrors) queries with that tab's filters and replaces the rows of its collection
 * view. The export commands take the checked rows, validate the selected Imns and the current
 * inspectorate's details, and hand the rows to CarReportManager or ImnsLoader. Most exports then
 * write an ImnsExport row per record and save the new file number and path to ClientOptionManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using DevExpress.Data;

using IS.DaldeNia.Core;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Views;
using MyCommand = IS.DaldeNia.UI.Common.ViewModels.MyCommand;
using MessageBox = System.Windows.MessageBox;
using IS.DaldeNia.Core.Data.Consts;                // ImnsExportTypeConsts

namespace IS.DaldeNia.UI.Registration.ViewModels
{
  /// <summary>
  /// DataCollection, Bars, Client, _view, GetDAO and the parameterless RefreshCollection are used
  /// here without being declared in this class, so they come from AbstractDataViewModel. The main
  /// list is typed by the CarImnsView/CarImnsViewDAO arguments. The GIBDD list has its own DAO
  /// field, and the error list is fetched through Client.GetCarViewImnsError.
  /// </summary>
  public class ReportCarImnsViewModel : AbstractDataViewModel<CarImnsView, CarImnsViewDAO, IReportCarImnsView>
  {
    /// <summary>
    /// Created once in the constructor and reused by every RefreshCollectionGIBDD call; the main
    /// tab loads through Client.Get instead.
    /// </summary>
    private CarImnsView2DAO carImnsView2DAO;

    /// <summary>
    /// Тип регистрации, по которому загружены данные
    /// </summary>
    private int _loadedPersonType;

    /// <summary>
    /// Завершение инициализации
    /// </summary>
    private bool _initialized;

    /// <summary>
    /// Печать
    /// </summary>
    private MyGroupCommand PrintGroupCommand = new MyGroupCommand()
        {
          Caption = "",
          LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"),
          SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png"),
        };

    /// <summary>
    /// Кнопки для проставления отметок в коллекции ГИБДД
    /// </summary>
    private MyGroupCommand CheckGroupGIBDDCommand = new MyGroupCommand()
        {
          Caption = "",
          LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/check2_32.png"),
          SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/check2_16.png"),
        };

    /// <summary>
    /// Кнопки для подсвечивания в коллекции ошибок
    /// </summary>
    private MyGroupCommand ColorGroupCommand = new MyGroupCommand()
        {
          Caption = "",
          LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
          SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
        };

    /// <summary>
    /// Кнопки подсвечивания цветом в коллекции ошибок
    /// </summary>
    private MyGroupCommand ColorGroupErrorCommand = new MyGroupCommand()
        {
          Caption = "",
          LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
          SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
        };

    /// <summary>
    /// Кнопки для проставления отметок в коллекции ошибок
    /// </summary>
    private MyGroupCommand CheckGroupErrorCommand = new MyGroupCommand()
        {
          Caption = "",
          LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/check2_32.png"),
          SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/check2_16.png"),
        };

    /// <summary>
    /// Кнопки для проставления отметок в коллекции
    /// </summary>
    private MyGroupCommand CheckGroupCommand = new MyGroupCommand()
        {
          Caption = "",
          LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/check2_32.png"),
          SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/check2_16.png"),
        };

    /// <summary>
    /// Нумерация файла ФНС
    /// </summary>
    private int _imnsFileNumber;

    /// <summary>
    /// Нумерация файла ФНС ГИБДД
    /// </summary>
    private int _imnsGIBDDFileNumber;

    /// <summary>
    /// Папка для сохранения файла ФНС
    /// </summary>
    private string _exportPath;

    /// <summary>
    /// Файлы с ошибками
    /// </summary>
    private string _importFileErrorPath;

    /// <summary>
    /// Папка для сохранения файла ФНС ГИБДД
    /// </summary>
    private string _exportPathGIBDD;

    /// <summary>
    /// Архивировать файл
    /// </summary>
    private bool _archive;

    /// <summary>
    /// Разбивка на тома
    /// </summary>
    private bool _volume;

    /// <summary>
    /// Добавлять в файл ТС категории В с прицепами
    /// </summary>
    private bool _trailers;

    /// <summary>
    /// Выбранный налоговый оргагн 2005
    /// </summary>
    private Imns _imns2005;

    /// <summary>
    /// Выбранный налоговый оргагн ГИБДД
    /// </summary>
    private Imns _imnsGibdd;

    /// <summary>
    /// Организация-владелец авто 2005
    /// </summary>
    private Inspectorate _inspectorate;

    /// <summary>
    /// Организация-владелец авто ГИБДД
    /// </summary>
    private Inspectorate _inspectorateGIBDD;

    /// <summary>
    /// Организация-владелец ошибка
    /// </summary>
    private Inspectorate _inspectorateError;

    /// <summary>
    /// Начало периода фильтра 2005
    /// </summary>
    public DateTime? _beginDate;

    /// <summary>
    /// Конец периода фильтра 2005
    /// </summary>
    public DateTime? _endDate;

    /// <summary>
    /// Начало периода фильтра ГИБДД
    /// </summary>
    public DateTime? _beginDateGIBDD;

    /// <summary>
    /// Конец периода фильтра ГИБДД
    /// </summary>
    public DateTime? _endDateGIBDD;

    /// <summary>
    /// Начало периода фильтра Ошибка
    /// </summary>
    public DateTime? _beginDateError;

    /// <summary>
    /// Конец периода фильтра Ошибка
    /// </summary>
    public DateTime? _endDateError;

    /// <summary>
    /// Тип регистрации
    /// </summary>
    private int _personType;

    /// <summary>
    /// Тип регистрации ГИБДД
    /// </summary>
    private int _personTypeGibdd;

        /// <summary>
    /// Если установлен признак, введена мощность двигателя
    /// </summary>
        private bool _isPowerNotEmpty;

    /// <summary>
    /// Если установлен признак, введена мощность двигателя
    /// </summary>
    private bool _isPowerNotEmptyGibdd;

    /// <summary>
    /// Муниципальное образование 2005
    /// </summary>
    private string _cityDistrict;

    /// <summary>
    /// Муниципальное образование ГИБДД
    /// </summary>
    private string _cityDistrictGibdd;

    /// <summary>
    /// Искать измененную мощность
    /// </summary>
    private bool _isOnlyChangedPower;

    /// <summary>
    /// Искать только зарегистрированных
    /// </summary>
    private bool _isOnlyRegistered;

    /// <summary>
    /// Искать только зарегистрированных
    /// </summary>
    private bool _isOnlyRegisteredGibdd;

    /// <summary>
    /// Тип передаваемой информации. Идентифицирует назначение передаваемого представления
    /// </summary>
    private string _informationType;

    /// <summary>
    /// Тип передаваемой информации. Идентифицирует назначение передаваемого представления
    /// </summary>
    private string _informationTypeError;

    /// <summary>
    /// Признак "Создать уникальный номер файла"
    /// </summary>
    private bool _useUniqueFileNumber;

    /// <summary>
    /// Признак "Создавать отчет об ошибках"
    /// </summary>
    private bool _logErrors;

    /// <summary>
    /// Признак "Отправить корректирующие"
    /// </summary>
    private bool _isCorrecting;

    /// <summary>
    /// Создать DependencyProperty для контейнера с кнопками панели
    /// </summary>
    public static readonly DependencyProperty BarsGIBDDProperty =
        DependencyProperty.Register("BarsGIBDD", typeof(ObservableCollection<BarModel>), typeof(ReportCarImnsViewModel), new PropertyMetadata(null));

    /// <summary>
    /// Создать DependencyProperty для контейнера с кнопками панели
    /// </summary>
    public static readonly DependencyProperty BarsErrorProperty =
        DependencyProperty.Register("BarsError", typeof(ObservableCollection<BarModel>), typeof(ReportCarImnsViewModel), new PropertyMetadata(null));

    /// <summary>
    /// Признак "Определять мощность двигателя ТС"
    /// </summary>
    private bool _calculateEnginePower;

        /// <summary>
    /// Признак "Отправить корректирующие" по мощности для передачи в отчет
    /// </summary>
    private bool _isCorrectingPower;
                         
    /// <summary>
    ///   Конструктор
    /// </summary>
    /// <param name="view">View</param>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public ReportCarImnsViewModel(IReportCarImnsView view)
      : base(view)
    {
      // These objects are created first so the toolbars and later reloads have non-null targets.
      // The two extra views start over empty typed lists, and code further down casts their
      // SourceCollection back to List<CarImnsView2> and List<CarImnsViewError>, so the source must
      // stay a list of that type after every reload.
      carImnsView2DAO = GetDAO<CarImnsView2DAO>();
      DataCollectionGIBDD = new RangeListCollectionView(new List<CarImnsView2>());
      DataCollectionError = new RangeListCollectionView(new List<CarImnsViewError>());
      // The three ФайлТипИнф values are offered as strings. The 2016 and 2017 XML exports compare
      // InformationType with ФайлТипИнф.ОбычныеСведения.ToString(), so the list and those checks
      // must keep using the same ToString form.
      FileTypes = new String[] { ФайлТипИнф.ОбычныеСведения.ToString(), ФайлТипИнф.Удалить.ToString(), ФайлТипИнф.СведенияЗа.ToString() };
      // BarsGIBDD and BarsError are dependency-property values; they must be assigned here because
      // CreateToolBarGIBDD and CreateToolBarError call Clear and Add on them.
      BarsGIBDD = new ObservableCollection<BarModel>();
      BarsError = new ObservableCollection<BarModel>();

      CreateToolBarGIBDD();
      CreateToolBarError();

      // The main grid sorts by issued plate, then operation date, then OperationTypeForSort.
      // PrintFormKND orders the checked rows by the same three keys, so forms come out in the
      // order the grid shows.
      DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<string>(x => x.IssuedGrz), ListSortDirection.Ascending));
      DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<DateTime?>(x => x.OperationDate), ListSortDirection.Ascending));
      DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<string>(x => x.OperationTypeForSort), ListSortDirection.Ascending));

      // Each of the three date filters defaults to the span from the first day of the current year
      // through today. The setters only store and notify, so these assignments load nothing by
      // themselves.
      BeginDate = new DateTime(DateTime.Today.Year, 1, 1);
      EndDate = DateTime.Today;
      BeginDateGIBDD = new DateTime(DateTime.Today.Year, 1, 1);
      EndDateGIBDD = DateTime.Today;
      BeginDateError = new DateTime(DateTime.Today.Year, 1, 1);
      EndDateError = DateTime.Today;

      // Fills ImnsList and preselects its first entry for both the main and the GIBDD exports.
      // Assigning Imns2005 and ImnsGibdd also runs the base RefreshCollection.
      RefreshImnsList();

      // Inspectorates come from GetAllWithoutZeroInspectorate, and the one whose Id equals
      // Current.Inspectorate_Id is preselected on all three tabs. SingleOrDefault gives null when
      // none matches, which the load methods turn into a null id filter. It throws if more than
      // one matches. The GIBDD and error setters try to reload here, but those reloads do nothing
      // yet because _initialized is still false.
      InspectorateList = new ListCollectionView(GetDAO<InspectorateDAO>().GetAllWithoutZeroInspectorate(null));
      Inspectorate = InspectorateGIBDD = InspectorateError = InspectorateList.SourceCollection.OfType<Inspectorate>().Where(x => x.Id == IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate_Id).SingleOrDefault();
      // Person type 0 means no filter. Every load maps 0 to null, 1 to true and any other value to
      // false; for example, PersonType 2 becomes (bool?)(2 == 1), which is false.
      PersonType = 0;
            IsPowerNotEmpty = true;
      IsOnlyChangedPower = false;
      IsOnlyRegistered = false;
      PersonTypeGibdd = 0;
      IsPowerNotEmptyGibdd = true;
      IsOnlyRegisteredGibdd = false;
      // Saved file numbers, export path and the archive, unique-number and error-log flags are
      // restored from ClientOptionManager. The UseUniqueFileNumber and LogErrors setters write
      // back and call ClientOptionManager.Save, so these two assignments also save the options
      // once each.
      ImnsFileNumber = ClientOptionManager.ImnsFileNumber;
      ImnsGIBDDFileNumber = ClientOptionManager.ImnsGIBDDFileNumber;
      // Both export folders start from the one saved PathToExportImns. Only the non-GIBDD exports
      // write the folder back after success.
      ExportPath = ExportPathGIBDD = ClientOptionManager.PathToExportImns;
      Archive = ClientOptionManager.ArchiveImns;
      UseUniqueFileNumber = ClientOptionManager.UseUniqueFileNumberImns;
      LogErrors = ClientOptionManager.LogErrorsImns;

      // Set last, so that RefreshCollectionGIBDD and RefreshCollectionErrors stay no-ops during
      // the assignments above. Refresh has no such guard.
      _initialized = true;
    }

    /// <summary>
    /// Коллекция инспекций без нуля
    /// </summary>
    public ListCollectionView InspectorateList { get; set; }

    /// <summary>
    /// Rebuilds ImnsList from ClientOptionManager.ListImnss sorted by ImnsName. When the new list
    /// is not empty, its first entry becomes both Imns2005 and ImnsGibdd. When it is empty, the
    /// list is still replaced but the previous Imns selections are kept.
    /// </summary>
    public void RefreshImnsList()
    {
      ImnsList = new ListCollectionView(ClientOptionManager.ListImnss.OrderBy(x => x.ImnsName).ToList());
      if (ImnsList.Count > 0)
      {
        ImnsList.MoveCurrentToFirst();
        // ImnsList is a plain auto-property, so bindings learn that the list object was replaced
        // only through this explicit notification.
        OnPropertyChanged(() => ImnsList);
        Imns2005 = (Imns)ImnsList.CurrentItem;
        OnPropertyChanged(() => Imns2005);
        ImnsGibdd = (Imns)ImnsList.CurrentItem;
        OnPropertyChanged(() => ImnsGibdd);
      }
    }

    #region Properties

    /// <summary>
    ///   Коллекция
    /// </summary>
    public RangeListCollectionView DataCollectionGIBDD { get; set; }

    /// <summary>
    ///   Коллекция
    /// </summary>
    public RangeListCollectionView DataCollectionError { get; set; }

    /// <summary>
    ///   Список инспекций
    /// </summary>
    public ListCollectionView ImnsList { get; set; }

    /// <summary>
    ///   Типы файлов
    /// </summary>
    public String[] FileTypes { get; set; }

    #endregion Properties

    #region Commands

    #region Родительские команды

    /// <summary>
    /// Every command property builds a new command object on each read. The toolbar therefore holds
    /// the instances created when CreateToolBar ran, and reading a property elsewhere gives a
    /// separate object.
    /// </summary>
    private MyParentCommand PrintFormTCommmand
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.None, PrintFormT)
        {
          Caption = "Форма Т (РЕГИСТРАЦИЯ/ИЗМЕНЕНИЕ/СНЯТИЕ)",
        };
      }
    }
    private MyParentCommand PrintFormKNDCommmand
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.None, PrintFormKND)
        {
          Caption = "Форма КНД 1114009",
        };
      }
    }
    private MyParentCommand PrintImnsCommmand
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.None, PrintImns)
        {
          Caption = "Текстовый формат ФНС",
        };
      }
    }
    private MyParentCommand PrintImnsXmlCommmand
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.None, PrintImnsXml) { Caption = "XML формат ФНС" };
      }
    }
    private MyParentCommand PrintImnsXml_2016_Command
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.None, PrintImnsXml_2016) { Caption = "XML формат ФНС 2016" };
      }
    }
    private MyParentCommand PrintImnsXml_2017_Command
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.None, PrintImnsXml_2017) { Caption = "XML формат ФНС 2017" };
      }
    }
    /// <summary>
    /// This is a plain MyCommand with its own glyphs rather than a group entry, because
    /// CreateToolBarGIBDD adds it directly to the panel.
    /// </summary>
    private MyCommand PrintImnsGIBDDCommmand
    {
      get
      {
        return new MyCommand(PrintImnsGIBDD, true)
        {
          Caption = "Текстовый формат ФНС (ГИБДД)",
          SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png"),
          LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"),
        };
      }
    }
    /// <summary>
    /// The GIBDD check entries act on every item enumerated from DataCollectionGIBDD, not on the
    /// grid's visible rows.
    /// </summary>
    private MyParentCommand CheckAllGIBDDCommand
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.None, CheckAllGIBDD)
        {
          Caption = "Отметить все машины",
        };
      }
    }

    private MyParentCommand UncheckAllGIBDDCommand
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.None, UncheckAllGIBDD)
        {
          Caption = "Снять отметки со всех машин",
        };
      }
    }

    /// <summary>
    /// Серый цвет
    /// </summary>
    private MyParentCommand GrayColorCommand
    {
      get
      {
        // Colored entries get a null handler, so clicking them runs nothing. Each one only pairs a
        // colour with a caption inside the colour groups built by CreateToolBar and
        // CreateToolBarError.
        return new MyParentCommand(MyParentCommandType.Colored, null, Color.LightGray)
        {
          Caption = "- Сформировано",
        };
      }
    }

    /// <summary>
    /// Зеленый цвет
    /// </summary>
    private MyParentCommand GreenColorCommand
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.Colored, null, Color.LightGreen)
        {
          Caption = "- Ошибка исправлена",
        };
      }
    }

    /// <summary>
    /// Желтый цвет
    /// </summary>
    private MyParentCommand YellowColorErrorCommand
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.Colored, null, Color.Yellow)
        {
          Caption = "- Новые ошибки протокола",
        };
      }
    }

    /// <summary>
    /// Белый цвет
    /// </summary>
    private MyParentCommand WhiteColorErrorCommand
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.Colored, null, Color.White)
        {
          Caption = "- Ошибки не исправлены",
        };
      }
    }

    /// <summary>
    /// Желтый цвет
    /// </summary>
    private MyParentCommand YellowColorCommand
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.Colored, null, Color.Yellow)
        {
          Caption = "- Ошибка не исправлена",
        };
      }
    }

    /// <summary>
    /// Поставить все метки в коллекции ошибок
    /// </summary>
    private MyParentCommand CheckAllErrorCommand
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.None, CheckAllError)
        {
          Caption = "Отметить все машины",
        };
      }
    }

    /// <summary>
    /// Снять все метки в коллекции ошибок
    /// </summary>
    private MyParentCommand UncheckAllErrorCommand
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.None, UncheckAllError)
        {
          Caption = "Снять отметки со всех машин",
        };
      }
    }

    /// <summary>
    /// Поставить метки на видимые записи
    /// </summary>
    private MyParentCommand CheckAllCommand
    {
      // Unlike the check-all entries of the other tabs, this one works through _view.VisibleRows.
      // Rows hidden from the grid keep their current marks.
      get
      {
        return new MyParentCommand(MyParentCommandType.None, CheckAll)
        {
          Caption = "Отметить видимые машины",
        };
      }
    }

    /// <summary>
    /// Снять метки с видимых записей
    /// </summary>
    private MyParentCommand UncheckVisibleCommand
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.None, UncheckVisible)
        {
          Caption = "Снять отметки с видимых машин",
        };
      }
    }

    /// <summary>
    /// Снять все метки
    /// </summary>
    private MyParentCommand UncheckAllCommand
    {
      // Clears marks on the whole source list, including rows hidden from the grid, whereas
      // UncheckVisible touches only visible rows.
      get
      {
        return new MyParentCommand(MyParentCommandType.None, UncheckAll)
        {
          Caption = "Снять отметки со всех машин",
        };
      }
    }

    #endregion Родительские команды

    #region Команды
    /// <summary>
    /// Команда загрузки протокола ошибок вывоза ТС
    /// </summary>
    private MyCommand ImportProtocolErrorCommmand
    {
      get
      {
        // Starts the protocol import, which updates stored export records and then reloads the
        // error tab with the imported rows flagged as new.
        return new MyCommand(ImportProtocolError, true)
        {
          Caption = "Загрузить файл протокола ошибок",
          SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/import_16.png"),
          LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/import_32.png")
        };
      }
    }

    /// <summary>
    /// Комманда "Ошибка исправлена"/"Ошибка не исправлена"
    /// </summary>
    private MyCommand ErrorCorrectedCommmand
    {
      get
      {
        // Toggles the stored IsErrorCorrected flag for the checked error rows, or for the current
        // row when none is checked.
        return new MyCommand(ErrorCorrected, true)
        {
          Caption = "Исправлено/не исправлено",
          SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/data_ok_32.png"),
          LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/data_ok_32.png")
        };
      }
    }

    /// <summary>
    /// Команда печати реестра ошибок
    /// </summary>
    private MyCommand PrintErrorCommmand
    {
      get
      {
        return new MyCommand(PrintError, true)
        {
          Caption = "Печать реестра ошибок",
          SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png"),
          LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png")
        };
      }
    }

    #endregion Команды
    #endregion Commands

    #region Методы

    /// <summary>
    /// Prints form T for the checked main rows, then records a FormT ImnsExport row for each and
    /// reloads. It stops with a message when TemplatesType is "2" or when Imns2005, the
    /// inspectorate's INN or KPP, or the Imns code is missing. With no checked row it does nothing.
    /// The list must have been loaded for a single person type (1 or 2); otherwise only an
    /// explanatory message is shown.
    /// </summary>
    private void PrintFormT()
    {
      if (ClientOptionManager.TemplatesType == "2")
      {
        MdiManager.ShowMessage(PrintTypeConsts.UnsupportedOpenOffice, "Внимание!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        return;
      }

      // Marks are read from SourceCollection rather than from the view, so checked rows that are
      // currently filtered out of the grid are exported too.
      var selectedCollection = DataCollection.SourceCollection.Cast<CarImnsView>().Where(x => x.IsChecked).ToList();
      if (selectedCollection.Count > 0)
      {
        if (Imns2005 == null)
        {
          _view.ShowMessage("Не выбран налоговый орган.");
          return;
        }

        // These checks read Current.Inspectorate, the inspectorate whose details go into the
        // report. That object is independent of the Inspectorate chosen as a filter on the tab.
        if (String.IsNullOrEmpty(IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.INN))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить ИНН инспекции.");
          return;
        }

        if (String.IsNullOrEmpty(IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.KPP))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить КПП инспекции.");
          return;
        }

        if (String.IsNullOrEmpty(Imns2005.ImnsCode))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить код налогового органа.");
          return;
        }

        // _loadedPersonType is used, not PersonType, so the form matches the rows actually loaded
        // even if the filter was changed after the last Refresh.
        if (_loadedPersonType > 0)
        {
          if (ClientOptionManager.TemplatesType == "2")
          {
            MdiManager.ShowMessage(PrintTypeConsts.UnsupportedOpenOffice);
            return;
          }

          // The first argument is true for a list loaded with person type 1 and false for type 2.
          // The remaining values are the current inspectorate's print name, registration numbers,
          // phone and address, plus the template type.
          CarReportManager.PrintReportFormT(_loadedPersonType == 1,
                                            selectedCollection,
                                            Imns2005,
                                            IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.ShortPrintName,
                                            IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.OGRN,
                                            IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.INN,
                                            IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.KPP,
                                            IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.PhoneNumber,
                                            IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.Address,
                                            ClientOptionManager.TemplatesType);

          // All marks are added in one UnitOfWork and committed by a single SaveChanges. The
          // inspector is loaded through the same unit, so every new row refers to an entity from
          // that unit.
          using (var unit = new UnitOfWork(false))
          {
            var imnsExportDAO = new ImnsExportDAO(unit);
            var inspector = new InspectorDAO(unit).GetById(IS.DaldeNia.Platform.DAL.Common.Current.Inspector_Id);

            foreach (var item in selectedCollection)
            {
              // A row with OperationType_Id 14 stores its Id in CarDeregistrationOperation_Id;
              // every other row stores it in CarOperation_Id. Exactly one of the two is set. For
              // example, OperationType_Id 14 with Id 500 gives CarDeregistrationOperation_Id 500
              // and CarOperation_Id null.
              imnsExportDAO.Add(new ImnsExport
                                  {
                                    Inspector = inspector,
                                    ExportDate = DateTime.Now,
                                    ImnsExportType_Id = ImnsExportTypeConsts.FormT,
                                    CarDeregistrationOperation_Id = item.OperationType_Id == 14 ? (long?)item.Id : null,
                                    CarOperation_Id = item.OperationType_Id == 14 ? (long?)null : item.Id,
                                  });
            }
            unit.SaveChanges();
          }
          // Refresh reloads the main list and resets all marks, so afterwards only rows whose
          // loaded IsExported is false come back checked.
          Refresh();
          _view.ShowMessage("Формирование сведений успешно завершено.");
        }
        else
        {
          _view.ShowMessage("Формирование формы Т доступно только для ФЛ и ЮЛ по-отдельности.");
        }
      }
    }

    /// <summary>
    /// Prints one KND document per checked main row, after the same inspectorate and Imns checks as
    /// PrintFormT. Unlike PrintFormT, any person type is accepted. It writes no ImnsExport rows and
    /// does not reload the list. When more than one row is checked, the user must confirm first.
    /// </summary>
    private void PrintFormKND()
    {
      if (ClientOptionManager.TemplatesType == "2")
      {
        MdiManager.ShowMessage(PrintTypeConsts.UnsupportedOpenOffice, "Внимание!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        return;
      }

      var selectedCollection = DataCollection.SourceCollection.Cast<CarImnsView>().Where(x => x.IsChecked).ToList();
      if (selectedCollection.Count > 0)
      {
        if (Imns2005 == null)
        {
          _view.ShowMessage("Не выбран налоговый орган.");
          return;
        }

        if (String.IsNullOrEmpty(IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.INN))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить ИНН инспекции.");
          return;
        }

        if (String.IsNullOrEmpty(IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.KPP))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить КПП инспекции.");
          return;
        }

        if (String.IsNullOrEmpty(Imns2005.ImnsCode))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить код налогового органа.");
          return;
        }

        if (ClientOptionManager.TemplatesType == "2")
        {
          MdiManager.ShowMessage(PrintTypeConsts.UnsupportedOpenOffice);
          return;
        }

        //Если в выбранном множестве несколько записей, то спрашиваем об импорте множества форм
        if (selectedCollection.Count > 1)
        {
          // Any answer other than Yes cancels before any document is printed.
          if (_view.ShowMessage("Выбрано больше одной записи!\nДля каждой буден сформирован отдельный документ. Продолжить?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) != MessageBoxResult.Yes)
          {
            return;
          }
        }

        // Regions are loaded once and shared by all documents. Each document also receives the
        // current inspectorate, the current inspector and the IsCorrecting flag.
        var regions = GetDAO<RegionDAO>().GetAll();
        var sortedSelection = selectedCollection.OrderBy(x => x.IssuedGrz).ThenBy(x => x.OperationDate).ThenBy(x => x.OperationTypeForSort).ToList();
        foreach (var item in sortedSelection)
        {
          CarReportManager.PrintReportFormKND(item,
                                          Imns2005,
                                          IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate,
                                          IS.DaldeNia.Platform.DAL.Common.Current.Inspector,
                                          IsCorrecting,
                                          regions,
                                          ClientOptionManager.TemplatesType);
        }
        _view.ShowMessage("Формирование сведений успешно завершено.");
      }
    }

    /// <summary>
    /// Requires at least one checked error row. The checked rows are not passed from here;
    /// PrintCheckedErrors gets the view's grid columns and the current inspector's post and full
    /// name, and the count check only decides whether it is called.
    /// </summary>
    private void PrintError()
    {
      if (((List<CarImnsViewError>)DataCollectionError.SourceCollection).Count(x => x.IsChecked) == 0)
      {
        _view.ShowMessage("Необходимо отметить записи, которые требуется распечатать.", "Внимание", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        return;
      }

      ReportCarImnsReportManager.PrintCheckedErrors(_view.GetGridColumns(),
                                                    IS.DaldeNia.Platform.DAL.Common.Current.Inspector.Post,
                                                    IS.DaldeNia.Platform.DAL.Common.Current.Inspector.FullName);
    }

    /// <summary>
    /// Asks for a protocol file and imports it through ImportXmlImnsProtocol, which saves the
    /// changes. It then asks Client for error rows of the affected documents and reloads the error
    /// tab, flagging those rows as new imports. A cancelled dialog does nothing.
    /// </summary>
    private void ImportProtocolError()
    {
      using (var fileDialog = new OpenFileDialog())
      {
        fileDialog.InitialDirectory = "c:\\";
        fileDialog.Filter = "All files (*.*)|*.*|Protocol xml files (PR_VOGTNTS*.xml)|PR_VOGTNTS*.xml|All xml files (*.xml)|*.xml";
        // FilterIndex is 1-based, so 2 preselects the PR_VOGTNTS*.xml entry of the filter string.
        fileDialog.FilterIndex = 2;
        fileDialog.RestoreDirectory = true;

        if (fileDialog.ShowDialog() == DialogResult.OK)
        {
          // The chosen path is stored before reading, so ImportFileErrorPath shows it even when
          // the import fails.
          ImportFileErrorPath = fileDialog.FileName;

          var importedList = new List<ImnsExport>();
          IList<CarImnsViewError> errorList = new List<CarImnsViewError>();
          try
          {
            _view.VisibleLoadForm(true);
            Thread.Sleep(20);
            // ImportXmlImnsProtocol throws on an unreadable file. When saving fails, it shows its
            // own message and returns an empty list. An empty or null result ends here with the
            // "no errors found" message, so no reload follows.
            importedList = ImportXmlImnsProtocol(ImportFileErrorPath);

            if (importedList == null || importedList.Count == 0)
            {
              _view.VisibleLoadForm(false);
              _view.ShowMessage("Ошибок не найдено.", "Внимание", MessageBoxButton.OK, MessageBoxImage.Information);
              return;
            }

            // The Document_Id values of the updated export records select the rows in the next
            // query. That query passes a null first argument, the main tab's BeginDate, the
            // current time and this id list.
            var ids = importedList.Select(x => x.Document_Id).ToList();

            _view.SetLoadTexttWithNewLine("Загрука данных...");

            errorList = Client.GetCarViewImnsError(null, BeginDate, DateTime.Now, true, ids, false);

            _view.VisibleLoadForm(false);
          }
          catch (Exception ex)
          {
            _view.VisibleLoadForm(false);
            _view.ShowMessage(ex.Message, "Ошибка", MessageBoxButton.OK, MessageBoxImage.Stop);
          }

          // The error tab is reloaded with its own filters. Rows whose ImnsExport_Id was returned
          // by the query above get IsNewImport set.
          RefreshCollectionErrors(errorList.Select(x => x.ImnsExport_Id).ToList());
        }
      }
    }

    /// <summary>
    /// With checked rows, every checked row must have the same IsErrorCorrected value; one
    /// confirmation then covers all of them. With nothing checked, the method falls back to the
    /// grid's current row and reads its flag from the database instead of the grid row. Cancel
    /// leaves everything unchanged.
    /// </summary>
    private void ErrorCorrected()
    {
      var selectedCollection = ((List<CarImnsViewError>)DataCollectionError.SourceCollection).Where(x => x.IsChecked).ToList();

      // Distinct counts true, false and null as separate values, so any mix stops here. For
      // example, flags true, false, true give two distinct values and the message.
      if (selectedCollection.Select(x => x.IsErrorCorrected).Distinct().Count() > 1)
      {
        _view.ShowMessage("Неоходимо выбрать записи только исправленные или только не исправленные!", "Внимание", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        return;
      }

      if (selectedCollection.Count > 0)
      {
        bool? flag;
        using (var unit = new UnitOfWork(false))
        {
          // All checked rows share one flag at this point, so the first row decides which question
          // is asked.
          flag = selectedCollection.Select(x => x.IsErrorCorrected).FirstOrDefault();
          if (flag.Value)
          {
            if (_view.ShowMessage(String.Format("Выбрано записей: {0}. Отменить отметку об исправлении?", selectedCollection.Count), "Внимание", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
            {
              return;
            }
          }
          else
          {
            if (_view.ShowMessage(String.Format("Выбрано записей: {0}. Отметить все записи исправленными?", selectedCollection.Count), "Внимание", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
            {
              return;
            }
          }

          // The flags are flipped on entities loaded through this unit, not on the grid rows. The
          // reload that follows makes the grid show the stored values.
          var errors = new ImnsExportDAO(unit).GetByListId(selectedCollection.Select(x => x.ImnsExport_Id).ToList());
          // Negating a bool? keeps null as null, so only rows with a definite flag change.
          errors.ForEach(x => x.IsErrorCorrected = !x.IsErrorCorrected);
          unit.SaveChanges();
          RefreshCollectionErrors();
        }
      }
      else if (DataCollectionError.CurrentItem != null)
      {
        var currentItem = DataCollectionError.CurrentItem as CarImnsViewError;
        bool? flag;

        using (var unit = new UnitOfWork(false))
        {
          // The stored flag, not the grid row's copy, decides the question and the new value.
          var error = new ImnsExportDAO(unit).GetById(currentItem.ImnsExport_Id);

          flag = error.IsErrorCorrected;

          // A null stored flag is not toggled; the exception leaves the command without saving.
          if (!flag.HasValue)
          {
            throw new Exception("Признак исправления ошибки не может быть не определенным!");
          }
          if (!flag.Value)
          {
            if (_view.ShowMessage("Отметить выбранную запись как исправленную?", "Внимание", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
            {
              return;
            }
          }
          else
          {
            // A true flag asks whether to remove the correction mark; OK flips it to false.
            if (error.IsErrorCorrected.Value && _view.ShowMessage("Запись помечена исправленной. Отменить?", "Внимание", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
            {
              return;
            }
          }

          error.IsErrorCorrected = !error.IsErrorCorrected;
          unit.SaveChanges();
          RefreshCollectionErrors();
        }
      }
    }

    /// <summary>
    /// Deserializes the file into a CarImnsImportProtocol and passes it to
    /// ImnsExportDAO.UpdateImnsExportError inside one UnitOfWork. The method returns the ImnsExport
    /// list that call produces. A read or parse failure is rethrown with a fixed wrong-file
    /// message. A save failure is shown here and turned into an empty list.
    /// </summary>
    private List<ImnsExport> ImportXmlImnsProtocol(string filePath)
    {
      var deserializer = new XmlSerializer(typeof(CarImnsImportProtocol));

      _view.SetLoadTexttWithNewLine("Загрузка файла...");

      CarImnsImportProtocol protocol;

      try
      {
        // The file is opened read-only. A missing path fails to open and gives the generic
        // "wrong file" message.
        using (var reader = new FileStream(filePath, FileMode.Open, FileAccess.Read))
        using (var xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
        {
          // The reader prohibits DTDs and has no resolver, so a file that declares a DTD fails to
          // read. Deserialize throws on XML that does not match CarImnsImportProtocol. The catch
          // below turns both cases into the same message.
          protocol = (CarImnsImportProtocol)deserializer.Deserialize(xmlReader);
        }
      }
      catch (Exception)
      {
        throw new Exception("Ошибка при чтении файла. Возможно не верно выбран файл протокола ошибок!");
      }

      _view.SetLoadTexttWithNewLine("Сохранение ошибок...");

      List<ImnsExport> protocolWriten;

      using (var unit = new UnitOfWork(false))
      {
        try
        {
          // UpdateImnsExportError returns the affected export records. Its changes reach the
          // database only if SaveChanges completes; otherwise the catch returns an empty list.
          protocolWriten = new ImnsExportDAO(unit).UpdateImnsExportError(protocol);
          unit.SaveChanges();
        }
        catch (Exception ex)
        {
          // The loading form is hidden here because the caller takes its normal path after this
          // return, not its catch.
          _view.VisibleLoadForm(false);
          _view.ShowMessage(ExceptionHelper.GetFullMessage(ex), "Ошибка", MessageBoxButton.OK, MessageBoxImage.Stop);
          return new List<ImnsExport>();
        }
      }
      return protocolWriten;
    }

    /// <summary>
    /// Exports the checked GIBDD rows to a text file in ExportPathGIBDD. ImnsGibdd must have an
    /// ImnsSubdivisionCode, and the folder must exist. The report starts from
    /// ClientOptionManager.ImnsGIBDDFileNumber and hands back the next number through an out
    /// parameter. No ImnsExport rows are written for this export.
    /// </summary>
    private void PrintImnsGIBDD()
    {
      // Marks are read from the source list, so checked rows hidden from the GIBDD grid are
      // exported too.
      var selectedCollectionGIBDD = ((List<CarImnsView2>)DataCollectionGIBDD.SourceCollection).Where(x => x.IsChecked).ToList();
      if (selectedCollectionGIBDD.Count > 0)
      {
        if (ImnsGibdd == null)
        {
          _view.ShowMessage("Не выбран налоговый орган.");
          return;
        }

        if (String.IsNullOrEmpty(ImnsGibdd.ImnsSubdivisionCode))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить Код подразделения регистрации.");
          return;
        }

        if (Directory.Exists(ExportPathGIBDD))
        {
          int newImnsGIBDDFileNumber;

          var fileName = String.Empty;

          CarReportManager.PrintReportImnsGIBDD(selectedCollectionGIBDD,
                                                ExportPathGIBDD,
                                                ImnsGibdd,
                                                IS.DaldeNia.Platform.DAL.Common.Current.RegionCode,
                                                ClientOptionManager.ImnsGIBDDFileNumber,
                                                out newImnsGIBDDFileNumber,
                                                out fileName);

          // The produced file's directory is opened in the shell only when the user answers OK.
          var folderName = Path.GetDirectoryName(fileName);

          if (MdiManager.ShowMessage("Формирование файла успешно завершено!") == MessageBoxResult.OK)
          {
            Process.Start(folderName);
          }

          // The new number is stored only in ClientOptionManager and saved there. The
          // ImnsGIBDDFileNumber property keeps the value it received in the constructor.
          ClientOptionManager.ImnsGIBDDFileNumber = newImnsGIBDDFileNumber;
          ClientOptionManager.Save();
          // Refresh reloads the main tab; the GIBDD list keeps its rows and marks.
          Refresh();
        }
        else
        {
          MessageBox.Show("Выбранная папка не существует.");
        }
      }
    }

    /// <summary>
    /// Writes the text-format file for the checked main rows to ExportPath and records a File-type
    /// ImnsExport row per record. It then saves path, number and archive flag and reloads. It has
    /// the same template, Imns, INN, KPP and Imns-code checks as form T, needs an existing folder,
    /// and accepts lists loaded for any person type.
    /// </summary>
    private void PrintImns()
    {
      if (ClientOptionManager.TemplatesType == "2")
      {
        MdiManager.ShowMessage(PrintTypeConsts.UnsupportedOpenOffice, "Внимание!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        return;
      }

      var selectedCollection = DataCollection.SourceCollection.Cast<CarImnsView>().Where(x => x.IsChecked).ToList();
      if (selectedCollection.Count > 0)
      {
        if (Imns2005 == null)
        {
          _view.ShowMessage("Не выбран налоговый орган.");
          return;
        }

        if (String.IsNullOrEmpty(IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.INN))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить ИНН инспекции.");
          return;
        }

        if (String.IsNullOrEmpty(IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.KPP))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить КПП инспекции.");
          return;
        }

        if (String.IsNullOrEmpty(Imns2005.ImnsCode))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить код налогового органа.");
          return;
        }

        if (Directory.Exists(ExportPath))
        {
          // With DeleteSpaceGRZ on, spaces are removed from IssuedGrz on the loaded row objects
          // themselves. The grid shows the stripped plates until the next load; for example, "X 12
          // Y" becomes "X12Y".
          if (ClientOptionManager.DeleteSpaceGRZ)
          {
            selectedCollection.ForEach(x => x.IssuedGrz = x.IssuedGrz.Replace(" ", ""));
          }

          // The first argument encodes the loaded person type: 0 gives null, 1 gives true, and
          // other values give false. The starting number comes from
          // ClientOptionManager.ImnsFileNumber. The returned next number is shown and saved only
          // after the export marks are stored. ImnsFileName is used only when ChangeFns is on.
          ImnsFileNumber = CarReportManager.PrintReportImns(
                                        _loadedPersonType == 0 ?
                                        null : (bool?)(_loadedPersonType == 1),
                                        selectedCollection,
                                        ExportPath,
                                        Archive,
                                        Volume,
                                        Trailers,
                                        Imns2005,
                                        IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.INN,
                                        IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.KPP,
                                        IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.OGRN,
                                        IS.DaldeNia.Platform.DAL.Common.Current.Inspector.Post,
                                        IS.DaldeNia.Platform.DAL.Common.Current.Inspector.Surname,
                                        IS.DaldeNia.Platform.DAL.Common.Current.Inspector.Firstname,
                                        IS.DaldeNia.Platform.DAL.Common.Current.Inspector.Middlename,
                                        IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.Name,
                                        IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.Address,
                                        IS.DaldeNia.Platform.DAL.Common.Current.RegionCode,
                                        IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.BossName,
                                        IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.BossPost,
                                        ClientOptionManager.ChangeFns ? ClientOptionManager.ImnsFileName : String.Empty,
                                        ClientOptionManager.ImnsFileNumber,
                                        ClientOptionManager.ImnsMoverType,
                                        ClientOptionManager.TemplatesType,
                                        null);

          #region store exp

          try
          {
            // The marks are added with the unit's tracking switched off and switched back on
            // before the single SaveChanges commits them.
            using (var unit = new UnitOfWork(false))
            {
              var imnsExportDAO = new ImnsExportDAO(unit);
              var inspector = new InspectorDAO(unit).GetById(IS.DaldeNia.Platform.DAL.Common.Current.Inspector_Id);
              unit.TrackerEnabled(false);
              foreach (var item in selectedCollection)
              {
                imnsExportDAO.Add(new ImnsExport
                                    {
                                      Inspector = inspector,
                                      ExportDate = DateTime.Now,
                                      ImnsExportType_Id = ImnsExportTypeConsts.File,
                                      CarDeregistrationOperation_Id = item.OperationType_Id == 14 ? (long?)item.Id : null,
                                      CarOperation_Id = item.OperationType_Id == 14 ? (long?)null : item.Id,
                                    });
              }
              unit.TrackerEnabled(true);
              unit.SaveChanges();
            }
          }
          catch (Exception ex)
          {
            // The file has already been written by this point. If storing the marks fails, the
            // rethrown ApplicationException carries the original as inner exception, and the path,
            // number and archive options below are not saved.
            throw new ApplicationException("Ошибка при проставлении отметок об экспорте в ФНС.", ex);
          }
          #endregion store exp

          // Options are saved only after both the file and the marks succeed. ArchiveImns is
          // persisted; Volume and Trailers are not.
          ClientOptionManager.PathToExportImns = ExportPath;
          ClientOptionManager.ImnsFileNumber = ImnsFileNumber;
          ClientOptionManager.ArchiveImns = Archive;
          ClientOptionManager.Save();
          Refresh();
        }
        else
        {
          MessageBox.Show("Выбранная папка не существует.");
        }
      }
    }

    /// <summary>
    /// Writes the 2017 XML through ImnsLoader and records richer export marks. Checks run as one
    /// if/else chain inside a try, so every exception, including one from storing marks, ends in a
    /// single error message rather than propagating. Besides the common checks it needs
    /// InformationType, a single operation year for ordinary data, the inspectorate OGRN and no
    /// checked row whose IsErrorCorrected is false.
    /// </summary>
    private void PrintImnsXml_2017()
    {
      var _folderName = string.Empty;
      byte[] _xmlContent = null, _idZap = null;

      try
      {
        var selectedCollection = DataCollection.SourceCollection.Cast<CarImnsView>().Where(x => x.IsChecked).ToList();

        if (selectedCollection.Count > 0)
        {
          if (Imns2005 == null)
          {
            _view.ShowMessage("Не выбран налоговый орган.");
          }
          else if (String.IsNullOrEmpty(IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.INN))
          {
            _view.ShowMessage("Перед формированием файла необходимо заполнить ИНН инспекции.");
          }
          else if (String.IsNullOrEmpty(IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.KPP))
          {
            _view.ShowMessage("Перед формированием файла необходимо заполнить КПП инспекции.");
          }
          else if (String.IsNullOrEmpty(Imns2005.ImnsCode))
          {
            _view.ShowMessage("Перед формированием файла необходимо заполнить код налогового органа.");
          }
          else if (String.IsNullOrEmpty(InformationType))
          {
            _view.ShowMessage("Перед формированием файла необходимо заполнить тип передаваемой информации.");
          }
          else if (selectedCollection.Min(x => x.OperationDate).Value.Year != selectedCollection.Max(x => x.OperationDate).Value.Year
            && InformationType == ФайлТипИнф.ОбычныеСведения.ToString())
          {
            // This branch runs when the earliest and latest OperationDate fall in different years
            // and the ordinary-data type is chosen. Other information types accept mixed years.
            // Min and Max over nullable dates ignore null dates.
            _view.ShowMessage("Невозможно сформировать сведения за год, т.к. выбраны записи с разными годами операций.");
          }
          else if (String.IsNullOrEmpty(IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.OGRN))
          {
            _view.ShowMessage("Перед формированием файла необходимо заполнить ОГРН инспекции.");
          }
          else if (selectedCollection.Where(x => x.IsErrorCorrected == false).Count() > 0)
          {
            // Only rows whose IsErrorCorrected equals false block the export; true and null pass,
            // because comparing null with false yields false.
            _view.ShowMessage("Выбраны записи с не исправленными ошибками.");
          }
          else if (Directory.Exists(ExportPath))
          {
            //определяем типы записей
            var markGroupDictionary = IS.DaldeNia.DAL.NSI.ImnsLoader.GetDictCarMarkGroupForImns(selectedCollection);

            // Mark-group and region-code maps come from ImnsLoader's static helpers over the
            // checked rows. The 2016 export builds the same kinds of maps inline.
            var dictCarRegionCode = IS.DaldeNia.DAL.NSI.ImnsLoader.GetDictCarRegionCodeForImns(selectedCollection);

            var messages = string.Empty;
            var filesList = new Dictionary<string, string>();

            // The default identification number is enabled only when region option 269 holds the
            // string "1".
            var fillDefaultIdenNom = ((PlatformRegionOptionDAO)GetDAO<RegionOptionDAO>())
            .Get(269L).ValueData == "1";

            // The loader receives every setting as a field. These include the current saved file
            // number, the 2016 file name when ChangeFns2016 is on, and DeleteSpaceGRZ as a flag,
            // so the rows' plates are not changed here as they are in the other exports.
            var loader = new ImnsLoader
            {
              carList = selectedCollection,
              folder = ExportPath,
              trailers = Trailers,
              imns = Imns2005,
              informationType = InformationType,
              useGuid = UseUniqueFileNumber,
              isLogTxt = LogErrors,
              isCorrecting = IsCorrecting,
              endDate = EndDate,
              inspectorateINN = IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.INN,
              inspectorateKPP = IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.KPP,
              inspectorateLongPrintName = IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.LongPrintName,
              inspectorateOGRN = IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.OGRN,
              inspectorFirstname = IS.DaldeNia.Platform.DAL.Common.Current.Inspector.Firstname,
              inspectorFullName = IS.DaldeNia.Platform.DAL.Common.Current.Inspector.FullName,
              inspectorMiddlename = IS.DaldeNia.Platform.DAL.Common.Current.Inspector.Middlename,
              inspectorSurname = IS.DaldeNia.Platform.DAL.Common.Current.Inspector.Surname,
              dictCarRegionCode = dictCarRegionCode,
              dictCarMarkGroup = markGroupDictionary,
              IsCorrectingPower = IsCorrectingPower,
              imnsFileName_2016 = ClientOptionManager.ChangeFns2016 ? ClientOptionManager.ImnsFileName_2016 : String.Empty,
              imnsFileNumber = ClientOptionManager.ImnsFileNumber,
              deleteSpaceGRZ = ClientOptionManager.DeleteSpaceGRZ,
              fillIdenNomWithDefaultValue = fillDefaultIdenNom
            };

            // Returns the next file number and fills the ref arguments. The messages string is
            // then used as the produced file's path, and a non-empty filesList selects the "errors
            // were logged" message.
            ImnsFileNumber = loader.PrintReportImnsXml_2017(ref filesList, ref messages, ref _folderName, ref _xmlContent, ref _idZap);
            var fileName = messages;
            var folderName = Path.GetDirectoryName(fileName);

            if (MdiManager.ShowMessage(filesList.Count > 0 ?
                                       "При формировании файла возникли ошибки. Информация об ошибках записана в текстовый файл." :
                                       "Формирование файла успешно завершено!") == MessageBoxResult.OK)
            {
              Process.Start(folderName);
            }

            #region store exp

            // This block has no own try/catch. A failure jumps to the outer catch, so the options
            // below are not saved and the list is not reloaded.
            using (var unit = new UnitOfWork(false))
            {
              var imnsExportDAO = new ImnsExportDAO(unit);
              var inspector = new InspectorDAO(unit).GetById(IS.DaldeNia.Platform.DAL.Common.Current.Inspector_Id);

              unit.TrackerEnabled(false);

              foreach (var item in selectedCollection)
              {
                // Besides the fields the other exports store, these marks keep the stealing flag,
                // operation date, Document_Id, an empty Error and the file's name.
                // ImportProtocolError later collects Document_Id from updated marks.
                imnsExportDAO.Add(new ImnsExport
                {
                  Inspector = inspector,
                  ExportDate = DateTime.Now,
                  ImnsExportType_Id = ImnsExportTypeConsts.File,
                  CarDeregistrationOperation_Id = item.OperationType_Id == 14 ? (long?)item.Id : null,
                  CarOperation_Id = item.OperationType_Id == 14 ? (long?)null : item.Id,
                  IsStealing = item.OperationIsStealing,
                  DateOperation = item.OperationDate,
                  Document_Id = item.Document_Id,
                  Error = string.Empty,
                  FileName = Path.GetFileName(fileName)
                });
              }

              unit.TrackerEnabled(true);
              unit.SaveChanges();
            }
            #endregion store exp

            ClientOptionManager.PathToExportImns = ExportPath;
            ClientOptionManager.ImnsFileNumber = ImnsFileNumber;
            ClientOptionManager.ArchiveImns = Archive;
            ClientOptionManager.Save();
            Refresh();
          }
          else
          {
            // A missing ExportPath only shows a message; nothing is written or saved.
            MdiManager.ShowMessage("Выбранная папка не существует.", "Внимание", MessageBoxButton.OK, MessageBoxImage.Asterisk);
          }
        }
      }
      catch (Exception ex)
      {
        // Covers every failure in the method, including validation and storing marks. The text
        // comes from ExceptionHelper.GetFullMessage.
        MdiManager.ShowMessage("При печати XML в формате ФНС 2017 произошла ошибка: " + ExceptionHelper.GetFullMessage(ex), "Ошибка", MessageBoxButton.OK, MessageBoxImage.Stop);
      }
    }

    /// <summary>
    /// Writes the 2016 XML through CarReportManager.PrintReportImnsXml_2016, using early returns
    /// for its checks. Compared with the 2017 export, it also needs Imns2005.ImnsSubdivisionCode
    /// but not the corrected-error check. It builds its mark-group and region maps inline, writes
    /// plain File-type marks, and opens today's dated subfolder and any error text file.
    /// </summary>
    private void PrintImnsXml_2016()
    {
      var selectedCollection = DataCollection.SourceCollection.Cast<CarImnsView>().Where(x => x.IsChecked).ToList();

      if (selectedCollection.Count > 0)
      {
        if (Imns2005 == null)
        {
          _view.ShowMessage("Не выбран налоговый орган.");
          return;
        }

        if (String.IsNullOrEmpty(IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.INN))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить ИНН инспекции.");
          return;
        }

        if (String.IsNullOrEmpty(IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.KPP))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить КПП инспекции.");
          return;
        }

        if (String.IsNullOrEmpty(Imns2005.ImnsCode))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить код налогового органа.");
          return;
        }

        if (String.IsNullOrEmpty(Imns2005.ImnsSubdivisionCode))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить код подразделения регистрации.");
          return;
        }

        if (String.IsNullOrEmpty(InformationType))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить тип передаваемой информации.");
          return;
        }

        if (selectedCollection.Min(x => x.OperationDate).Value.Year != selectedCollection.Max(x => x.OperationDate).Value.Year
          && InformationType == ФайлТипИнф.ОбычныеСведения.ToString())
        {
          _view.ShowMessage("Невозможно сформировать сведения за год, т.к. выбраны записи с разными годами операций.");
          return;
        }

        if (String.IsNullOrEmpty(IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.OGRN))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить ОГРН инспекции.");
          return;
        }

        if (Directory.Exists(ExportPath))
        {
          if (ClientOptionManager.DeleteSpaceGRZ)
          {
            selectedCollection.ForEach(x => x.IssuedGrz = x.IssuedGrz.Replace(" ", ""));
          }

          // Код показателя вида транспортного средства
          //определяем типы записей
          var markGroupDictionary = new Dictionary<long, long>();
          // For each checked row with a MarkGroup_Id, the loop climbs ParentMarkGroup_Id until it
          // reaches one of the five MarkGroupConsts groups: Main, SelfPropelled, Tractor, Trailer
          // or SemiTrailer. The row Id is then mapped to that group's Id; for example, a row whose
          // group's parent is Trailer maps to Trailer's Id. Rows without a group get no entry, and
          // a repeated row Id keeps its first entry.
          var markGroups = GetDAO<MarkGroupDAO>().GetAll();
          foreach (var item in selectedCollection)
          {
            if (item.MarkGroup_Id == null)
            {
              continue;
            }
            MarkGroup markGroup = markGroups.Where(x => x.Id == item.MarkGroup_Id).FirstOrDefault();

            //определяем головную марку
            while (!(markGroup.Id == IS.DaldeNia.Core.Data.Consts.MarkGroupConsts.Main ||
                     markGroup.Id == IS.DaldeNia.Core.Data.Consts.MarkGroupConsts.SelfPropelled ||
                     markGroup.Id == IS.DaldeNia.Core.Data.Consts.MarkGroupConsts.Tractor ||
                     markGroup.Id == IS.DaldeNia.Core.Data.Consts.MarkGroupConsts.Trailer ||
                     markGroup.Id == IS.DaldeNia.Core.Data.Consts.MarkGroupConsts.SemiTrailer))
            {
              // The climb assumes every chain of parents ends at one of the five groups listed
              // above.
              markGroup = markGroups.Where(x => x.Id == markGroup.ParentMarkGroup_Id).FirstOrDefault();
            }

            if (!markGroupDictionary.Keys.Contains(item.Id))
            {
              markGroupDictionary.Add(item.Id, markGroup.Id);
            }

          }
          // Код региона
          var regionDictionary = new Dictionary<long, int>();
          // Each row's Region name is matched against active regions to get its numeric Code. Rows
          // with a blank Region are left out of the map, and a repeated row Id keeps its first
          // entry.
          var regions = GetDAO<RegionDAO>().GetAll();
          foreach (var item in selectedCollection)
          {
            if (!string.IsNullOrWhiteSpace(item.Region) && !regionDictionary.Keys.Contains(item.Id))
            {
              regionDictionary.Add(item.Id, regions.FirstOrDefault(x => x.Name == item.Region && x.IsActive.Value).Code.Value);
            }
          }

          var messages = string.Empty;
          var filesList = new Dictionary<string, string>();
          // Returns the next file number. The out messages value later serves as the base path of
          // the error log. ImnsFileName_2016 is used only when ChangeFns2016 is on.
          ImnsFileNumber = CarReportManager.PrintReportImnsXml_2016(selectedCollection,
                                                                     ExportPath,
                                                                     Archive,
                                                                     Volume,
                                                                     Trailers,
                                                                     Imns2005,
                                                                     InformationType,
                                                                     UseUniqueFileNumber,
                                                                     LogErrors,
                                                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.INN,
                                                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.KPP,
                                                                     IS.DaldeNia.Platform.DAL.Common.Current.RegionCode,
                                                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.BossName,
                                                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.BossPost,
                                                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.Address,
                                                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.Code.Value,
                                                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.Name,
                                                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.OGRN,
                                                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.PhoneNumber,
                                                                     regions,
                                                                     regionDictionary,
                                                                     markGroupDictionary,
                                                                     ref filesList,
                                                                     ClientOptionManager.ChangeFns2016 ? ClientOptionManager.ImnsFileName_2016 : String.Empty,
                                                                     ClientOptionManager.ImnsFileNumber,
                                                                     out messages,
                                                                     null);

          #region store exp

          try
          {
            using (var unit = new UnitOfWork(false))
            {
              var imnsExportDAO = new ImnsExportDAO(unit);
              var inspector = new InspectorDAO(unit).GetById(IS.DaldeNia.Platform.DAL.Common.Current.Inspector_Id);
              unit.TrackerEnabled(false);
              foreach (var item in selectedCollection)
              {
                imnsExportDAO.Add(new ImnsExport
                                    {
                                      Inspector = inspector,
                                      ExportDate = DateTime.Now,
                                      ImnsExportType_Id = ImnsExportTypeConsts.File,
                                      CarDeregistrationOperation_Id = item.OperationType_Id == 14 ? (long?)item.Id : null,
                                      CarOperation_Id = item.OperationType_Id == 14 ? (long?)null : item.Id,
                                    });
              }
              unit.TrackerEnabled(true);
              unit.SaveChanges();
            }
          }
          catch (Exception ex)
          {
            // As in the text export, the file already exists. A failure here is rethrown with the
            // original as inner exception, and the options are not saved.
            throw new ApplicationException("Ошибка при проставлении отметок об экспорте в ФНС.", ex);
          }
          #endregion store exp
          // The opened folder is ExportPath plus today's date in dd.MM.yyyy form. For example, an
          // export on day 5 of month 3 opens ExportPath\05.03.yyyy with that year's digits.
          var folderName = ExportPath + @"\" + String.Format("{0:dd.MM.yyyy}", DateTime.Now);

          if (MdiManager.ShowMessage("Формирование файла успешно завершено!") == MessageBoxResult.OK)
          {
            Process.Start(folderName);
          }

          try
          {
            // The log path is messages with ".xml" removed and ".txt" appended, so dir\f.xml gives
            // dir\f.txt. Any error while checking or opening it is swallowed, so saving the
            // options below still happens.
            if (File.Exists(messages.Replace(".xml", "") + ".txt"))
            {
              Process.Start(messages.Replace(".xml", "") + ".txt");
            }
          }
          catch { }

          ClientOptionManager.PathToExportImns = ExportPath;
          ClientOptionManager.ImnsFileNumber = ImnsFileNumber;
          ClientOptionManager.ArchiveImns = Archive;
          ClientOptionManager.Save();
          Refresh();
        }
        else
        {
          MessageBox.Show("Выбранная папка не существует.");
        }
      }
    }

    /// <summary>
    /// Writes the older XML format for the checked main rows after the common Imns, INN, KPP and
    /// code checks. Unlike the text and 2016 exports, it writes no ImnsExport marks. It still opens
    /// today's dated subfolder and saves path, number and archive flag.
    /// </summary>
    private void PrintImnsXml()
    {
      var selectedCollection = DataCollection.SourceCollection.Cast<CarImnsView>().Where(x => x.IsChecked).ToList();
      if (selectedCollection.Count > 0)
      {
        if (Imns2005 == null)
        {
          _view.ShowMessage("Не выбран налоговый орган.");
          return;
        }

        if (String.IsNullOrEmpty(IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.INN))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить ИНН инспекции.");
          return;
        }

        if (String.IsNullOrEmpty(IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.KPP))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить КПП инспекции.");
          return;
        }

        if (String.IsNullOrEmpty(Imns2005.ImnsCode))
        {
          _view.ShowMessage("Перед формированием файла необходимо заполнить код налогового органа.");
          return;
        }

        if (Directory.Exists(ExportPath))
        {
          if (ClientOptionManager.DeleteSpaceGRZ)
          {
            selectedCollection.ForEach(x => x.IssuedGrz = x.IssuedGrz.Replace(" ", ""));
          }

          // Returns the next file number, starting from ClientOptionManager.ImnsFileNumber.
          // ImnsFileName is passed only when ChangeFns is on. Plates were already stripped above
          // when DeleteSpaceGRZ is set.
          ImnsFileNumber = CarReportManager.PrintReportImnsXml(selectedCollection,
                                         ExportPath,
                                         Archive,
                                         Volume,
                                         Trailers,
                                         Imns2005,
                                         UseUniqueFileNumber,
                                     IS.DaldeNia.Platform.DAL.Common.Current.RegionCode,
                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.Name,
                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.Address,
                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.INN,
                            IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.KPP,
                            IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.OGRN,
                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.BossPost,
                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.BossName,
                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspector.Post,
                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspector.Surname,
                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspector.Firstname,
                                     IS.DaldeNia.Platform.DAL.Common.Current.Inspector.Middlename,
                                     ClientOptionManager.ChangeFns ? ClientOptionManager.ImnsFileName : String.Empty,
                             ClientOptionManager.ImnsFileNumber,
                             ClientOptionManager.ImnsMoverType,
                             ClientOptionManager.TemplatesType,
                                                         null,
                                                          null);
          var folderName = ExportPath + @"\" + String.Format("{0:dd.MM.yyyy}", DateTime.Now);

          if (MdiManager.ShowMessage("Формирование файла успешно завершено!") == MessageBoxResult.OK)
          {
            Process.Start(folderName);
          }

          ClientOptionManager.PathToExportImns = ExportPath;
          ClientOptionManager.ImnsFileNumber = ImnsFileNumber;
          ClientOptionManager.ArchiveImns = Archive;
          ClientOptionManager.Save();
          Refresh();
        }
        else
        {
          MessageBox.Show("Выбранная папка не существует.");
        }
      }
    }

    private void CheckAllGIBDD()
    {
      // Enumerates the collection view and sets the mark on each item. UpdateDataTable then makes
      // the grid show the new marks.
      foreach (CarImnsView2 item in DataCollectionGIBDD)
      {
        item.IsChecked = true;
      }

      _view.UpdateDataTable();
    }

    private void UncheckAllGIBDD()
    {
      foreach (CarImnsView2 item in DataCollectionGIBDD)
      {
        item.IsChecked = false;
      }

      _view.UpdateDataTable();
    }

    /// <summary>
    ///  Отметить все записи в коллекции ошибок
    /// </summary>
    private void CheckAllError()
    {
      // Items of the error view are cast to CarImnsView to reach IsChecked. The view's source is a
      // List<CarImnsViewError>, so the cast relies on how that type relates to CarImnsView.
      foreach (var item in DataCollectionError)
      {
        ((CarImnsView)item).IsChecked = true;
      }

      _view.UpdateDataTable();
    }

    /// <summary>
    ///  Снять отметку со всех записей в коллекции ошибок
    /// </summary>
    private void UncheckAllError()
    {
      foreach (var item in DataCollectionError)
      {
        ((CarImnsView)item).IsChecked = false;
      }

      _view.UpdateDataTable();
    }

    private void CheckAll()
    {
      // Only the rows the view reports as visible are marked; rows filtered out of the grid keep
      // their current state.
      _view.VisibleRows.ForEach(x => x.IsChecked = true);
      _view.UpdateDataTable();
    }

    private void UncheckVisible()
    {
      _view.VisibleRows.ForEach(x => x.IsChecked = false);
      _view.UpdateDataTable();
    }

    /// <summary>
    /// The body is empty, so showing the view starts no load from this class; lists load through
    /// the refresh methods and the filter setters.
    /// </summary>
    protected override void Show()
    {
    }

    /// <summary>
    /// Обновить коллекцию ГИБДД
    /// </summary>
    public void RefreshCollectionGIBDD()
    {
      // Does nothing until the constructor has finished. The GIBDD setter's call during
      // construction therefore loads nothing.
      if (_initialized)
      {
        // Filters are the GIBDD inspectorate (null id when none), the GIBDD date range, person
        // type mapped 0→null, 1→true, other→false, the power flag, the city district and the
        // registered-only flag.
        var records = carImnsView2DAO.Get(
          InspectorateGIBDD != null ? InspectorateGIBDD.Id : (long?)null,
          BeginDateGIBDD,
          EndDateGIBDD,
          PersonTypeGibdd == 0 ? null : (bool?)(PersonTypeGibdd == 1),
          IsPowerNotEmptyGibdd,
          CityDistrictGibdd,
          IsOnlyRegisteredGibdd);
        CollectionHelper.Refresh(DataCollectionGIBDD, records);
      }
    }

    /// <summary>
    /// Обновить коллекцию ошибок
    /// </summary>
    public void RefreshCollectionErrors(List<long> listIdsProtocolImported = null)
    {
      // Loads error rows for the error tab's inspectorate and dates and shows a loading form
      // meanwhile. When given a list of ImnsExport ids, it flags the matching rows as newly
      // imported. It does nothing before construction has finished.
      if (_initialized)
      {
        _view.VisibleLoadForm(true);
        Thread.Sleep(500);
        _view.SetLoadTexttWithNewLine("Загрузка данных...");

        // InspectorateError?.Id passes a null filter when no inspectorate is selected.
        var records = Client.GetCarViewImnsError(InspectorateError?.Id,
                                                BeginDateError,
                                                EndDateError,
                                                true,
                                                true);

        if (listIdsProtocolImported != null)
        {
          // Only rows whose ImnsExport_Id is in the passed list get IsNewImport. Without a list,
          // for example after ErrorCorrected or an inspectorate change, no row is flagged.
          records.Where(x => listIdsProtocolImported.Contains(x.ImnsExport_Id)).ToList().ForEach(z => z.IsNewImport = true);
        }

        CollectionHelper.Refresh(DataCollectionError, records);

        _view.VisibleLoadForm(false);
      }
    }

    /// <summary>
    ///   Обновление коллекции
    /// </summary>
    public void Refresh()
    {
      // PersonType is copied before loading. The exports then read _loadedPersonType to describe
      // the rows by the filter they were loaded with, not by the filter's current value.
      _loadedPersonType = PersonType;

      // Person type maps 0→null, 1→true and other→false. The flag filters come from the current
      // properties, and IsAllOperation is read from ClientOptionManager.
      var records = Client.Get(
                                Inspectorate != null ? Inspectorate.Id : (long?)null,
                                BeginDate,
                                EndDate,
                                _loadedPersonType == 0 ? null : (bool?)(_loadedPersonType == 1),
                                IsPowerNotEmpty,
                                IsOnlyChangedPower,
                                CityDistrict,
                                IsOnlyRegistered,
                                IsAllOperation,
                                WithStealing,
                                null);
            
      // The records are passed by ref together with the CalculateEnginePower flag, so the helper
      // can change which list is displayed.
      ImnsHelper.CalculateEnginePower(CalculateEnginePower, ref records);
      
      // After the reload, each row whose IsExported is false is checked automatically, so a fresh
      // load preselects only records not yet exported. The cast in that step relies on
      // SourceCollection being a List<CarImnsView>.
      CollectionHelper.Refresh(DataCollection, records);
      
             ((List<CarImnsView>)DataCollection.SourceCollection).Where(x => !x.IsExported).ToList().ForEach(x => x.IsChecked = true);
      _view.UpdateDataTable();

    }

    /// <summary>
    /// The per-item refresh hook is empty, so any base-class call with a single CarImnsView has no
    /// effect here.
    /// </summary>
    protected override void RefreshCollection(CarImnsView item)
    {
    }

    /// <summary>
    ///   Создать кнопки панели
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    protected override void CreateToolBar()
    {
      // Replaces Bars with one panel holding the check group, the print group and the colour
      // group. Only the colour group's entry list is cleared before filling; the check and print
      // groups are field instances whose lists are only appended to.
      var barsPanel = new BarModel();

      Bars.Clear();
      Bars.Add(barsPanel);

      CheckGroupCommand.Commands.Add(CheckAllCommand);
      CheckGroupCommand.Commands.Add(UncheckVisibleCommand);
      CheckGroupCommand.Commands.Add(UncheckAllCommand);
      barsPanel.Commands.Add(CheckGroupCommand);

      PrintGroupCommand.Commands.Add(PrintFormTCommmand);
      PrintGroupCommand.Commands.Add(PrintFormKNDCommmand);
      PrintGroupCommand.Commands.Add(PrintImnsCommmand);
      PrintGroupCommand.Commands.Add(PrintImnsXmlCommmand);
      PrintGroupCommand.Commands.Add(PrintImnsXml_2016_Command);
      PrintGroupCommand.Commands.Add(PrintImnsXml_2017_Command);
      barsPanel.Commands.Add(PrintGroupCommand);

      ColorGroupCommand.Commands.Clear();
      ColorGroupCommand.Commands.Add(GreenColorCommand);
      ColorGroupCommand.Commands.Add(YellowColorCommand);
      ColorGroupCommand.Commands.Add(GrayColorCommand);
      barsPanel.Commands.Add(ColorGroupCommand);
    }

    /// <summary>
    ///   Создать кнопки панели
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    protected void CreateToolBarGIBDD()
    {
      // Builds the GIBDD toolbar: a check group with mark-all and clear-all, plus the text export
      // command placed directly on the panel.
      var barsPanel = new BarModel();

      BarsGIBDD.Clear();
      BarsGIBDD.Add(barsPanel);

      CheckGroupGIBDDCommand.Commands.Add(CheckAllGIBDDCommand);
      CheckGroupGIBDDCommand.Commands.Add(UncheckAllGIBDDCommand);
      barsPanel.Commands.Add(CheckGroupGIBDDCommand);

      barsPanel.Commands.Add(PrintImnsGIBDDCommmand);
    }

    /// <summary>
    ///   Создать кнопки панели
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    protected void CreateToolBarError()
    {
      // Builds the error toolbar: check group, protocol import, error register print, corrected
      // toggle and a colour group. The colour group's entries are cleared and filled on each call.
      var barsPanel = new BarModel();

      BarsError.Clear();
      BarsError.Add(barsPanel);

      CheckGroupErrorCommand.Commands.Add(CheckAllErrorCommand);
      CheckGroupErrorCommand.Commands.Add(UncheckAllErrorCommand);
      barsPanel.Commands.Add(CheckGroupErrorCommand);
      barsPanel.Commands.Add(ImportProtocolErrorCommmand);
      barsPanel.Commands.Add(PrintErrorCommmand);
      barsPanel.Commands.Add(ErrorCorrectedCommmand);

      // The group is added to the panel before its entries. Because the panel holds the same group
      // object, the entries added afterwards still appear under it.
      ColorGroupErrorCommand.Commands.Clear();
      barsPanel.Commands.Add(ColorGroupErrorCommand);
      ColorGroupErrorCommand.Commands.Add(GreenColorCommand);
      ColorGroupErrorCommand.Commands.Add(YellowColorErrorCommand);
      ColorGroupErrorCommand.Commands.Add(WhiteColorErrorCommand);
    }

    /// <summary>
    /// Кнопки ГИБДД
    /// </summary>
    public ObservableCollection<BarModel> BarsGIBDD
    {
      // The value is stored through BarsGIBDDProperty on this object. The constructor assigns an
      // empty collection before CreateToolBarGIBDD fills it.
      get { return (ObservableCollection<BarModel>)GetValue(BarsGIBDDProperty); }
      set { SetValue(BarsGIBDDProperty, value); }
    }

    /// <summary>
    /// Кнопки ошибок
    /// </summary>
    public ObservableCollection<BarModel> BarsError
    {
      // Backed by BarsErrorProperty. It must be assigned before CreateToolBarError, which clears
      // and fills it.
      get { return (ObservableCollection<BarModel>)GetValue(BarsErrorProperty); }
      set { SetValue(BarsErrorProperty, value); }
    }

    /// <summary>
    /// Read from Current.IsMain on every get, and no change notification is raised for it.
    /// </summary>
    public bool InspectorateEnabled { get { return IS.DaldeNia.Platform.DAL.Common.Current.IsMain; } }

    /// <summary>
    ///   Нумерация файла
    /// </summary>
    public int ImnsFileNumber
    {
      // The file number shown on screen. The exports set it from the report's return value and
      // then save it to ClientOptionManager, but they pass ClientOptionManager.ImnsFileNumber, not
      // this property, as the starting number.
      get { return _imnsFileNumber; }
      set
      {
        _imnsFileNumber = value;
        OnPropertyChanged(() => ImnsFileNumber);
      }
    }

    /// <summary>
    ///   Нумерация файла
    /// </summary>
    public int ImnsGIBDDFileNumber
    {
      // Set only from ClientOptionManager in the constructor; PrintImnsGIBDD updates the saved
      // option instead.
      get { return _imnsGIBDDFileNumber; }
      set
      {
        _imnsGIBDDFileNumber = value;
        OnPropertyChanged(() => ImnsGIBDDFileNumber);
      }
    }
    /// <summary>
    ///   Папка для сохранения
    /// </summary>
    public string ExportPath
    {
      // Must name an existing directory for every file export. After a successful text, XML, 2016
      // or 2017 export, it is saved as ClientOptionManager.PathToExportImns.
      get { return _exportPath; }
      set
      {
        _exportPath = value;
        OnPropertyChanged(() => ExportPath);
      }
    }

    /// <summary>
    ///   Папка с файлом ошибок
    /// </summary>
    public string ImportFileErrorPath
    {
      // Holds the last file chosen in ImportProtocolError, whether or not its import succeeded.
      get { return _importFileErrorPath; }
      set
      {
        _importFileErrorPath = value;
        OnPropertyChanged(() => ImportFileErrorPath);
      }
    }

    /// <summary>
    ///   Папка для сохранения ГИБДД
    /// </summary>
    public string ExportPathGIBDD
    {
      // Starts with the same saved path as ExportPath. PrintImnsGIBDD checks that it exists but
      // never saves it back.
      get { return _exportPathGIBDD; }
      set
      {
        _exportPathGIBDD = value;
        OnPropertyChanged(() => ExportPathGIBDD);
      }
    }

    /// <summary>
    ///   Архивировать файл
    /// </summary>
    public bool Archive
    {
      // Passed to the text, XML and 2016 exports, and saved as ArchiveImns after each successful
      // export, including the 2017 one, which does not use it.
      get { return _archive; }
      set
      {
        _archive = value;
        OnPropertyChanged(() => Archive);
      }
    }

    /// <summary>
    ///   Разбивка на тома
    /// </summary>
    public bool Volume
    {
      // Passed to the text, XML and 2016 exports; it is neither restored nor saved, so it starts
      // false in each instance.
      get { return _volume; }
      set
      {
        _volume = value;
        OnPropertyChanged(() => Volume);
      }
    }

    /// <summary>
    ///   Добавлятть в файл ТС категории В с прицепами
    /// </summary>
    public bool Trailers
    {
      // Passed to the text, XML, 2016 and 2017 exports; like Volume, it is not persisted.
      get { return _trailers; }
      set
      {
        _trailers = value;
        OnPropertyChanged(() => Trailers);
      }
    }

    /// <summary>
    /// Действие при смене налогового органа
    /// </summary>
    public Imns Imns2005
    {
      get { return _imns2005; }
      set
      {
        // Every assignment, even of the same Imns, runs the base RefreshCollection before
        // notifying. RefreshImnsList therefore triggers that call once per assignment.
        _imns2005 = value;
        RefreshCollection();
        OnPropertyChanged(() => Imns2005);
      }
    }

    /// <summary>
    /// Действие при смене налогового органа
    /// </summary>
    public Imns ImnsGibdd
    {
      get { return _imnsGibdd; }
      set
      {
        // Calls the base RefreshCollection, not RefreshCollectionGIBDD, so a new GIBDD Imns does
        // not reload the GIBDD list.
        _imnsGibdd = value;
        RefreshCollection();
        OnPropertyChanged(() => ImnsGibdd);
      }
    }

    /// <summary>
    /// Действие при смене организации
    /// </summary>
    public Inspectorate Inspectorate
    {
      get { return _inspectorate; }
      set
      {
        // Only a value that compares unequal to the current one triggers the base
        // RefreshCollection and the notification; reassigning the same value does nothing.
        if (_inspectorate != value)
        {
          _inspectorate = value;

          RefreshCollection();
          OnPropertyChanged(() => Inspectorate);
        }
      }
    }

    /// <summary>
    /// Действие при смене организации
    /// </summary>
    public Inspectorate InspectorateGIBDD
    {
      get { return _inspectorateGIBDD; }
      set
      {
        if (_inspectorateGIBDD != value)
        {
          // A different inspectorate reloads the GIBDD list at once. The constructor's assignment
          // loads nothing because _initialized is still false.
          _inspectorateGIBDD = value;
          RefreshCollectionGIBDD();
          OnPropertyChanged(() => InspectorateGIBDD);
        }
      }
    }

    /// <summary>
    /// Действие при смене организации
    /// </summary>
    public Inspectorate InspectorateError
    {
      get { return _inspectorateError; }
      set
      {
        if (_inspectorateError != value)
        {
          // A different inspectorate reloads the error list with no imported ids, so earlier
          // IsNewImport flags are lost.
          _inspectorateError = value;
          RefreshCollectionErrors();
          OnPropertyChanged(() => InspectorateError);
        }
      }
    }

    /// <summary>
    ///   Дата начала
    /// </summary>
    public DateTime? BeginDate
    {
      get
      {
        return _beginDate;
      }
      set
      {
        // The date setters only store and notify. The list shows the new range after the next
        // Refresh call; the dates are not checked for order.
        _beginDate = value;
        OnPropertyChanged(() => BeginDate);
      }
    }

    /// <summary>
    ///   Дата окончания
    /// </summary>
    public DateTime? EndDate
    {
      get
      {
        return _endDate;
      }
      set
      {
        _endDate = value;
        OnPropertyChanged(() => EndDate);
      }
    }

    /// <summary>
    ///   Дата начала ГИБДД
    /// </summary>
    public DateTime? BeginDateGIBDD
    {
      get
      {
        return _beginDateGIBDD;
      }
      set
      {
        // Like the main dates, the GIBDD range takes effect only at the next
        // RefreshCollectionGIBDD.
        _beginDateGIBDD = value;
        OnPropertyChanged(() => BeginDateGIBDD);
      }
    }

    /// <summary>
    ///   Дата окончания ГИБДД
    /// </summary>
    public DateTime? EndDateGIBDD
    {
      get
      {
        return _endDateGIBDD;
      }
      set
      {
        _endDateGIBDD = value;
        OnPropertyChanged(() => EndDateGIBDD);
      }
    }

    /// <summary>
    ///   Дата начала Ошибка
    /// </summary>
    public DateTime? BeginDateError
    {
      get
      {
        return _beginDateError;
      }
      set
      {
        // The error range is read at each RefreshCollectionErrors. ImportProtocolError's own query
        // uses the main tab's BeginDate instead.
        _beginDateError = value;
        OnPropertyChanged(() => BeginDateError);
      }
    }

    /// <summary>
    ///   Дата окончания Ошибка
    /// </summary>
    public DateTime? EndDateError
    {
      get
      {
        return _endDateError;
      }
      set
      {
        _endDateError = value;
        OnPropertyChanged(() => EndDateError);
      }
    }

    /// <summary>
    /// Тип регистрации
    /// </summary>
    public int PersonType
    {
      get { return _personType; }
      set
      {
        // Changing the type does not reload. _loadedPersonType keeps the previous value until the
        // next Refresh, which is what the form T and text exports rely on.
        _personType = value;
        OnPropertyChanged(() => PersonType);
      }
    }

    /// <summary>
    /// Тип регистрации ГИБДД
    /// </summary>
    public int PersonTypeGibdd
    {
      get { return _personTypeGibdd; }
      set
      {
        _personTypeGibdd = value;
        OnPropertyChanged(() => PersonTypeGibdd);
      }
    }

    /// <summary>
    /// Если установлен признак, введена мощность двигателя
    /// </summary>
    public bool IsPowerNotEmpty
    {
      get
      {
        return _isPowerNotEmpty;
      }
      set
      {
        // Passed to Client.Get at each Refresh; the constructor sets it to true.
        _isPowerNotEmpty = value;
        OnPropertyChanged(() => IsPowerNotEmpty);
      }
    }

    /// <summary>
    /// Если установлен признак, введена мощность двигателя
    /// </summary>
    public bool IsPowerNotEmptyGibdd
    {
      get
      {
        return _isPowerNotEmptyGibdd;
      }
      set
      {
        _isPowerNotEmptyGibdd = value;
        OnPropertyChanged(() => IsPowerNotEmptyGibdd);
      }
    }

    /// <summary>
    /// Муниципальное образование
    /// </summary>
    public string CityDistrict
    {
      get { return _cityDistrict; }
      set
      {
        // Passed as-is to Client.Get; it stays null until set.
        _cityDistrict = value;
        OnPropertyChanged(() => CityDistrict);
      }
    }

    /// <summary>
    /// Муниципальное образование ГИБДД
    /// </summary>
    public string CityDistrictGibdd
    {
      get { return _cityDistrictGibdd; }
      set
      {
        _cityDistrictGibdd = value;
        OnPropertyChanged(() => CityDistrictGibdd);
      }
    }

    /// <summary>
    ///   Искать измененную мощность
    /// </summary>
    public bool IsOnlyChangedPower
    {
      get
      {
        return _isOnlyChangedPower;
      }
      set
      {
        // Used only by the main tab's query; the GIBDD query takes no such flag.
        _isOnlyChangedPower = value;
        OnPropertyChanged(() => IsOnlyChangedPower);
      }
    }

    /// <summary>
    ///   Искать только зарегистрированных
    /// </summary>
    public bool IsOnlyRegistered
    {
      get
      {
        return _isOnlyRegistered;
      }
      set
      {
        _isOnlyRegistered = value;
        OnPropertyChanged(() => IsOnlyRegistered);
      }
    }

    /// <summary>
    ///   Искать только зарегистрированных
    /// </summary>
    public bool IsOnlyRegisteredGibdd
    {
      get
      {
        return _isOnlyRegisteredGibdd;
      }
      set
      {
        _isOnlyRegisteredGibdd = value;
        OnPropertyChanged(() => IsOnlyRegisteredGibdd);
      }
    }

    /// <summary>
    /// Тип передаваемой информации
    /// </summary>
    public string InformationType
    {
      get
      {
        return _informationType;
      }
      set
      {
        // The first non-blank value switches IsAllOperation on, saving it to ClientOptionManager,
        // and reloads the main list immediately. When IsAllOperation is already on, no reload
        // happens. Clearing the value does not switch it off.
        _informationType = value;
        
        // Для корректного формирования импорт/экспорта ФНС по корректируемым операциям, выбираем все записи
        if (!string.IsNullOrWhiteSpace(_informationType) && !IsAllOperation)
        {
          IsAllOperation = true;
          Refresh();
        }
       
        OnPropertyChanged(() => InformationType);
      }
    }

    /// <summary>
    /// Тип передаваемой информации
    /// </summary>
    public string InformationTypeError
    {
      get
      {
        return _informationTypeError;
      }
      set
      {
        // The first non-blank value sets IsAllOperationError and reloads the error list. When
        // IsAllOperationError is already on, nothing is reloaded.
        _informationTypeError = value;
        if (!string.IsNullOrWhiteSpace(_informationTypeError) && !IsAllOperationError)
        {
          IsAllOperationError = true;
          RefreshCollectionErrors();
        }
        OnPropertyChanged(() => InformationTypeError);
      }
    }

    /// <summary>
    /// Создать уникальный номер файла
    /// </summary>
    public bool UseUniqueFileNumber
    {
      get
      {
        return _useUniqueFileNumber;
      }
      set
      {
        // Saved to ClientOptionManager on every assignment, including the constructor's initial
        // one. The 2017 loader reads it as useGuid, and the XML and 2016 exports receive it
        // directly.
        _useUniqueFileNumber = value;
        ClientOptionManager.UseUniqueFileNumberImns = value;
        ClientOptionManager.Save();
        OnPropertyChanged(() => UseUniqueFileNumber);
      }
    }

    /// <summary>
    /// Создавать отчет об ошибках
    /// </summary>
    public bool LogErrors
    {
      get
      {
        return _logErrors;
      }
      set
      {
        // Saved on every assignment like UseUniqueFileNumber. The 2016 export and the 2017 loader
        // use it to decide whether an error log is written.
        _logErrors = value;
        ClientOptionManager.LogErrorsImns = value;
        ClientOptionManager.Save();
        OnPropertyChanged(() => LogErrors);
      }
    }

    /// <summary>
    /// Снять отметку со всех записей
    /// </summary>
    public void UncheckAll()
    {
      (DataCollection.SourceCollection as List<CarImnsView>).ForEach(x => x.IsChecked = false);
      // Clears every row of the source list, including rows hidden from the grid, and then
      // refreshes the grid's display.
      _view.UpdateDataTable();
    }

    /// <summary>
    /// Признак "Отправить корректирующие"
    /// </summary>
    public bool IsCorrecting
    {
      get
      {
        return _isCorrecting;
      }
      set
      {
        // Passed to each KND document and to the 2017 loader. The other exports do not read it.
        _isCorrecting = value;
        OnPropertyChanged(() => IsCorrecting);
      }
    }

    /// <summary>
    /// Признак "Определять мощность двигателя ТС"
    /// </summary>
    public bool CalculateEnginePower
    {
      get
      {
        return _calculateEnginePower;
      }
      set
      {
        // Read at the next Refresh, which passes it to ImnsHelper.CalculateEnginePower.
        _calculateEnginePower = value;
        OnPropertyChanged(() => CalculateEnginePower);
      }
    }

        /// <summary>
    /// Признак "Отправить корректирующие" по мощности
    /// </summary>
    public bool IsCorrectingPower
    {
      get
      {
        return _isCorrectingPower;
      }
      set
      {
        // Raises no change notification, and it is read only by the 2017 export's loader.
        _isCorrectingPower = value;
      }
           }

    /// <summary>
    /// Признак "Искать все операции"
    /// </summary>
    public bool IsAllOperation
    {
      get
      {
        // Backed directly by ClientOptionManager.IsAllOperation, so it persists across sessions.
        // The setter saves only when the value actually changes and raises no PropertyChanged.
        return ClientOptionManager.IsAllOperation;
      }
      set
      {
        if (ClientOptionManager.IsAllOperation != value)
        {
          ClientOptionManager.IsAllOperation = value;
          ClientOptionManager.Save();
        }
      }
    }

    
    /// <summary>
    /// Признак "Искать все операции" для ошибок
    /// </summary>
    private bool _isAllOperationError;
    
    /// <summary>
    /// Признак "Искать все операции" для ошибок
    /// </summary>
    public bool IsAllOperationError
    {
      get
      {
        return _isAllOperationError;
      }
      set
      {
        // Kept only in memory; it notifies only on a real change.
        if (value != _isAllOperationError)
        {
          _isAllOperationError = value;
          OnPropertyChanged(() => IsAllOperationError);
        }
      }
    }
    
    /// <summary>
    /// Сведения о кражах
    /// </summary>
    private bool _withStealing;

    /// <summary>
    /// Сведения о кражах
    /// </summary>
    public bool WithStealing
    {
      get
      {
        return _withStealing;
      }
      set
      {
        // Passed to Client.Get at the next Refresh; a change does not reload by itself.
        if (value != _withStealing)
        {
          _withStealing = value;
          OnPropertyChanged(() => WithStealing);
        }
      }
    }
    
    /// <summary>
    /// Сведения о кражах
    /// </summary>
    private bool _withStealingError;

    /// <summary>
    /// Сведения о кражах
    /// </summary>
    public bool WithStealingError
    {
      get
      {
        return _withStealingError;
      }
      set
      {
        // Stored and notified only on a real change; nothing here reads it when loading.
        if (value != _withStealingError)
        {
          _withStealingError = value;
          OnPropertyChanged(() => WithStealingError);
        }
      }
    }

    #endregion Методы
  }
}
