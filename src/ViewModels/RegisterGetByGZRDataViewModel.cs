/*
 * Register of CarView rows sorted by IssuedGrz and refreshed from Client.GetByGRZ for the current
 * inspectorate. Its toolbar adds a command that opens GetByGRZEditForm for the selected car, then
 * refreshes the list around that row. EditFormProperties passes the selected row's Person_Id to
 * the edit form.
 */
using System;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.Core.Data.Consts;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public class RegisterGetByGZRDataViewModel : AbstractRegisterDataViewModel<CarView, CarView, CarViewDAO, IGetByGRZRegistered>
    {
        #region Ctor
        public RegisterGetByGZRDataViewModel(IGetByGRZRegistered view)
            : base(view)
        {
            DataCollection.SortDescriptions.Add(
                new System.ComponentModel.SortDescription(GetPropertyName<CarView, string>(x => x.IssuedGrz), System.ComponentModel.ListSortDirection.Ascending));
        }
        #endregion

        #region Overrides

        protected override PersonOperationPage OperationType
        {
            get { return PersonOperationPage.Car; }
        }

        protected override object[] EditFormProperties
        {
            get
            {
                // Only the selected row's Person_Id is passed, so SelectedItem must be set
                // whenever this property is read.
                return new Object[] { SelectedItem.Person_Id };
            }
        }

        protected override void CreateToolBar()
        {
            Bars.Clear();
            var tb = new BarModel();
            Bars.Add(tb);
            tb.Commands.Add(ShowPersonCommand);
            tb.Commands.Add(ShowCommand);
            tb.Commands.Add(PrintCommand);
            // This is the fourth command, added after the three shared with the car operation
            // register.
            tb.Commands.Add(IsGetByGRZCommand);
        }

        protected override void RefreshCollection(CarView item)
        {
            // Until _initialized is set, no query runs and the collection is left unchanged.
            if (_initialized)
            {
                CollectionHelper.Refresh(DataCollection, Client.GetByGRZ(Inspectorate), item);
            }
        }

        private MyCommand IsGetByGRZCommand
        {
            get
            {
                // Each read of this property builds a new MyCommand; both glyphs use the same
                // 32-pixel icon.
                return new MyCommand(IsGetByGRZ, UserHasRights("UP"))
                {
                    Caption = "Изъять ГРЗ/Вернуть ГРЗ",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/forbidden_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/forbidden_32.png")
                };
            }
        }

        private void IsGetByGRZ()
        {
            // Without a selection only a message is shown and no form opens.
            if (SelectedItem != null)
            {
                _view.GetByGRZEditForm.Execute(
                    IS.DaldeNia.Platform.Core.Data.Enum.ExecuteType.Edit,
                    new Car { Id = SelectedItem.Car_Id.Value });
                // The refresh runs right after Execute returns, passing the selected row to
                // CollectionHelper.Refresh together with the fresh GetByGRZ data.
                RefreshCollection(SelectedItem);
            }
            else
            {
                _view.ShowMessage("Машина не выбрана.");
            }
        }

        protected override void Print()
        {
            // The whole DataCollection is passed as it is, together with the period and the
            // template type, rather than being copied into a list first.
            CarReportManager.PrintRegisterGetByGRZ(StartDate, EndDate, ClientOptionManager.TemplatesType, DataCollection);
        }
        #endregion
    }
}
