/*
 * Car registration journal: a register list of CarView rows filtered by inspectorate, date range
 * and several flags, which can be printed to Excel in two layouts. Picking an inspectorate through
 * SelectedInspectorate drives two checkboxes, RegisteredUniversal and OperationInspectorate, along
 * with their Enabled flags. Each checkbox disables the other while it is checked.
 * RefreshCollection sends every filter value to Client.GetForJournal. The toolbar holds card,
 * person and a print group whose entries call Print or PrintWithIssueYear, and both of these read
 * the rows from DataCollection.GetForPrint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.DAL.Registration;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public class RegisterCarJournalDataViewModel
        : AbstractRegisterDataViewModel<CarView, CarOperation, CarViewDAO, IDataView<CarOperation>>
    {
        /// <summary>
        /// Backing field for ShowChages; the value is both a GetForJournal filter and a flag for
        /// the standard printout.
        /// </summary>
        private bool _showChages;
        /// <summary>
        /// Print drop-down created once in the constructor and refilled on each CreateToolBar call.
        /// </summary>
        private MyGroupCommand PrintGroupCommand;

        public RegisterCarJournalDataViewModel(IDataView<CarOperation> view)
            : base(view)
        {
            // Group button with an empty caption, so only the printer icon shows; its child
            // commands are added in CreateToolBar.
            PrintGroupCommand = new MyGroupCommand()
            {
                Caption = "",
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png")
            };


            // Primary sort by registration date; rows with the same date are then ordered by
            // IssuedGrz, since sort descriptions apply in the order they are added.
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<DateTime?>(x => x.RegistrationDate), ListSortDirection.Ascending));
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<string>(x => x.IssuedGrz), ListSortDirection.Ascending));
            // The journal starts with no lower date bound.
            StartDate = null;
            // Both checkboxes start enabled only when an inspectorate with a non-null, non-zero
            // Code is already set. The backing fields are written directly, so no change
            // notification is raised here.
            if (Inspectorate != null && Inspectorate.Code != null && Inspectorate.Code != 0)
            {
                _operationInspectorateEnabled = true;
                _registeredUniversalEnabled = true;
            }
            else
            {
                _operationInspectorateEnabled = false;
                _registeredUniversalEnabled = false;
            }
        }

        /// <summary>
        /// Each read returns a new command that clears SelectedInspectorate, which in turn unchecks
        /// and disables both inspectorate checkboxes.
        /// </summary>
        public override ICommand AllInspectorateCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    SelectedInspectorate = null;
                });
            }
        }

        protected override PersonOperationPage OperationType
        {
            get { return PersonOperationPage.PtsOperation; }
        }

        /// <summary>
        /// The setter notifies on every assignment, even when the value is unchanged.
        /// </summary>
        public bool ShowChages
        {
            get { return _showChages; }
            set
            {
                _showChages = value;
                OnPropertyChanged(() => ShowChages);
            }
        }

        /// <summary>
        /// Plain auto-property with no change notification; it is only read when RefreshCollection
        /// passes it to GetForJournal.
        /// </summary>
        public bool OnlyGrzChange { get; set; }

        /// <summary>
        /// These private auto-properties are the backing stores for the public flags below.
        /// </summary>
        private bool _registeredUniversal
        {
            get;
            set;
        }

        /// <summary>
        /// Checking this disables OperationInspectorate and unchecking it re-enables it; the value
        /// of the other flag is left as it is. An unchanged value does nothing, so no redundant
        /// notification is raised.
        /// </summary>
        public bool RegisteredUniversal
        {
            get { return _registeredUniversal; }
            set
            {
                if (value != _registeredUniversal)
                {
                    if (value)
                    {
                        OperationInspectorateEnabled = false;
                    }
                    else
                    {
                        OperationInspectorateEnabled = true;
                    }
                    _registeredUniversal = value;
                    OnPropertyChanged(() => RegisteredUniversal);
                }
            }
        }
        private bool _operationInspectorate
        {
            get;
            set;
        }
        /// <summary>
        /// Mirror of RegisteredUniversal: checking it sets RegisteredUniversalEnabled false and
        /// unchecking it sets it true.
        /// </summary>
        public bool OperationInspectorate
        {
            get { return _operationInspectorate; }
            set
            {
                if (value != _operationInspectorate)
                {
                    if (value)
                    {
                        RegisteredUniversalEnabled = false;
                    }
                    else
                    {
                        RegisteredUniversalEnabled = true;
                    }
                    _operationInspectorate = value;
                    OnPropertyChanged(() => OperationInspectorate);
                }
            }
        }

        private bool _registeredUniversalEnabled
        {
            get;
            set;
        }
        /// <summary>
        /// Notifies only on a real change, so the assignments from the other setters and
        /// SelectedInspectorate are silent when the state already matches.
        /// </summary>
        public bool RegisteredUniversalEnabled
        {
            get { return _registeredUniversalEnabled; }
            set
            {
                if (value != _registeredUniversalEnabled)
                {
                    _registeredUniversalEnabled = value;
                    OnPropertyChanged(() => RegisteredUniversalEnabled);
                }
            }
        }

        private bool _operationInspectorateEnabled
        {
            get;
            set;
        }
        public bool OperationInspectorateEnabled
        {
            get { return _operationInspectorateEnabled; }
            set
            {
                if (value != _operationInspectorateEnabled)
                {
                    _operationInspectorateEnabled = value;
                    OnPropertyChanged(() => OperationInspectorateEnabled);
                }
            }
        }

        /// <summary>
        /// Reads and writes the base Inspectorate; a null value or one with Code 0 counts as no
        /// inspectorate.
        /// </summary>
        public Inspectorate SelectedInspectorate
        {
            get { return Inspectorate; }
            set
            {
                if (Inspectorate != value)
                {
                    if (value == null || value.Code == 0)
                    {
                        // Order matters: clearing the flags first runs their setters, which
                        // re-enable the opposite checkbox, and the two Enabled assignments that
                        // follow then disable both. For example, with OperationInspectorate true,
                        // setting it false makes RegisteredUniversalEnabled true, and the next
                        // lines set it back to false.
                        OperationInspectorate = false;
                        RegisteredUniversal = false;
                        OperationInspectorateEnabled = false;
                        RegisteredUniversalEnabled = false;
                        Inspectorate = null;
                    }
                    else
                    {
                        // Each checkbox is enabled unless the other is checked. With
                        // RegisteredUniversal true and OperationInspectorate false,
                        // OperationInspectorateEnabled becomes false and
                        // RegisteredUniversalEnabled becomes true.
                        OperationInspectorateEnabled = !RegisteredUniversal;
                        RegisteredUniversalEnabled = !OperationInspectorate;
                        Inspectorate = value;
                    }
                    OnPropertyChanged(() => SelectedInspectorate);
                }
            }
        }
        /// <summary>
        /// PrintGroupCommand lives across calls, so its children are cleared before they are added
        /// again; otherwise each rebuild would duplicate the print entries.
        /// </summary>
        protected override void CreateToolBar()
        {
            Bars.Clear();
            var barStandart = new BarModel();
            Bars.Add(barStandart);
            //Команда карточка запрашивает функцию вывода карточки из базового класса
            barStandart.Commands.Add(ShowCommand);
            //Команда Персона запрашивает функцию вывода персоны из базового класса
            barStandart.Commands.Add(ShowPersonCommand);
            PrintGroupCommand.Commands.Clear();
            barStandart.Commands.Add(PrintGroupCommand);
            PrintGroupCommand.Commands.Add(PrintStandartCommand);
            PrintGroupCommand.Commands.Add(PrintWithIssueYearCommand);
        }
        /// <summary>
        /// Does nothing until _initialized is set. After that it replaces the rows with the
        /// GetForJournal result for the current inspectorate, both dates and all three flags, and
        /// passes item through to CollectionHelper.Refresh.
        /// </summary>
        protected override void RefreshCollection(CarView item)
        {
            if (_initialized)
            {
                CollectionHelper.Refresh(
                    DataCollection,
                    Client.GetForJournal(
                    Inspectorate,
                    StartDate,
                    EndDate,
                    ShowChages,
                    OnlyGrzChange,
                    RegisteredUniversal,
                    OperationInspectorate),
                    item);
            }
        }

        /// <summary>
        /// Both print entries build a new command on each read; they are read when CreateToolBar
        /// fills the print group.
        /// </summary>
        private MyParentCommand PrintStandartCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Parent, Print) { Caption = "Журнал регистрации" }; }
        }

        private MyParentCommand PrintWithIssueYearCommand
        {
            get { return new MyParentCommand(MyParentCommandType.Parent, PrintWithIssueYear) { Caption = "Журнал регистрации с годом выпуска" }; }
        }


        /// <summary>
        /// Opens the car card in edit mode, reloading the full record by the selected row's Id;
        /// with no selection it does nothing.
        /// </summary>
        protected override void Show()
        {
            if (SelectedItem != null)
            {
                new Registration.WinForms.CarInfoWinForm().Execute(ExecuteType.Edit, Client.GetById(SelectedItem.Id));
                return;
            }
            return;
        }

        /// <summary>
        /// Copies the rows that GetForPrint returns into a CarView list, in index order. ShowChages
        /// is passed so that the standard layout follows the same flag as the query.
        /// </summary>
        protected override void Print()
        {
            var list = new List<CarView>();
            var dataForPrint = DataCollection.GetForPrint();
            for (var i = 0; i < dataForPrint.Count; i++)
            {
                list.Add(dataForPrint.GetItemAt(i) as CarView);
            }
            RegistrationBlankExcelManager.PrintForRegisterCarJournal(list, ShowChages, ClientOptionManager.TemplatesType);
        }

        /// <summary>
        /// Same row copy as Print, but the report with issue year takes no ShowChages flag.
        /// </summary>
        private void PrintWithIssueYear()
        {
            var list = new List<CarView>();
            var dataForPrint = DataCollection.GetForPrint();
            for (var i = 0; i < dataForPrint.Count; i++)
            {
                list.Add(dataForPrint.GetItemAt(i) as CarView);
            }
            RegistrationBlankExcelManager.PrintForRegisterCarJournalWithIssueYear(list, ClientOptionManager.TemplatesType);
        }
    }
}
