/*
 * Certification register: lists CertificationView rows for an optional inspectorate and date
 * range, and lets the user open, delete and print them. The constructor loads the inspectorate
 * list and preselects the current user's inspectorate before it sets _initialized, so any refresh
 * triggered during construction is skipped. Changing Inspectorate reloads the grid, while the
 * dates take effect on FindByDate, after a delete or at print time. Deletion is limited to records
 * of the current inspectorate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.Core.Data;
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
    public class RegisterCertificationViewModel : AbstractDataViewModel<CertificationView, CertificationViewDAO, IDataView<CertificationView>>
    {
        /// <summary>
        /// Gate for RefreshCollection; it stays false until the constructor finishes.
        /// </summary>
        private bool _initialized;
        #region Свойства элементов управления

        private Inspectorate _inspectorate;

        public RegisterCertificationViewModel(IDataView<CertificationView> view)
            : base(view)
        {
            // The inspectorate choices come from InspectorateDAO.GetAllWithoutZeroInspectorate.
            InspectorateList = GetDAO<InspectorateDAO>().GetAllWithoutZeroInspectorate();
            if (Current.Inspectorate != null)
            {

                // Picks the list entry whose Id equals Current.Inspectorate_Id. SingleOrDefault
                // leaves null when none matches and throws if several match. The setter's refresh
                // is skipped here because _initialized is still false.
                Inspectorate =
                    InspectorateList.Where(x => x.Id == Current.Inspectorate_Id).SingleOrDefault();
            }

            _initialized = true;
        }

        #endregion

        #region Комманды

        /// <summary>
        /// The toolbar is rebuilt from scratch with the add, edit, delete, refresh, show and print
        /// commands.
        /// </summary>
        protected override void CreateToolBar()
        {
            Bars.Clear();
            var barStandart = new BarModel();
            Bars.Add(barStandart);

            barStandart.Commands.Add(AddCommand);
            barStandart.Commands.Add(EditCommand);
            barStandart.Commands.Add(DeleteCommand);
            barStandart.Commands.Add(RefreshCommand);
            barStandart.Commands.Add(ShowCommand);
            barStandart.Commands.Add(PrintCommand);
        }

        public virtual ICommand AllInspectorateCommand
        {
            get { return new RelayCommand(AllInspectorate); }
        }

        /// <summary>
        /// Clearing Inspectorate refreshes only when a value was set; the explicit
        /// RefreshCollection call reloads the grid even when it was already null.
        /// </summary>
        private void AllInspectorate()
        {
            Inspectorate = null;
            RefreshCollection(null);
        }



        public Inspectorate Inspectorate
        {
            get { return _inspectorate; }
            // An inspectorate with Code 0 is stored as null, so choosing it means no inspectorate
            // filter. The refresh and notification run only when the new value differs from the
            // stored one.
            set
            {
                if (_inspectorate != value)
                {
                    if (value != null && value.Code == 0)
                    {
                        _inspectorate = null;
                    }
                    else
                    {
                        _inspectorate = value;
                    }
                    RefreshCollection();
                    OnPropertyChanged(() => Inspectorate);
                }
            }
        }
        public List<Inspectorate> InspectorateList { get; set; }

        /// <summary>
        /// The date bounds are plain properties with no notification; they reach the grid only
        /// through FindByDate, a delete or a later refresh.
        /// </summary>
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Ignores item and reloads the grid by inspectorate and date bounds, either of which may
        /// be null.
        /// </summary>
        protected override void RefreshCollection(CertificationView item)
        {
            if (_initialized)
            {
                CollectionHelper.Refresh(DataCollection, Client.GetRegisterCertificationByDate(Inspectorate, StartDate, EndDate));
            }
        }

        /// <summary>
        /// Opens the view's edit form in edit mode on the selected row.
        /// </summary>
        protected override void Show()
        {
            _view.EditForm.Execute(ExecuteType.Edit, SelectedItem);
        }

        /// <summary>
        /// Deletes the selected certification only when it belongs to Current.Inspectorate_Id. For
        /// a record of another inspectorate a warning is shown, worded differently when
        /// Current.IsMain is false. The row is a CertificationView, so the entity is reloaded by Id
        /// through CertificationDAO before DeleteAndCommit. Any exception is shown as a warning.
        /// </summary>
        protected override void AskAndDeleteWithCheck()
        {
            try
            {
                if (SelectedItem == null)
                {
                    return;
                }

                if (SelectedItem.Inspectorate_Id != Current.Inspectorate_Id)
                {
                    if (!Current.IsMain)
                    {
                        _view.ShowMessage("Редактирование, удаление записей и открытие операций других инспекций запрещено.", MessageBoxButton.OK, MessageBoxImage.Warning);

                    }
                    else
                    {
                        _view.ShowMessage("Редактирование и удаление записей других инспекций запрещено.", MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                    return;
                }
                var item = GetDAO<CertificationDAO>().GetById(SelectedItem.Id);
                GetDAO<CertificationDAO>().DeleteAndCommit(item);
                // When a date bound is set, the list is queried by date directly; otherwise the
                // base refresh runs.
                if (StartDate.HasValue || EndDate.HasValue)
                {
                    CollectionHelper.Refresh(DataCollection, Client.GetRegisterCertificationByDate(Inspectorate, StartDate, EndDate));
                }
                else
                {
                    RefreshCollection();
                }
            }
            catch (Exception exp)
            {
                _view.ShowMessage(exp.Message, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
        }

        /// <summary>
        /// A new print command is built on each read.
        /// </summary>
        private MyCommand PrintCommand
        {
            get
            {
                return new MyCommand(Print, true)
                {
                    Caption = "Печать",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png")
                };
            }
        }
        /// <summary>
        /// When a date bound is set, the report rows come from the dated query; otherwise they come
        /// from GetRegisterCertification for the inspectorate alone. The dates are passed to the
        /// report in both cases.
        /// </summary>
        private void Print()
        {
            List<CertificationView> buf;
            if (StartDate.HasValue || EndDate.HasValue)
            {
                buf = Client.GetRegisterCertificationByDate(Inspectorate, StartDate, EndDate);
            }
            else
            {
                buf = Client.GetRegisterCertification(Inspectorate);
            }
            Reports.CertificationPrintHelper.PrintReport(StartDate, EndDate, buf, ClientOptionManager.TemplatesType);
        }
        #endregion

        /// <summary>
        /// Applies the current date bounds to the grid and falls back to RefreshCollection when
        /// both are empty.
        /// </summary>
        public void FindByDate()
        {
            if (StartDate.HasValue || EndDate.HasValue)
            {
                CollectionHelper.Refresh(DataCollection, Client.GetRegisterCertificationByDate(Inspectorate, StartDate, EndDate));
            }
            else
            {
                RefreshCollection();
            }
        }
    }
}
