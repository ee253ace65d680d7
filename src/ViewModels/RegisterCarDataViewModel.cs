/*
 * A WPF view model for a screen that searches registered cars and fills four grids from the data
 * layer. The main grid is loaded by Client.Get from a wide filter: inspectorate, report date, date
 * ranges, identifiers, marks, persons, activity types and person groups. Two more car grids, one
 * of current records and one of archive records, are queried across all inspectorates, and a
 * fourth grid holds stolen cars from StealingDAO; all three use the shorter "Needed…" filter and a
 * row limit. The filter can be saved to and restored from an XML parameter set, and the main grid
 * can be printed as a journal. When the selected car changes in any car grid it is pushed into the
 * detail view models. The constructor fills the lookup lists before clearing the filters and sets
 * _initialized last, and every refresh method does nothing until then.
 */
namespace IS.DaldeNia.UI.Registration.ViewModels
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Xml;
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.Core.Data.Consts;
    using IS.DaldeNia.DAL.Common;
    using IS.DaldeNia.DAL.NSI;
    using IS.DaldeNia.DAL.Payment;
    using IS.DaldeNia.DAL.Registration;
    using IS.DaldeNia.DAL.Stealing;
    using IS.DaldeNia.Platform.Core.Data;
    using IS.DaldeNia.Platform.Core.Data.Enum;
    using IS.DaldeNia.Platform.DAL.Common;
    using IS.DaldeNia.UI.Common;
    using IS.DaldeNia.UI.Common.ViewModels;
    using IS.DaldeNia.UI.Common.ViewModels.Controls;
    using IS.DaldeNia.UI.Registration.Views;
    using DAL.Attraction;
    using DAL.Payment;

    #endregion

    /// <summary>
    /// Uses CarView rows from CarViewDAO through the IRegisterCarDataView view. The base class
    /// supplies DataCollection, SelectedItem, Bars, Client, _view and the no-argument
    /// RefreshCollection that the overrides here serve.
    /// </summary>
    public class RegisterCarDataViewModel : AbstractDataViewModel<CarView, CarViewDAO, IRegisterCarDataView>
    {
        /// <summary>
        /// These group buttons are created once in the constructor and reused each time a toolbar
        /// is rebuilt. Only their Commands lists are cleared and refilled, so captions and glyphs
        /// stay fixed. ColorGroupCommand is placed both in the main toolbar and in DataBarCars, so
        /// refilling it in either place changes the one object that both toolbars show.
        /// </summary>
        private MyGroupCommand ColorGroupCommand;
        private MyGroupCommand OperationGroupCommand;
        private MyGroupCommand PrintGroupCommand;

        #region Constructor

        /// <summary>
        ///     Конструктор
        /// </summary>
        public RegisterCarDataViewModel(IRegisterCarDataView view)
            : base(view)
        {
            // The large and small colour-group glyphs use the same 32-pixel image. The other two
            // groups use separate 32- and 16-pixel files.
            ColorGroupCommand = new MyGroupCommand
                                {
                                    Caption = "Цвета", 
                                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"), 
                                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png")
                                };

            OperationGroupCommand = new MyGroupCommand
                                    {
                                        Caption = "Операции", 
                                        LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/disk_blue.png"), 
                                        SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/disk_blue.png")
                                    };
            PrintGroupCommand = new MyGroupCommand
                                {
                                    Caption = "Печать", 
                                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"), 
                                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png")
                                };

            // Sorts the main grid by IssuedGrz in ascending order. Because GetPropertyName takes
            // the name from the lambda, renaming the property also renames the sort key.
            DataCollection.SortDescriptions.Add(
                new SortDescription(
                    GetPropertyName((CarView c) => c.IssuedGrz), 
                    ListSortDirection.Ascending));

            // The report date starts at midnight today. It is passed to Client.Get for the main
            // grid and is written into saved parameter sets.
            ReportDate = DateTime.Today;

            InspectorateList = new ListCollectionView(this.GetDAO<InspectorateDAO>().GetAllWithoutZeroInspectorate());
            // Distinct marks come back as strings, the same type as the NeededMark filter used by
            // the all-inspectorate and stolen-car queries.
            ForNeededMarkList = this.GetDAO<MarkDAO>().GetDistinct();
            OkatoCodeCollection = new ListCollectionView(this.GetDAO<OkatoDAO>().GetAll());
            // Preselects the inspectorate whose Id equals Current.Inspectorate_Id. SingleOrDefault
            // gives null when none matches, and RefreshCollection then sends a null id, which is
            // the same state AllInspectorate sets. It throws if two entries share that Id.
            Inspectorate = InspectorateList.SourceCollection.OfType<Inspectorate>().Where(x => x.Id == Current.Inspectorate_Id).SingleOrDefault();
            
            // Both id lists must exist before ClearFilter runs, because ClearFilter replaces them
            // only when they are not null.
            MarkList = new List<long>();
            PersonList = new List<long>();

            PersonGroupList = new List<SimpleCheckedItem>();
            List<PersonGroup> personGroupList = GetDAO<PersonDAO>().GetPersonGroupList();
            // Keeps only groups whose PersonGroupType is not named as a ParentPersonGroupType by
            // any group, which means groups that are no parent of another. For example, with A of
            // type 1 and B of type 2 whose parent is type 1, A is dropped and B is kept. The
            // result is then ordered by PersonGroupType.
            personGroupList = personGroupList.Where(x => !personGroupList.Any(y => y.ParentPersonGroupType.HasValue && y.ParentPersonGroupType.Value == x.PersonGroupType)).OrderBy(x=>x.PersonGroupType).ToList();

            // Each remaining group becomes an unchecked item with its Id and Name. The checked Ids
            // go to the query, and the Names go to saved parameter sets.
            foreach (var personGroup in personGroupList)
            {
                PersonGroupList.Add(new SimpleCheckedItem { Id = personGroup.Id, Name = personGroup.Name });
            }

            ActivityTypeList = new List<SimpleCheckedItem>();
            // Activity types get the same Id/Name checkbox wrapper. RefreshCollection sends the
            // Ids of the checked items, and SaveSetOfParameters stores their Names.
            this.GetDAO<ActivityTypeDAO>().GetAll().ForEach(x => ActivityTypeList.Add(new SimpleCheckedItem { Id = x.Id, Name = x.Name }));
            // SelectType is an auto-property, so the change is raised by hand. The value 1 matches
            // the fixed select type that the all-inspectorate query passes.
            SelectType = 1;
            OnPropertyChanged(() => SelectType);


            // The filter is cleared only after every list above exists. ClearFilter also resets
            // the view's title through _view.SetDefaultTitlelgMain, so the view has to be usable
            // at this point.
            ClearFilter();
            ClearFilterAll();
            // The setter calls DataCollection_CurrentChanged, which does nothing while this flag
            // is true. No selection reaches the detail view models until the flag is set to false.
            IsNotLoadInformation = true;

            // по всем подразделениям данные еще не загружены
            DataCollectionAllInspectorates = new RangeListCollectionView(new List<CarView>());
            // The three secondary grids start as empty collections, so bindings, the refresh
            // methods (which unsubscribe from CurrentChanged) and Dispose all find a non-null view
            // before the first search.
            DataCollectionAllInspectoratesArchive = new RangeListCollectionView(new List<CarView>());
            DataCollectionInStealing = new RangeListCollectionView(new List<Stealing>());

            // Each toolbar collection is assigned before its Create method runs, because both
            // methods call Clear on it first. If the dependency property were still null, that
            // call would fail.
            DataBarCars = new ObservableCollection<BarModel>();
            CreateDataBarCars();
            DataBarStealing = new ObservableCollection<BarModel>();
            CreateDataBarStealing();

            // A limit of 50 rows applies to the all-inspectorate, archive and stolen-car queries.
            // The main grid query passes a fixed limit of 1000000 instead.
            SelectTop = 50;

            // With the setter's false branch, setting this to false also disables history editing,
            // clears SearchOnDate and turns off LoadFullArchiveUS.
            IsSearchOnDate = false;
            // IsElectronicPassport is true only when the region option with id 327 holds exactly
            // "1". Any other text gives false.
            IsElectronicPassport= this.GetDAO<RegionOptionDAO>().Get(327).ValueData == "1";
            // A readonly field can only be set in the constructor. Setting it last makes all four
            // refresh methods skip work for any call made while the constructor is still running.
            _initialized = true;
        }

        /// <summary>
        /// Clearing the inspectorate makes the next RefreshCollection pass null as the inspectorate
        /// id.
        /// </summary>
        private void AllInspectorate()
        {
            Inspectorate = null;
        }

        #endregion

        #region Events

        /// <summary>
        /// Pushes the main grid's SelectedItem, which may be null, into each detail view model that
        /// exists. While IsNotLoadInformation is true nothing is pushed, so the detail panels keep
        /// their previous car.
        /// </summary>
        private void DataCollection_CurrentChanged(object sender, EventArgs e)
        {
            if (!IsNotLoadInformation)
            {
                if (OperationDataModel != null)
                {
                    OperationDataModel.CarView = SelectedItem;
                }

                if (CheckupRegisteredCarOperationDataModel != null)
                {
                    CheckupRegisteredCarOperationDataModel.CarView = SelectedItem;
                }

                if (CarConstraintDataModel != null)
                {
                    CarConstraintDataModel.CarView = SelectedItem;
                }

                if (MortgageOperationDataModel != null)
                {
                    MortgageOperationDataModel.CarView = SelectedItem;
                }

                if (LeasingDataModel != null)
                {
                    LeasingDataModel.CarView = SelectedItem;
                }

                if (OsagoDataModel != null)
                {
                    OsagoDataModel.CarView = SelectedItem;
                }
            }
        }

        /// <summary>
        /// The same fan-out for the all-inspectorate grid. The car comes from its CurrentItem, and
        /// the as-cast gives null when nothing is selected.
        /// </summary>
        private void DataCollectionAllInspectorates_CurrentChanged(object sender, EventArgs e)
        {
            if (!IsNotLoadInformation)
            {
                var car = DataCollectionAllInspectorates.CurrentItem as CarView;
                if (OperationDataModel != null)
                {
                    OperationDataModel.CarView = car;
                }

                if (CheckupRegisteredCarOperationDataModel != null)
                {
                    CheckupRegisteredCarOperationDataModel.CarView = car;
                }

                if (CarConstraintDataModel != null)
                {
                    CarConstraintDataModel.CarView = car;
                }

                if (MortgageOperationDataModel != null)
                {
                    MortgageOperationDataModel.CarView = car;
                }

                if (LeasingDataModel != null)
                {
                    LeasingDataModel.CarView = car;
                }

                if (OsagoDataModel != null)
                {
                    OsagoDataModel.CarView = car;
                }
            }
        }

        /// <summary>
        /// The same fan-out for the archive grid. Whichever car grid changed its selection last
        /// decides the car that the shared detail view models show.
        /// </summary>
        private void DataCollectionAllInspectoratesArchive_CurrentChanged(object sender, EventArgs e)
        {
            if (!IsNotLoadInformation)
            {
                var car = DataCollectionAllInspectoratesArchive.CurrentItem as CarView;
                if (OperationDataModel != null)
                {
                    OperationDataModel.CarView = car;
                }

                if (CheckupRegisteredCarOperationDataModel != null)
                {
                    CheckupRegisteredCarOperationDataModel.CarView = car;
                }

                if (CarConstraintDataModel != null)
                {
                    CarConstraintDataModel.CarView = car;
                }

                if (MortgageOperationDataModel != null)
                {
                    MortgageOperationDataModel.CarView = car;
                }

                if (LeasingDataModel != null)
                {
                    LeasingDataModel.CarView = car;
                }

                if (OsagoDataModel != null)
                {
                    OsagoDataModel.CarView = car;
                }
            }
        }

        /// <summary>
        /// Empty: a change of selection in the stolen-car grid updates no detail view model. It is
        /// still detached and reattached around each refresh, like the other handlers.
        /// </summary>
        private void DataCollectionInStealing_CurrentChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region Action

        /// <summary>
        ///     Загрузка набора параметров
        /// </summary>
        private void LoadSetOfParameters()
        {
            // The view shows a selection dialog and returns the chosen set, or null. A null result
            // leaves the current filter and title unchanged.
            SetOfParameters sop = this._view.SetOfParametersSelectionForm;
            if(sop != null)
            {
                LoadedSetOfParameters = sop;
                OnPropertyChanged(() => LoadedSetOfParameters);

                // The chosen set is applied right after it is stored and announced, so the filter
                // fields match LoadedSetOfParameters.
                ApplySetOfParameters(LoadedSetOfParameters);
            }
        }

        /// <summary>
        /// Restores the filter from the XML that SaveSetOfParameters wrote. An element that is
        /// missing leaves its property as it was, because the foreach over an empty node list does
        /// nothing. MarkList and PersonList are always replaced, so they become empty when their
        /// elements are absent. If an element repeats, the last one wins.
        /// </summary>
        private void ApplySetOfParameters(SetOfParameters sop)
        {
            if (sop != null)
            {
                // All checkboxes are unchecked first because the XML lists only the names that
                // were checked. Without this, checks from an earlier filter would remain.
                PersonGroupList.ForEach(x => x.IsChecked = false);
                ActivityTypeList.ForEach(x => x.IsChecked = false);

                XmlDocument doc = new XmlDocument();
                // Assigning InnerXml parses the stored string. Text that is not well-formed XML
                // throws an XmlException, and nothing below runs.
                doc.InnerXml = sop.Parameters;
                XmlNodeList configuration;

                #region Основная информация
                // Convert.ToInt32 throws on text that is not a number. An empty SelectType element
                // would stop the rest of the load.
                configuration = doc.SelectNodes("Configurations/Configuration/SelectType");
                foreach(XmlNode node in configuration)
                {
                    SelectType = Convert.ToInt32(node.InnerText);
                    OnPropertyChanged(() => SelectType);
                }
                // Mark ids that fail long.TryParse are skipped without error. For example, "12",
                // "x" and "7" give [12, 7].
                MarkList = new List<long>();
                configuration = doc.SelectNodes("Configurations/Configuration/MarkList/Mark");
                foreach(XmlNode node in configuration)
                {
                    long markid;
                    if(long.TryParse(node.InnerText, out markid))
                    {
                        MarkList.Add(markid);
                    }
                }
                OnPropertyChanged(() => MarkList);
                // SaveSetOfParameters writes an empty string for a null date, and that empty
                // string becomes null again here. Any other text goes through Convert.ToDateTime
                // with the current culture, so a set saved under another date format may fail to
                // parse.
                configuration = doc.SelectNodes("Configurations/Configuration/RegistrationDateFrom");
                foreach(XmlNode node in configuration)
                {
                    if(node.InnerText != "")
                    {
                        RegistrationDateFrom = Convert.ToDateTime(node.InnerText);
                    }
                    else
                    {
                        RegistrationDateFrom = null;
                    }
                    OnPropertyChanged(() => RegistrationDateFrom);
                }
                configuration = doc.SelectNodes("Configurations/Configuration/RegistrationDateTo");
                foreach(XmlNode node in configuration)
                {
                    if(node.InnerText != "")
                    {
                        RegistrationDateTo = Convert.ToDateTime(node.InnerText);
                    }
                    else
                    {
                        RegistrationDateTo = null;
                    }
                    OnPropertyChanged(() => RegistrationDateTo);
                }
                configuration = doc.SelectNodes("Configurations/Configuration/DeregistrationDateFrom");
                foreach(XmlNode node in configuration)
                {
                    if (node.InnerText != "")
                    {
                        DeregistrationDateFrom = Convert.ToDateTime(node.InnerText);
                    }
                    else
                    {
                        DeregistrationDateFrom = null;
                    }
                    OnPropertyChanged(() => DeregistrationDateFrom);
                }
                configuration = doc.SelectNodes("Configurations/Configuration/DeregistrationDateTo");
                foreach(XmlNode node in configuration)
                {
                    if (node.InnerText != "")
                    {
                        DeregistrationDateTo = Convert.ToDateTime(node.InnerText);
                    }
                    else
                    {
                        DeregistrationDateTo = null;
                    }
                    OnPropertyChanged(() => DeregistrationDateTo);
                }
                // The text fields are copied as they are, and an empty element gives an empty
                // string. Each assignment is followed by its own notification because the
                // properties are auto-properties.
                configuration = doc.SelectNodes("Configurations/Configuration/Grz");
                foreach(XmlNode node in configuration)
                {
                    Grz = node.InnerText;
                    OnPropertyChanged(() => Grz);
                }
                configuration = doc.SelectNodes("Configurations/Configuration/VIN");
                foreach(XmlNode node in configuration)
                {
                    VIN = node.InnerText;
                    OnPropertyChanged(() => VIN);
                }
                configuration = doc.SelectNodes("Configurations/Configuration/Svr");
                foreach(XmlNode node in configuration)
                {
                    Svr = node.InnerText;
                    OnPropertyChanged(() => Svr);
                }
                configuration = doc.SelectNodes("Configurations/Configuration/WorkNumber");
                foreach(XmlNode node in configuration)
                {
                    WorkNumber = node.InnerText;
                    OnPropertyChanged(() => WorkNumber);
                }
                configuration = doc.SelectNodes("Configurations/Configuration/Psm");
                foreach(XmlNode node in configuration)
                {
                    Psm = node.InnerText;
                    OnPropertyChanged(() => Psm);
                }
                configuration = doc.SelectNodes("Configurations/Configuration/EngineNumber");
                foreach(XmlNode node in configuration)
                {
                    EngineNumber = node.InnerText;
                    OnPropertyChanged(() => EngineNumber);
                }
                configuration = doc.SelectNodes("Configurations/Configuration/Color");
                foreach(XmlNode node in configuration)
                {
                    Color = node.InnerText;
                    OnPropertyChanged(() => Color);
                }
                configuration = doc.SelectNodes("Configurations/Configuration/MainAxleNumber");
                foreach(XmlNode node in configuration)
                {
                    MainAxleNumber = node.InnerText;
                    OnPropertyChanged(() => MainAxleNumber);
                }
                configuration = doc.SelectNodes("Configurations/Configuration/EngineModel");
                foreach(XmlNode node in configuration)
                {
                    EngineModel = node.InnerText;
                    OnPropertyChanged(() => EngineModel);
                }
                configuration = doc.SelectNodes("Configurations/Configuration/TransmissionNumber");
                foreach(XmlNode node in configuration)
                {
                    TransmissionNumber = node.InnerText;
                    OnPropertyChanged(() => TransmissionNumber);
                }
                configuration = doc.SelectNodes("Configurations/Configuration/PersonName");
                foreach(XmlNode node in configuration)
                {
                    PersonName = node.InnerText;
                    OnPropertyChanged(() => PersonName);
                }
                configuration = doc.SelectNodes("Configurations/Configuration/PersonNumber");
                foreach(XmlNode node in configuration)
                {
                    PersonNumber = node.InnerText;
                    OnPropertyChanged(() => PersonNumber);
                }
                // Unlike the mark ids, person ids use Convert.ToInt64. One id that is not a number
                // throws, and the set stops loading partway through.
                PersonList = new List<long>();
                foreach(XmlNode node in doc.SelectNodes("Configurations/Configuration/PersonList/Person"))
                {
                    PersonList.Add(Convert.ToInt64(node.InnerText));
                }
                OnPropertyChanged(() => PersonList);
                // Activity types are matched by Name, not Id. A saved name with no current entry
                // is ignored, and every entry with that name gets checked.
                foreach(XmlNode node in doc.SelectNodes("Configurations/Configuration/ActionTypeList/ActionType"))
                {
                    foreach(SimpleCheckedItem item in ActivityTypeList)
                    {
                        if(item.Name == node.InnerText)
                        {
                            item.IsChecked = true;
                        }
                    }
                }
                OnPropertyChanged(() => ActivityTypeList);
                // Person groups are restored by Name in the same way as activity types, from the
                // checked items written under PersonGroupList.
                foreach(XmlNode node in doc.SelectNodes("Configurations/Configuration/PersonGroupList/PersonGroup"))
                {
                    foreach(SimpleCheckedItem item in PersonGroupList)
                    {
                        if(item.Name == node.InnerText)
                        {
                            item.IsChecked = true;
                        }
                    }
                }
                OnPropertyChanged(() => PersonGroupList);
                #endregion

                #region Заголовок
                // After loading, the view's title shows the name of the set.
                _view.SetTitlelgMain(sop.Name);
                #endregion
            }
        }

        /// <summary>
        ///     Сохранение набора параметров
        /// </summary>
        private void SaveSetOfParameters()
        {
            // Builds an XML document of the form Configurations/Configuration/<field>. The element
            // names must match the paths that ApplySetOfParameters queries, or a field will not
            // come back when the set is loaded.
            XmlDocument doc = new XmlDocument();

            // Создание заголовка
            XmlNode docNode = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(docNode);

            // Создание корня
            XmlNode configurationsNode = doc.CreateElement("Configurations");
            doc.AppendChild(configurationsNode);

            // Создание секции
            XmlNode confNode = doc.CreateElement("Configuration");
            configurationsNode.AppendChild(confNode);

            // Создание узлов и заполнение текущими данными
            XmlNode node = doc.CreateElement("ReportDate");
            // ReportDate is nullable, so a null date is written as an empty string. The date
            // fields below behave the same way.
            node.AppendChild(doc.CreateTextNode(ReportDate.ToString()));
            confNode.AppendChild(node);
            node = doc.CreateElement("SelectType");
            node.AppendChild(doc.CreateTextNode(SelectType.ToString()));
            confNode.AppendChild(node);
            // MarkList gets one Mark child per id. An empty list writes an empty MarkList element,
            // which becomes an empty list again when the set is loaded.
            XmlNode markListNode = doc.CreateElement("MarkList");
            confNode.AppendChild(markListNode);
            foreach (long markId in MarkList)
            {
                node = doc.CreateElement("Mark");
                node.AppendChild(doc.CreateTextNode(markId.ToString()));
                markListNode.AppendChild(node);
            }
            node = doc.CreateElement("RegistrationDateFrom");
            node.AppendChild(doc.CreateTextNode(RegistrationDateFrom.ToString()));
            confNode.AppendChild(node);
            node = doc.CreateElement("RegistrationDateTo");
            node.AppendChild(doc.CreateTextNode(RegistrationDateTo.ToString()));
            confNode.AppendChild(node);
            node = doc.CreateElement("DeregistrationDateFrom");
            node.AppendChild(doc.CreateTextNode(DeregistrationDateFrom.ToString()));
            confNode.AppendChild(node);
            node = doc.CreateElement("DeregistrationDateTo");
            node.AppendChild(doc.CreateTextNode(DeregistrationDateTo.ToString()));
            confNode.AppendChild(node);
            node = doc.CreateElement("Grz");
            // CreateTextNode also accepts null, so a text filter that has never been set is saved
            // as an empty element and is restored as an empty string.
            node.AppendChild(doc.CreateTextNode(Grz));
            confNode.AppendChild(node);
            node = doc.CreateElement("VIN");
            node.AppendChild(doc.CreateTextNode(VIN));
            confNode.AppendChild(node);
            node = doc.CreateElement("Svr");
            node.AppendChild(doc.CreateTextNode(Svr));
            confNode.AppendChild(node);
            node = doc.CreateElement("WorkNumber");
            node.AppendChild(doc.CreateTextNode(WorkNumber));
            confNode.AppendChild(node);
            node = doc.CreateElement("Psm");
            node.AppendChild(doc.CreateTextNode(Psm));
            confNode.AppendChild(node);
            node = doc.CreateElement("EngineNumber");
            node.AppendChild(doc.CreateTextNode(EngineNumber));
            confNode.AppendChild(node);
            node = doc.CreateElement("Color");
            node.AppendChild(doc.CreateTextNode(Color));
            confNode.AppendChild(node);
            node = doc.CreateElement("MainAxleNumber");
            node.AppendChild(doc.CreateTextNode(MainAxleNumber));
            confNode.AppendChild(node);
            node = doc.CreateElement("EngineModel");
            node.AppendChild(doc.CreateTextNode(EngineModel));
            confNode.AppendChild(node);
            node = doc.CreateElement("TransmissionNumber");
            node.AppendChild(doc.CreateTextNode(TransmissionNumber));
            confNode.AppendChild(node);
            node = doc.CreateElement("PersonName");
            node.AppendChild(doc.CreateTextNode(PersonName));
            confNode.AppendChild(node);
            node = doc.CreateElement("PersonNumber");
            node.AppendChild(doc.CreateTextNode(PersonNumber));
            confNode.AppendChild(node);
            XmlNode personListNode = doc.CreateElement("PersonList");
            confNode.AppendChild(personListNode);
            foreach(long personId in PersonList)
            {
                node = doc.CreateElement("Person");
                node.AppendChild(doc.CreateTextNode(personId.ToString()));
                personListNode.AppendChild(node);
            }
            XmlNode actionTypeListNode = doc.CreateElement("ActionTypeList");
            confNode.AppendChild(actionTypeListNode);
            // Only checked activity types are written, and they are written by Name, which is how
            // ApplySetOfParameters matches them.
            foreach (SimpleCheckedItem item in ActivityTypeList.Where(x => x.IsChecked))
            {
                node = doc.CreateElement("ActionType");
                node.AppendChild(doc.CreateTextNode(item.Name));
                actionTypeListNode.AppendChild(node);
            }
            XmlNode personGroupListNode = doc.CreateElement("PersonGroupList");
            confNode.AppendChild(personGroupListNode);
            foreach (SimpleCheckedItem item in PersonGroupList.Where(x => x.IsChecked))
            {
                node = doc.CreateElement("PersonGroup");
                node.AppendChild(doc.CreateTextNode(item.Name));
                personGroupListNode.AppendChild(node);
            }

            // Отображение формы для сохранения набора параметров, если выбрано название набора параметров то сохраняем данные и обновляем грид
            string[] result = this._view.SetOfParametersNameSelectionForm;
            // The view returns three strings: name, note and a save-mode flag. An empty name means
            // the dialog was cancelled, so nothing is stored. The title is still set from
            // result[0] below.
            if(result[0] != "")
            {
                SetOfParameters sop = new SetOfParameters();
                sop.Name = result[0];
                sop.Note = result[1];
                sop.Inspectorate = Current.Inspectorate;
                sop.Parameters = doc.InnerXml;

                // "F" makes the DAO call SaveConfiguration, and any other flag calls
                // ReSaveConfiguration. The same set is passed in both cases, tagged with the
                // user's inspectorate.
                if (result[2] == "F")
                {
                    this.GetDAO<SetOfParametersDAO>().SaveConfiguration(sop);
                }
                else
                {
                    this.GetDAO<SetOfParametersDAO>().ReSaveConfiguration(sop);
                }

                // The stored set is read back by name and note so LoadedSetOfParameters holds the
                // record as the DAO saved it.
                LoadedSetOfParameters = this.GetDAO<SetOfParametersDAO>().GetByNameAndNote(sop.Name, sop.Note);
                OnPropertyChanged(() => LoadedSetOfParameters);
            }

            _view.SetTitlelgMain(result[0]);
        }

        /// <summary>
        ///     Печать журнала регистрации
        /// </summary>
        private void Print()
        {
            // Copies the print view of the main grid into a list in display order and sends it to
            // the Excel journal, using the template type from the client options.
            List<CarView> list = new List<CarView>();
            RangeListCollectionView result = DataCollection.GetForPrint();

            for (int i = 0; i < result.Count; i++)
            {
                list.Add((CarView)result.GetItemAt(i));
            }

            RegistrationBlankExcelManager.PrintForRegisterCar(list, ClientOptionManager.TemplatesType);
        }

        /// <summary>
        /// Печать журнала регистрации с годом выпуска
        /// </summary>
        private void PrintWithIssueYear()
        {
            // The same copy as Print; only the template call differs, adding the year of issue.
            List<CarView> list = new List<CarView>();
            RangeListCollectionView result = DataCollection.GetForPrint();

            for (int i = 0; i < result.Count; i++)
            {
                list.Add((CarView)result.GetItemAt(i));
            }

            RegistrationBlankExcelManager.PrintForRegisterCarWithIssueYear(list, ClientOptionManager.TemplatesType);
        }

        /// <summary>
        ///     Показать человека
        /// </summary>
        private void ShowPerson()
        {
            // Opens the owner's summary page for the main grid's selected car. Nothing happens
            // when no car is selected or the car has no Person_Id.
            if (SelectedItem != null)
            {
                if (SelectedItem.Person_Id != null)
                {
                    ShowPersonCallback.CallbackEventHandler.Invoke(GetDAO<PersonViewDAO>().GetById(SelectedItem.Person_Id.Value), PersonOperationPage.Summary);
                }
            }
        }

        /// <summary>
        /// When the current-records tab (index 0) has a car with an owner, that owner is shown and
        /// the method returns. Otherwise it falls through to the archive grid whenever the archive
        /// has a current car with an owner, even if the first tab is active.
        /// </summary>
        private void ShowPersonFromAll()
        {
            if (DataCollectionAllInspectorates.CurrentItem != null)
            {
                if (((CarView)DataCollectionAllInspectorates.CurrentItem).Person_Id != null &&
                    _view.TabIndexAll == 0)
                {
                    var itemall = DataCollectionAllInspectorates.CurrentItem;
                    if (itemall != null)
                        ShowPersonCallback.CallbackEventHandler.Invoke(
                            GetDAO<PersonViewDAO>().GetById(((CarView)itemall).Person_Id.Value),
                            PersonOperationPage.Summary);
                    return;
                }
            }
            if (DataCollectionAllInspectoratesArchive.CurrentItem != null)
            {
                if (((CarView)DataCollectionAllInspectoratesArchive.CurrentItem).Person_Id != null &&
                    DataCollectionAllInspectoratesArchive.CurrentItem != null)
                {

                    ShowPersonCallback.CallbackEventHandler.Invoke(
                       GetDAO<PersonViewDAO>().GetById(((CarView)DataCollectionAllInspectoratesArchive.CurrentItem).Person_Id.Value), PersonOperationPage.Summary);
                }
            }
        }

        /// <summary>
        /// Opens the car edit form in Edit mode from whichever tab is active. Tab 0 uses the
        /// current-records grid, and any other index uses the archive grid. Nothing opens if the
        /// grid has no current item.
        /// </summary>
        private void ShowFromAll()
        {
            if (_view.TabIndexAll == 0)
            {
                if (DataCollectionAllInspectorates.CurrentItem != null)
                    _view.CarViewEditForm.Execute(ExecuteType.Edit, (CarView)DataCollectionAllInspectorates.CurrentItem);
            }
            else if (DataCollectionAllInspectoratesArchive.CurrentItem != null)
                _view.CarViewEditForm.Execute(ExecuteType.Edit, (CarView)DataCollectionAllInspectoratesArchive.CurrentItem);
        }

        /// <summary>
        /// Opens the stolen-car edit form for the current row, if there is one.
        /// </summary>
        private void ShowStealing()
        {
            if (DataCollectionInStealing.CurrentItem != null)
                _view.StealingEditForm.Execute(ExecuteType.Edit, (Stealing)DataCollectionInStealing.CurrentItem);
        }

        /// <summary>
        /// Очистка фильтра по всем
        /// </summary>
        public void ClearFilterAll()
        {
            // Resets the filter shared by the all-inspectorate, archive and stolen-car searches.
            // These are auto-properties, so each change is raised by hand for the bound editors.
            NeededGrz = string.Empty;
            OnPropertyChanged(() => NeededGrz);
            NeededWorkNumber = string.Empty;
            OnPropertyChanged(() => NeededWorkNumber);
            NeededEngineNumber = string.Empty;
            OnPropertyChanged(() => NeededEngineNumber);
            NeededKpp = string.Empty;
            OnPropertyChanged(() => NeededKpp);
            NeededMainAxleNumber = string.Empty;
            OnPropertyChanged(() => NeededMainAxleNumber);
            NeededVIN = string.Empty;
            OnPropertyChanged(() => NeededVIN);
            NeededMark = string.Empty;
            OnPropertyChanged(() => NeededMark);
            NeededOwner = string.Empty;
            OnPropertyChanged(() => NeededOwner);
            // LoadFullArchive is sent to both all-inspectorate queries, so resetting it affects
            // the next current-records search and the next archive search.
            LoadFullArchive = false;
            OnPropertyChanged(() => LoadFullArchive);
            NeedPsm = string.Empty;
            OnPropertyChanged(() => NeedPsm);
            NeedSvr = string.Empty;
            OnPropertyChanged(() => NeedSvr);
        }

        /// <summary>
        ///     Очистка фильтра
        /// </summary>
        public void ClearFilter()
        {
            // Resets the main grid's filter and the view's title. The constructor calls this, so
            // every field here starts out empty or null.
            _view.SetDefaultTitlelgMain();
            Grz = string.Empty;
            OnPropertyChanged(() => Grz);
            Svr = string.Empty;
            OnPropertyChanged(() => Svr);
            Psm = string.Empty;
            OnPropertyChanged(() => Psm);
            Color = string.Empty;
            OnPropertyChanged(() => Color);
            EngineModel = string.Empty;
            OnPropertyChanged(() => EngineModel);
            VIN = string.Empty;
            OnPropertyChanged(() => VIN);
            EngineNumber = string.Empty;
            OnPropertyChanged(() => EngineNumber);
            WorkNumber = string.Empty;
            OnPropertyChanged(() => WorkNumber);
            TransmissionNumber = string.Empty;
            OnPropertyChanged(() => TransmissionNumber);
            MainAxleNumber = string.Empty;
            OnPropertyChanged(() => MainAxleNumber);
            RegistrationDateFrom = null;
            OnPropertyChanged(() => RegistrationDateFrom);
            RegistrationDateTo = null;
            OnPropertyChanged(() => RegistrationDateTo);
            DeregistrationDateFrom = null;
            OnPropertyChanged(() => DeregistrationDateFrom);
            DeregistrationDateTo = null;
            OnPropertyChanged(() => DeregistrationDateTo);
            SvrDateFrom = null;
            OnPropertyChanged(() => SvrDateFrom);
            SvrDateTo = null;
            OnPropertyChanged(() => SvrDateTo);
            CheckupDateFrom = null;
            OnPropertyChanged(() => CheckupDateFrom);
            CheckupDateTo = null;
            OnPropertyChanged(() => CheckupDateTo);
            PersonName = string.Empty;
            OnPropertyChanged(() => PersonName);
            PersonNumber = string.Empty;
            OnPropertyChanged(() => PersonNumber);
            // The id lists are replaced with new empty ones rather than cleared. The null check
            // skips the swap when a list is missing, but the notification is raised either way.
            if (PersonList != null)
            {
                PersonList = new List<long>();
            }
            OnPropertyChanged(() => PersonList);
            if (MarkList != null)
            {
                MarkList = new List<long>();
            }
            OnPropertyChanged(() => MarkList);
            EnginePowerFrom = null;
            OnPropertyChanged(() => EnginePowerFrom);
            EnginePowerTo = null;
            OnPropertyChanged(() => EnginePowerTo);
            IssueYearFrom = null;
            OnPropertyChanged(() => IssueYearFrom);
            IssueYearTo = null;
            OnPropertyChanged(() => IssueYearTo);
            LoadFullArchiveUS = false;
            OnPropertyChanged(() => LoadFullArchiveUS);
            // The checkboxes are only unchecked; the list objects stay the same. Notification is
            // raised for PersonGroupList but not for ActivityTypeList.
            ActivityTypeList.ForEach(x => x.IsChecked = false);
            PersonGroupList.ForEach(x => x.IsChecked = false);
            OnPropertyChanged(() => PersonGroupList);
            Kpp = null;
            OnPropertyChanged(()=>Kpp);
            OkatoCode = null;
            OnPropertyChanged(()=>OkatoCode);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each get builds a new command object. CreateToolBar therefore adds fresh instances every
        /// time it runs.
        /// </summary>
        private MyParentCommand ShowPersonCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Act, ShowPerson)
                       {
                           Caption = "Показать данные о владельце", 
                           LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/worker_32.png"), 
                           SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/worker_16.png")
                       };
            }
        }

        /// <summary>
        /// Same caption and glyphs as ShowPersonCommand, but it runs ShowPersonFromAll for the
        /// secondary car grids.
        /// </summary>
        private MyParentCommand ShowPersonFromAllCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Act,ShowPersonFromAll)
                       {
                           Caption = "Показать данные о владельце", 
                           LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/worker_32.png"), 
                           SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/worker_16.png")
                       };
            }
        }

        private MyParentCommand ShowFromAllCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Act, ShowFromAll)
                       {
                           Caption = "Просмотр", 
                           LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/form_green_32.png"), 
                           SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/form_green_16.png")
                       };
            }
        }

        private MyParentCommand ShowStealingCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Act, ShowStealing)
                       {
                           Caption = "Просмотр", 
                           LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/form_green_32.png"),
                           SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/form_green_16.png")
                       };
            }
        }

        /// <summary>
        ///     Команда установки темно-серого цвета
        /// </summary>
        private MyParentCommand DarkGrayColorCommand
        {
            get
            {
                // The colour commands have no action. Each one pairs a colour option with a
                // caption, so the colour group acts as a legend for row colours.
                return new MyParentCommand(MyParentCommandType.Memento, null, Options.HasNoCheckupColor)
                       {
                           Caption = "- Отсутствует ТО"
                       };
            }
        }


        /// <summary>
        ///     Команда установки синего цвета
        /// </summary>
        private MyParentCommand BlueColorCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Memento, null, Options.MortgageColor)
                       {
                           Caption = "- В залоге"
                       };
            }
        }

        /// <summary>
        ///     Команда установки серого цвета
        /// </summary>
        private MyParentCommand GrayColorCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Memento, null, Options.LeasingColor)
                       {
                           Caption = "- В лизинге"
                       };
            }
        }

        /// <summary>
        ///     Команда установки зеленого цвета
        /// </summary>
        private MyParentCommand GreenColorCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Memento, null, Options.ConstraintColor)
                       {
                           Caption = "- Есть ограничение"
                       };
            }
        }

        /// <summary>
        ///     Команда установки красного цвета
        /// </summary>
        private MyParentCommand RedColorCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Memento, null, Options.StealingColor)
                       {
                           Caption = "- В угоне"
                       };
            }
        }

        /// <summary>
        ///     Команда установки цвета для сданного ГРЗ
        /// </summary>
        private MyParentCommand IsGetByGRZColorCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Memento, null, Options.IsGetByGRZColor)
                       {
                           Caption = "- Сдан ГРЗ"
                       };
            }
        }

        /// <summary>
        ///     Загрузить набор параметров
        /// </summary>
        private MyParentCommand LoadSetOfParametersCommand
        {
            get
            {
                // Runs LoadSetOfParameters, which asks the view for a set and applies it.
                return new MyParentCommand(MyParentCommandType.Act, LoadSetOfParameters)
                       {
                           Caption = "Выбрать набор параметров"
                       };
            }
        }

        /// <summary>
        ///     Сохранить набор параметров
        /// </summary>
        private MyParentCommand SaveSetOfParametersCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Act, SaveSetOfParameters)
                       {
                           Caption = "Сохранить набор параметров"
                       };
            }
        }

        /// <summary>
        ///     Печать журнала регистрации
        /// </summary>
        private MyParentCommand PrintStandartCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Act, Print)
                       {
                           Caption = "Журнал регистрации"
                       };
            }
        }

        /// <summary>
        ///     Печать журнала регистрации с годом выпуска
        /// </summary>
        private MyParentCommand PrintWithIssueYearCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Act, PrintWithIssueYear)
                       {
                           Caption = "Журнал регистрации с годом выпуска"
                       };
            }
        }

        /// <summary>
        ///     Показ данных
        /// </summary>
        public ICommand FindCommand
        {
            // Runs the base RefreshCollection, which comes here to the overridden
            // RefreshCollection(CarView). A new RelayCommand is built on each get.
            get
            {
                return new RelayCommand(RefreshCollection);
            }
        }

        /// <summary>
        ///     Показать все подразделения
        /// </summary>
        public virtual ICommand AllInspectorateCommand
        {
            // Clears the selected inspectorate without searching again. The new scope takes effect
            // on the next search.
            get
            {
                return new RelayCommand(AllInspectorate);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Заполнение панели инструментов
        /// </summary>
        protected override void CreateToolBar()
        {
            // Builds the main toolbar: owner, view, a print group, an operations group and the
            // colour legend. Bars is cleared first so that a rebuild, for example when ShowArchive
            // is set, does not add a second toolbar.
            BarModel toolbar = new BarModel();

            // Базовая панель инструментов
            Bars.Clear();
            Bars.Add(toolbar);

            toolbar.Commands.Add(ShowPersonCommand);
            toolbar.Commands.Add(ShowCommand);

            // The group's child list is cleared before it is refilled, because the group objects
            // live for the whole life of the view model and would otherwise collect duplicates.
            PrintGroupCommand.Commands.Clear();

            toolbar.Commands.Add(PrintGroupCommand);

            PrintGroupCommand.Commands.Add(PrintStandartCommand);
            PrintGroupCommand.Commands.Add(PrintWithIssueYearCommand);

            OperationGroupCommand.Commands.Clear();

            toolbar.Commands.Add(OperationGroupCommand);

            OperationGroupCommand.Commands.Add(LoadSetOfParametersCommand);
            OperationGroupCommand.Commands.Add(SaveSetOfParametersCommand);


            // The same colour group is also filled by CreateDataBarCars, with the same six items
            // in the same order, so the order must match in both places.
            ColorGroupCommand.Commands.Clear();

            toolbar.Commands.Add(ColorGroupCommand);

            ColorGroupCommand.Commands.Add(DarkGrayColorCommand);
            ColorGroupCommand.Commands.Add(GreenColorCommand);
            ColorGroupCommand.Commands.Add(BlueColorCommand);
            ColorGroupCommand.Commands.Add(GrayColorCommand);
            ColorGroupCommand.Commands.Add(RedColorCommand);
            ColorGroupCommand.Commands.Add(IsGetByGRZColorCommand);
        }

        #region Properties
        /// <summary>
        /// A dependency property with a null default, so the constructor must assign a collection
        /// before CreateDataBarCars clears it.
        /// </summary>
        public static readonly DependencyProperty DataBarCarsProperty =
    DependencyProperty.Register("DataBarCars", typeof(ObservableCollection<BarModel>), typeof(RegisterCarDataViewModel), new PropertyMetadata(null));
        public ObservableCollection<BarModel> DataBarCars
        {
            get { return (ObservableCollection<BarModel>)GetValue(DataBarCarsProperty); }
            set { SetValue(DataBarCarsProperty, value); }
        }

        /// <summary>
        /// Создаем стандартную панель инструментов для второго и третьего(архивных) гридов
        /// </summary>
        protected void CreateDataBarCars()
        {
            // The toolbar for the current-records and archive grids: owner, view, then the colour
            // legend. Both grids share this single bar.
            DataBarCars.Clear();
            BarModel toolbar = new BarModel();
            toolbar.Commands.Add(ShowPersonFromAllCommand);
            toolbar.Commands.Add(ShowFromAllCommand);
            // The colour group is shared with the main toolbar, so clearing it here also empties
            // the main bar's group until the refill below.
            ColorGroupCommand.Commands.Clear();

            toolbar.Commands.Add(ColorGroupCommand);
            ColorGroupCommand.Commands.Add(DarkGrayColorCommand);
            ColorGroupCommand.Commands.Add(GreenColorCommand);
            ColorGroupCommand.Commands.Add(BlueColorCommand);
            ColorGroupCommand.Commands.Add(GrayColorCommand);
            ColorGroupCommand.Commands.Add(RedColorCommand);
            ColorGroupCommand.Commands.Add(IsGetByGRZColorCommand);

            DataBarCars.Add(toolbar);
        }

        /// <summary>
        /// A dependency property with a null default for the stolen-car grid's toolbar. The
        /// constructor assigns a collection before CreateDataBarStealing runs.
        /// </summary>
        public static readonly DependencyProperty DataBarStealingProperty =
 DependencyProperty.Register("DataBarStealing", typeof(ObservableCollection<BarModel>), typeof(RegisterCarDataViewModel), new PropertyMetadata(null));
        public ObservableCollection<BarModel> DataBarStealing
        {
            get { return (ObservableCollection<BarModel>)GetValue(DataBarStealingProperty); }
            set { SetValue(DataBarStealingProperty, value); }
        }

        /// <summary>
        /// Создаем панель инструментов для грида угнанных авто
        /// </summary>
        protected void CreateDataBarStealing()
        {
            // The stolen-car grid has one bar with a single view command.
            DataBarStealing.Clear();
            BarModel toolbar = new BarModel();
            toolbar.Commands.Add(ShowStealingCommand);
            DataBarStealing.Add(toolbar);
        }

        /// <summary>
        ///     Простые данные
        /// </summary>
        /// <returns></returns>
        protected override void RefreshCollection(CarView item)
        {
            // Skipped while the constructor is running, because _initialized is still false then.
            if (_initialized)
            {
                // The selection handler is detached so the reload does not push a detail update
                // for every intermediate current item. It is reattached and called once at the
                // end.
                DataCollection.CurrentChanged -= DataCollection_CurrentChanged;
            

                // Any client-side filter is dropped so every row returned by the server query is
                // shown.
                DataCollection.Filter = null;
                
                // A null inspectorate searches all inspectorates. Only checked activity types and
                // person groups are sent, by Id. Null text filters become empty strings. The row
                // limit is fixed at 1000000, and the other filters are passed through as they are.
                CollectionHelper.Refresh(
                    DataCollection,
                    Client.Get(
                        Inspectorate == null ? null : (long?)Inspectorate.Id,
                        ReportDate,
                        string.Empty,
                        MarkList,
                        PersonList,
                        ActivityTypeList.Where(x => x.IsChecked).Select(x => x.Id).ToList(),
                        PersonGroupList.Where(x => x.IsChecked).Select(x => x.Id).ToList(),
                        SelectType,
                        RegistrationDateFrom,
                        RegistrationDateTo,
                        DeregistrationDateFrom,
                        DeregistrationDateTo,
                        SvrDateFrom,
                        SvrDateTo,
                        CheckupDateFrom,
                        CheckupDateTo,
                        Grz ?? string.Empty,
                        Svr ?? string.Empty,
                        Psm ?? string.Empty,
                        Color ?? string.Empty,
                        EngineModel ?? string.Empty,
                        VIN ?? string.Empty,
                        EngineNumber ?? string.Empty,
                        WorkNumber ?? string.Empty,
                        TransmissionNumber ?? string.Empty,
                        MainAxleNumber ?? string.Empty,
                        PersonName ?? string.Empty,
                        PersonNumber ?? string.Empty,
                        Inn ?? string.Empty,
                        Ogrn ?? string.Empty,
                        EnginePowerFrom,
                        EnginePowerTo,
                        IssueYearFrom,
                        IssueYearTo,
                        LoadFullArchiveUS,
                        Kpp ?? string.Empty,
                        OkatoCode ?? string.Empty,
                        string.Empty,
                        SearchOnDate,
                        1000000));

                // After the handler is reattached, it is called once so the detail view models
                // take the car that is current after the reload.
                DataCollection.CurrentChanged += DataCollection_CurrentChanged;
                DataCollection_CurrentChanged(DataCollection, null);
            }
        }

        /// <summary>
        ///     Простые данные
        /// </summary>
        /// <returns></returns>
        public void RefreshCollectionAllInspectorates(CarView item)
        {

            // Searches current records across all inspectorates with the "Needed…" filter and the
            // SelectTop limit.
            if (_initialized)
            {
                DataCollectionAllInspectorates.CurrentChanged -= DataCollectionAllInspectorates_CurrentChanged;

                DataCollectionAllInspectorates.Filter = null;

                // No inspectorate, report date, id lists or date ranges are sent. The select type
                // is fixed at 1, and only the "Needed…" text fields, LoadFullArchive and SelectTop
                // come from the view model.
                CollectionHelper.Refresh(
                    DataCollectionAllInspectorates,
                    Client.Get(
                        null,
                        null,
                        NeededMark,
                        new List<long>(),
                        new List<long>(),
                        new List<long>(),
                        new List<long>(),
                        1,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        NeededGrz ?? string.Empty,
                        NeedSvr ?? string.Empty,
                        NeedPsm ?? string.Empty,
                        string.Empty,
                        string.Empty,
                        NeededVIN ?? string.Empty,
                        NeededEngineNumber ?? string.Empty,
                        NeededWorkNumber ?? string.Empty,
                        NeededKpp ?? string.Empty,
                        NeededMainAxleNumber ?? string.Empty,
                        NeededOwner ?? string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        null,
                        null,
                        null,
                        null,
                        LoadFullArchive,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        null,
                        SelectTop
                        ));
                // The handler is reattached and called once, and the property is raised so the
                // bound grid picks up the reloaded view.
                DataCollectionAllInspectorates.CurrentChanged += DataCollectionAllInspectorates_CurrentChanged;
                DataCollectionAllInspectorates_CurrentChanged(DataCollectionAllInspectorates, null);
                OnPropertyChanged(() => DataCollectionAllInspectorates);
            }
        }
        public void RefreshCollectionAllInspectoratesArchive(CarView item)
        {
            if (_initialized)
            {
                DataCollectionAllInspectoratesArchive.CurrentChanged -= DataCollectionAllInspectoratesArchive_CurrentChanged;

                DataCollectionAllInspectoratesArchive.Filter = null;
                // The same query as the current-records search except that the select type is 2.
                // Both grids therefore answer one "Needed…" filter with the same row limit.
                CollectionHelper.Refresh(
                    DataCollectionAllInspectoratesArchive,
                    Client.Get(
                        null,
                        null,
                        NeededMark,
                        new List<long>(),
                        new List<long>(),
                        new List<long>(),
                        new List<long>(),
                        2,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        null,
                        NeededGrz ?? string.Empty,
                        NeedSvr ?? string.Empty,
                        NeedPsm ?? string.Empty,
                        string.Empty,
                        string.Empty,
                        NeededVIN ?? string.Empty,
                        NeededEngineNumber ?? string.Empty,
                        NeededWorkNumber ?? string.Empty,
                        NeededKpp ?? string.Empty,
                        NeededMainAxleNumber ?? string.Empty,
                        NeededOwner ?? string.Empty,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        null,
                        null,
                        null,
                        null,
                        LoadFullArchive,
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        null,
                        SelectTop
                        ));
                DataCollectionAllInspectoratesArchive.CurrentChanged += DataCollectionAllInspectoratesArchive_CurrentChanged;
                DataCollectionAllInspectoratesArchive_CurrentChanged(DataCollectionAllInspectoratesArchive, null);
                OnPropertyChanged(() => DataCollectionAllInspectoratesArchive);
            }
        }
        /// <summary>
        /// Loads stolen cars from StealingDAO with the same "Needed…" text filter and the SelectTop
        /// limit. Null filters become empty strings.
        /// </summary>
        public void RefreshCollectionInStealing(Stealing item)
        {
            if (_initialized)
            {
                DataCollectionInStealing.CurrentChanged -= DataCollectionInStealing_CurrentChanged;

                DataCollectionInStealing.Filter = null;
                // The arguments are passed by position, so their order must match GetStealingCars:
                // mark, GRZ, VIN, engine, work number, Kpp, main axle, owner, Psm, Svr, then the
                // row limit.
                CollectionHelper.Refresh(
                    DataCollectionInStealing,
                    GetDAO<StealingDAO>().GetStealingCars(
                        NeededMark ?? string.Empty,
                        NeededGrz ?? string.Empty,
                        NeededVIN ?? string.Empty,
                        NeededEngineNumber ?? string.Empty,
                        NeededWorkNumber ?? string.Empty,
                        NeededKpp ?? string.Empty,
                        NeededMainAxleNumber ?? string.Empty,
                        NeededOwner ?? string.Empty,
                        NeedPsm ?? string.Empty,
                        NeedSvr ?? string.Empty,
                        SelectTop
                        ));
                DataCollectionInStealing.CurrentChanged += DataCollectionInStealing_CurrentChanged;
                DataCollectionInStealing_CurrentChanged(DataCollectionInStealing, null);
                OnPropertyChanged(() => DataCollectionAllInspectoratesArchive);
            }
        }

        /// <summary>
        ///     Очистка ресурсов
        /// </summary>
        public override void Dispose()
        {
            // Each secondary grid is cleared and then set to null. The finally block sets the
            // property to null even when Clear throws. The null checks let Dispose run more than
            // once.
            if (DataCollectionAllInspectorates != null)
            {
                try
                {
                    DataCollectionAllInspectorates.Clear();
                }
                finally
                {
                    DataCollectionAllInspectorates = null;
                }
            }
            if (DataCollectionAllInspectoratesArchive != null)
            {
                try
                {
                    DataCollectionAllInspectoratesArchive.Clear();
                }
                finally
                {
                    DataCollectionAllInspectoratesArchive = null;
                }
            }
            if (DataCollectionInStealing != null)
            {
                try
                {
                    DataCollectionInStealing.Clear();
                }
                finally
                {
                    DataCollectionInStealing = null;
                }
            }

            // The base class is disposed last, after the collections owned here have been
            // released.
            base.Dispose();
        }
        #endregion

        /// <summary>
        /// Set only at the end of the constructor. The refresh methods check it so they cannot load
        /// data early.
        /// </summary>
        private readonly bool _initialized;

        /// <summary>
        /// Plain auto-properties: assigning a new collection raises no change notice. The refresh
        /// methods raise it themselves after reloading.
        /// </summary>
        public RangeListCollectionView DataCollectionAllInspectorates { get; set; }
        public RangeListCollectionView DataCollectionAllInspectoratesArchive { get; set; }
        public RangeListCollectionView DataCollectionInStealing { get; set; }

        #region Выбор лимита отображения данных.

        private int _selectTop;
        /// <summary>
        /// The row limit for the three secondary queries, with change notification for the bound
        /// editor. It starts at 50.
        /// </summary>
        public int SelectTop
        {

            get
            {
                return _selectTop;
            }
            set
            {
                _selectTop = value;
                OnPropertyChanged(() => SelectTop);
            }
        }

        #endregion


        /// <summary>
        ///     ViewModel для операций активности объекта
        /// </summary>
        public CarDataControlViewModel.OperationDataViewModel OperationDataModel { get; private set; }

        /// <summary>
        ///     ViewModel для проверок и регистраций авто
        /// </summary>
        public CheckupRegisteredCarOperationDataViewModel CheckupRegisteredCarOperationDataModel { get; private set; }

        /// <summary>
        ///     ViewModel для ограничений объекта
        /// </summary>
        public CarDataControlViewModel.CarConstraintDataViewModel CarConstraintDataModel { get; private set; }

        /// <summary>
        ///     ViewModel для операций активности объекта при нахождении объекта в залоге
        /// </summary>
        public CarDataControlViewModel.MortgageOperationDataViewModel MortgageOperationDataModel { get; private set; }

        /// <summary>
        ///     ViewModel для  При нахождении объекта в лизинге
        /// </summary>
        public CarDataControlViewModel.LeasingDataViewModel LeasingDataModel { get; private set; }

        /// <summary>
        ///     ViewModel для  операций активности объекта при нахождении объекта в страхованиии
        /// </summary>
        public CarDataControlViewModel.OsagoDataViewModel OsagoDataModel { get; private set; }

        /// <summary>
        /// The ListCollectionView wrapper supplies the source that the constructor searches for the
        /// user's inspectorate.
        /// </summary>
        public ListCollectionView InspectorateList { get; set; }
        public List<string> ForNeededMarkList { get; set; }
        public List<long> PersonList { get; set; }
        public List<long> MarkList { get; set; }
        /// <summary>
        /// Checkbox lists whose checked state is the filter. RefreshCollection sends the checked
        /// Ids, and parameter sets store the checked Names.
        /// </summary>
        public List<SimpleCheckedItem> PersonGroupList { get; set; }
        public List<SimpleCheckedItem> ActivityTypeList { get; set; }

        /// <summary>
        /// Справочник ОКАТО
        /// </summary>
        public ListCollectionView OkatoCodeCollection { get; private set; }

        private bool _showArchive;
        /// <summary>
        /// The last set that was loaded or saved. SaveSetOfParameters replaces it with the record
        /// read back from the DAO.
        /// </summary>
        public SetOfParameters LoadedSetOfParameters { get; set; }

        /// <summary>
        /// Для признака отображения текущий данных или архива
        /// </summary>
        public bool ShowArchive
        {
            get { return _showArchive; }
            // Each assignment rebuilds the main toolbar and reloads the main grid, even when the
            // value has not changed.
            set
            {
                _showArchive = value;
                CreateToolBar();
                RefreshCollection();
            }
        }
        
        private bool _isNotLoadInformation;
        /// <summary>
        /// True blocks the car-selection handlers from updating the detail view models. The setter
        /// calls the main-grid handler right away, so setting false pushes the current SelectedItem
        /// at once.
        /// </summary>
        public bool IsNotLoadInformation
        {
            get { return _isNotLoadInformation; }
            set
            {
                _isNotLoadInformation = value;
                DataCollection_CurrentChanged(null, null);
                OnPropertyChanged(() => IsNotLoadInformation);
            }
        }
        private Inspectorate _inspectorate;
        /// <summary>
        /// Null means all inspectorates for the main query. AllInspectorate sets it to null, and
        /// the constructor preselects the user's own inspectorate.
        /// </summary>
        public Inspectorate Inspectorate
        {
            get { return _inspectorate; }
            set
            {
                _inspectorate = value;
                OnPropertyChanged(() => Inspectorate);
            }
        }
        private string _neededMark;
        public string NeededMark
        {
            get { return _neededMark; }
            set
            {
                _neededMark = value;
                OnPropertyChanged(() => NeededMark);
            }
        }

        private DateTime? _reportDate;

        #region Фильтр текущих Авто

        /// <summary>
        /// Nullable, but the constructor sets it to today. It is sent to the main query and written
        /// into saved sets.
        /// </summary>
        public DateTime? ReportDate
        {
            get { return _reportDate; }
            set
            {
                _reportDate = value;
                OnPropertyChanged(() => ReportDate);
            }
        }

        /// <summary>
        /// Passed as the select type for the main query. It is saved in and restored from parameter
        /// sets, and starts at 1.
        /// </summary>
        public int SelectType { get; set; }

        /// <summary>
        /// Auto-properties for the main filter; they do not notify on their own. ClearFilter and
        /// ApplySetOfParameters raise the change for each field they set.
        /// </summary>
        public DateTime? RegistrationDateFrom { get; set; }
        public DateTime? RegistrationDateTo { get; set; }
        public DateTime? DeregistrationDateFrom { get; set; }
        public DateTime? DeregistrationDateTo { get; set; }
        public string PersonName { get; set; }
        public string PersonNumber { get; set; }
        public string Grz { get; set; }
        public string Psm { get; set; }
        public string Svr { get; set; }
        public string Color { get; set; }
        public string EngineModel { get; set; }
        public string VIN { get; set; }
        public string WorkNumber { get; set; }
        public string EngineNumber { get; set; }
        public string MainAxleNumber { get; set; }
        public string TransmissionNumber { get; set; }
        public DateTime? SvrDateFrom { get; set; }
        public DateTime? SvrDateTo { get; set; }
        public DateTime? CheckupDateFrom { get; set; }
        public DateTime? CheckupDateTo { get; set; }
        public int? EnginePowerFrom { get; set; }
        public int? EnginePowerTo { get; set; }
        public int? IssueYearFrom { get; set; }
        public int? IssueYearTo { get; set; }

        #endregion

        #region Фильтр по всем

        /// <summary>
        /// The filter shared by the current, archive and stolen-car searches across all
        /// inspectorates, reset by ClearFilterAll. Inn and Ogrn are sent by the main query instead.
        /// </summary>
        public string NeededGrz { get; set; }
        public string NeededEngineNumber { get; set; }
        public string NeededWorkNumber { get; set; }
        public string NeededKpp { get; set; }
        public string NeededMainAxleNumber { get; set; }
        public string NeededVIN { get; set; }
        public string Inn { get; set; }
        public string Ogrn { get; set; }
        public string NeedPsm { get; set; }
        public string NeedSvr { get; set; }
        public string NeededOwner { get; set; }
        /// <summary>
        /// LoadFullArchive goes to both all-inspectorate queries. LoadFullArchiveUS goes to the
        /// main query and is reset whenever IsSearchOnDate is set.
        /// </summary>
        public bool LoadFullArchive { get; set; }
        public bool LoadFullArchiveUS { get; set; }

        #endregion

        #region Оквед

        /// <summary>
        /// Kpp and OkatoCode go to the main query as empty strings when null. ClearFilter resets
        /// both to null.
        /// </summary>
        public string Kpp { get; set; }
        public string OkatoCode { get; set; }

        #endregion Оквед

        /// <summary>
        /// Passed to the main query. The IsSearchOnDate setter clears it whenever that flag is
        /// switched off.
        /// </summary>
        public DateTime? SearchOnDate { get; set; }


        private bool _isSearchOnDate;
        /// <summary>
        /// Turning the flag on enables history editing. Turning it off disables history editing and
        /// clears SearchOnDate. Both branches reset LoadFullArchiveUS. Only IsSearchOnDate and
        /// IsDisabledHistoryEdit raise change notices.
        /// </summary>
        public bool IsSearchOnDate
        {
            get { return _isSearchOnDate; }
            set
            {
                _isSearchOnDate = value;

                if (_isSearchOnDate)
                {
                    IsDisabledHistoryEdit = false;
                    LoadFullArchiveUS = false;
                }
                else
                {
                    LoadFullArchiveUS = false;
                    IsDisabledHistoryEdit = true;
                    SearchOnDate = null;
                }
                OnPropertyChanged(() => IsSearchOnDate);
            }
        }

        private bool _isDisabledHistoryEdit;
        /// <summary>
        /// Changed only by the IsSearchOnDate setter in this class. The constructor sets it to true
        /// by setting IsSearchOnDate to false.
        /// </summary>
        public bool IsDisabledHistoryEdit
        {
            get { return _isDisabledHistoryEdit; }
            set
            {
                _isDisabledHistoryEdit = value;
                OnPropertyChanged(() => IsDisabledHistoryEdit);
            }
        }
        /// <summary>
        /// Read once in the constructor from the region option and not changed afterwards in this
        /// class.
        /// </summary>
        public bool IsElectronicPassport { get; set; }
        #endregion

        /// <summary>
        /// Narrows the base checkup/registration operations view model to this screen's toolbar
        /// layout.
        /// </summary>
        public class CheckupRegisteredCarOperationDataViewModel : CarDataControlViewModel.CheckupRegisteredCarOperationDataViewModel
        {
            /// <summary>
            /// Passes null as the base's second constructor argument, so only the view is supplied.
            /// </summary>
            public CheckupRegisteredCarOperationDataViewModel(ICarDataControlView view)
                : base(view, null)
            {
            }

            #region Methods

            /// <summary>
            ///     Заполнение панели инструментов
            /// </summary>
            protected override void CreateToolBar()
            {
                // Bars and both command groups are cleared before the rebuild, so that calling it
                // repeatedly as the edit mode or the car changes does not leave duplicate buttons.
                Bars.Clear();
                OperationGroupCommand.Commands.Clear();
                CheckupPrintGroupCommand.Commands.Clear();

                BarModel toolbar = new BarModel();

                // Базовая панель инструментов
                Bars.Add(toolbar);

                // Если в режиме редактирования созданы команды
                if (IsEditing && _carView != null)
                {
                    // The operation group, delete and edit are added only in edit mode with a car
                    // present. Otherwise the bar holds only view, refresh and print.
                    toolbar.Commands.Add(OperationGroupCommand);

                    OperationGroupCommand.Commands.Add(CheckupRegisteredCarOperationCommand);
                    OperationGroupCommand.Commands.Add(
                        CheckupRegisteredCarDuplicateOperationCommand);

                    toolbar.Commands.Add(DeleteCommand);
                    toolbar.Commands.Add(EditCommand);
                }

                // View and refresh are added in every mode, after the edit-only commands, so their
                // position in the bar depends on the mode.
                toolbar.Commands.Add(ShowCommand);
                toolbar.Commands.Add(RefreshCommand);

                // The checkup print group always holds one item, the single-car checkup print
                // command.
                toolbar.Commands.Add(CheckupPrintGroupCommand);

                CheckupPrintGroupCommand.Commands.Add(PrintCheckupRegisteredOneCarOperationCommand);
            }
            #endregion
        }
    }
}
