/*
 * Shows the inspectorate's temporary car registrations between StartDate and EndDate, sorted by
 * registration plate, and under them the checkup operations of the selected registration. The
 * outer model passes the selected row's registration id and person id to a nested data view model,
 * which reloads its list whenever the registration id is set. The nested toolbar opens the checkup
 * or duplicate form for that registration. When that form finishes, it raises RefreshParent, which
 * reloads the outer list and keeps the same row selected. The outer list can also be printed as an
 * Excel register for the date range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Platform.Common.Delegates;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public class RegisterCarTempRegistrationOperationDataViewModel : AbstractRegisterDataViewModel<TempRegistrationView, TempRegistrationOperation, DAL.Registration.TempRegistrationViewDAO, ITempRegistrationOperationDataView>
    {
        public RegisterCarTempRegistrationOperationDataViewModel(DataFormExecuteType executeType, ITempRegistrationOperationDataView view)
            : base(executeType, view)
        {
            DataCollection.SortDescriptions.Add(new System.ComponentModel.SortDescription(GetPropertyName<string>(x => x.GRZNumber), System.ComponentModel.ListSortDirection.Ascending));

            // The nested model shares this view. Its RefreshParent event reloads this list around
            // the current selection, so the registration data changed by a checkup form shows up
            // here.
            CheckupTempRegistrationCarOperationDataModel = new CheckupTempRegistrationCarOperationDataViewModel(_view);
            CheckupTempRegistrationCarOperationDataModel.RefreshParent += new SimpleEventHandler(() =>
                {
                    RefreshCollection(SelectedItem);
                });
        }

        /// <summary>
        /// Identifies this register as the temporary-registration page to the base class.
        /// </summary>
        protected override PersonOperationPage OperationType
        {
            get
            {
                return PersonOperationPage.TemporaryRegistration;
            }
        }

        public CheckupTempRegistrationCarOperationDataViewModel CheckupTempRegistrationCarOperationDataModel { get; private set; }

        /// <summary>The registration window takes the owner of the row, as the person's list hands it.</summary>
        protected override object[] EditFormProperties
        {
            get { return new object[] { GetDAO<DAL.NSI.PersonViewDAO>().GetById(SelectedItem.Person_Id.Value), false, null }; }
        }

        /// <summary>
        /// Keeps the nested operations list in step with the selected registration. With no
        /// selection, the id is set to 0, which empties that list.
        /// </summary>
        private void DataCollection_CurrentChanged(object sender, EventArgs e)
        {
            if (SelectedItem != null && CheckupTempRegistrationCarOperationDataModel != null)
            {
                // Setting the registration id reloads the nested list right away. The person id is
                // only read later, when a checkup form is opened.
                CheckupTempRegistrationCarOperationDataModel.TempRegistrationId = SelectedItem.Id;
                CheckupTempRegistrationCarOperationDataModel.CurrentPersonId = SelectedItem.Person_Id.Value;
            }
            else if (CheckupTempRegistrationCarOperationDataModel != null)
            {
                CheckupTempRegistrationCarOperationDataModel.TempRegistrationId = 0;
            }
        }
        
        /// <summary>
        /// Does nothing until the base marks the model initialized. After a reload, it reselects
        /// the row with the same Id as item, or the first row when item is null.
        /// </summary>
        protected override void RefreshCollection(TempRegistrationView item)
        {
            if (_initialized)
            {
                // Unhooked during the reload so that the moves made while refreshing do not reload
                // the nested list each time.
                DataCollection.CurrentChanged -= new EventHandler(DataCollection_CurrentChanged);

                CollectionHelper.Refresh(DataCollection, Client.Get(Inspectorate, StartDate, EndDate), null);

                if (item != null)
                {
                    // The match is made by Id against the freshly loaded objects, because the old
                    // instance is no longer in the source.
                    DataCollection.MoveCurrentTo((from x in (List<TempRegistrationView>)DataCollection.SourceCollection where x.Id == item.Id select x).FirstOrDefault());
                }
                else if (DataCollection.Count > 0)
                {
                    DataCollection.MoveCurrentToPosition(0);
                }

                DataCollection.CurrentChanged += new EventHandler(DataCollection_CurrentChanged);

                // Called once by hand after rehooking, so the nested list matches the final
                // selection.
                DataCollection_CurrentChanged(DataCollection, null);
            }
        }

        #region Печать
        /// <summary>
        /// Prints the rows GetForPrint returns, in that order. Rows that are not
        /// TempRegistrationView are passed as null.
        /// </summary>
        protected override void Print()
        {
            List<TempRegistrationView> items = new List<TempRegistrationView>();
            var datas = DataCollection.GetForPrint();

            for (int i = 0; i < datas.Count; i++)
            {
                items.Add(datas.GetItemAt(i) as TempRegistrationView);
            }

            RegistrationBlankExcelManager.PrintForRegisterTempRegistration(
                items,
                StartDate, EndDate,
                Platform.DAL.Common.Current.Inspectorate.Name,
                Common.ClientOptionManager.TemplatesType);
        }
        #endregion

        /// <summary>
        /// Reloads the list and keeps the current selection.
        /// </summary>
        private void RefreshSelectedItem()
        {
            RefreshCollection(SelectedItem);
        }

        #region класс TempRegistrationCheckupCarOperation_DataViewModel
        /// <summary>
        /// Lists the checkup operations of one temporary registration, newest OperationDate first.
        /// The list is reloaded whenever TempRegistrationId is set.
        /// </summary>
        public class CheckupTempRegistrationCarOperationDataViewModel : AbstractDataViewModel<CheckupTempRegistrationCarOperation, DAL.Registration.CheckupTempRegistrationCarOperationDAO, ITempRegistrationOperationDataView>
        {
            private long _currentPersonId;
            private long _tempRegistrationId;

            /// <summary>
            /// A single group button whose children are rebuilt by CreateToolBar each time. The
            /// Caption is empty, so the button shows only its glyphs.
            /// </summary>
            private MyGroupCommand OperationGroupCommand;

            public CheckupTempRegistrationCarOperationDataViewModel(ITempRegistrationOperationDataView view)
                : base(view)
            {
                OperationGroupCommand = new MyGroupCommand
                {
                    Caption = "",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_gear_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_gear_16.png")
                };

                DataCollection.SortDescriptions.Add(new System.ComponentModel.SortDescription(GetPropertyName<DateTime?>(x => x.OperationDate), System.ComponentModel.ListSortDirection.Descending));
            }

            /// <summary>
            /// Stored only so it can be passed to the checkup forms. Setting it does not reload
            /// anything.
            /// </summary>
            public long CurrentPersonId
            {
                get { return _currentPersonId; }
                set { _currentPersonId = value; }
            }

            /// <summary>
            /// Write-only. Every assignment reloads the list, even when the value is unchanged.
            /// </summary>
            public long TempRegistrationId
            {
                set { _tempRegistrationId = value; RefreshCollection(); }
            }

            /// <summary>
            /// The toolbar is rebuilt only when the value really changes, because editing mode adds
            /// the operation, delete and edit buttons.
            /// </summary>
            public override bool IsEditing
            {
                get { return _isEditing; }
                set
                {
                    if (value != _isEditing)
                    {
                        _isEditing = value;
                        Bars.Clear();
                        CreateToolBar();
                        OnPropertyChanged(() => IsEditing);
                    }
                }
            }

            /// <summary>
            /// An id of 0 means no registration is selected. The rows are then removed one at a
            /// time, and nothing is loaded.
            /// </summary>
            protected override void RefreshCollection(CheckupTempRegistrationCarOperation item)
            {
                if (_tempRegistrationId == 0)
                {
                    while (DataCollection.Count > 0)
                        ((System.Windows.Data.ListCollectionView)DataCollection).RemoveAt(0);

                    return;
                }

                // Loads the operations of the current registration, and CollectionHelper.Refresh
                // is given item to keep as the current row.
                CollectionHelper.Refresh(DataCollection, GetDAO<DAL.Registration.CheckupTempRegistrationCarOperationDAO>().Get(_tempRegistrationId), item);
            }

            #region Команды
            private MyParentCommand CheckupTempRegistrationCarOperationCommand
            {
                // A new command is made on each read, with availability taken from
                // UserHasRights("IN").
                get { return new MyParentCommand(MyParentCommandType.IsReadOnly, CheckupTempRegistrationCarOperation, UserHasRights("IN")) { Caption = "Проведение ТО" }; }
            }

            private MyParentCommand CheckupTempRegistrationCarDuplicateOperationCommand
            {
                get { return new MyParentCommand(MyParentCommandType.IsReadOnly, CheckupTempRegistrationCarDuplicateOperation, UserHasRights("IN")) { Caption = "Выдача дубликата" }; }
            }

            /// <summary>
            /// Opens the checkup form with properties [operation type, person id, registration id].
            /// When no registration is selected, it does nothing.
            /// </summary>
            private void CheckupTempRegistrationCarOperation()
            {
                if (_tempRegistrationId != 0)
                {
                    ((IDataView<CheckupTempRegistrationCarOperation>)_view).EditForm.Execute(ExecuteType.None, null, new AfterExecuteAction<CheckupTempRegistrationCarOperation>(
                        (CheckupTempRegistrationCarOperation item) =>
                        {
                            // Raising RefreshParent makes the outer model reload its registrations
                            // around the selected row.
                            OnRefreshParent();
                        }), new object[] { PlatformOperationTypeConsts.CheckupOperation, CurrentPersonId, _tempRegistrationId });
                }
            }

            /// <summary>
            /// Same as the checkup command, but opens the form in duplicate-issue mode.
            /// </summary>
            private void CheckupTempRegistrationCarDuplicateOperation()
            {
                if (_tempRegistrationId != 0)
                {
                    ((IDataView<CheckupTempRegistrationCarOperation>)_view).EditForm.Execute(ExecuteType.None, null, new AfterExecuteAction<CheckupTempRegistrationCarOperation>(
                        (CheckupTempRegistrationCarOperation item) =>
                        {
                            OnRefreshParent();
                        }), new object[] { PlatformOperationTypeConsts.CheckupDuplicateOperation, CurrentPersonId, _tempRegistrationId });
                }
            }
            #endregion

            /// <summary>
            /// ShowCommand is always added. The operation group, delete and edit buttons are added
            /// only while editing, and the group is cleared first so its children are not added
            /// twice.
            /// </summary>
            protected override void CreateToolBar()
            {
                Bars.Clear();
                OperationGroupCommand.Commands.Clear();

                var bars = new Common.ViewModels.BarModel();
                Bars.Add(bars);

                if (IsEditing)
                {
                    bars.Commands.Add(OperationGroupCommand);

                    OperationGroupCommand.Commands.Add(CheckupTempRegistrationCarOperationCommand);
                    OperationGroupCommand.Commands.Add(CheckupTempRegistrationCarDuplicateOperationCommand);

                    bars.Commands.Add(DeleteCommand);
                    bars.Commands.Add(EditCommand);
                }
                bars.Commands.Add(ShowCommand);
            }
        }
        #endregion
    }
}
