/*
 * Lists mortgage operations for the register form, sorted by operation date and then by mortgagee
 * series and number, and lets the user open, edit and print them. Show opens the underlying
 * MortgageOperation through the row's Operation_Id. ChangeEmpoweredPerson swaps the
 * empowered-person data of the depositor and the mortgagee in its own unit of work and then
 * reloads the list. Print fills an Excel register template from the rows chosen for printing and
 * restores the Excel reference style afterwards. The toolbar offers the person, edit, show and
 * print commands.
 */
namespace IS.DaldeNia.UI.Registration.Forms {
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.Core.Data.Consts;
    using IS.DaldeNia.DAL.Attraction;
    using IS.DaldeNia.DAL.Common;
    using IS.DaldeNia.DAL.Registration;
    using IS.DaldeNia.Platform.Core.Data;
    using IS.DaldeNia.Platform.Core.Data.Enum;
    using IS.DaldeNia.Platform.DAL.Common;
    using IS.DaldeNia.UI.Common;
    using IS.DaldeNia.UI.Common.ViewModels;
    using IS.DaldeNia.UI.Common.ViewModels.Controls;
    using Microsoft.Office.Interop.Excel;
    public class RegisterMortgageOperationDataViewModel :
        AbstractRegisterDataViewModel<MortgageOperationView, MortgageOperation, MortgageOperationViewDAO, IDataView<MortgageOperation>> {
        #region Public (methods)

        public RegisterMortgageOperationDataViewModel(DataFormExecuteType executeType, IDataView<MortgageOperation> view)
            : base(executeType, view) {
            // The second sort key only orders rows that share the same operation date.
            this.DataCollection.SortDescriptions.Add(new SortDescription(base.GetPropertyName<DateTime?>(x => x.OperationDate), ListSortDirection.Ascending));
            this.DataCollection.SortDescriptions.Add(new SortDescription(base.GetPropertyName<string>(x => x.MortgageeSerieNumber), ListSortDirection.Ascending));
        }

        /// <summary>
        /// Обновить коллекцию.
        /// </summary>
        /// <param name="item"></param>
        protected override void RefreshCollectionById(DomainObject item) {
            // Any non-null item reloads the whole collection rather than a single row; a null item
            // does nothing.
            if (item != null) {
                this.RefreshCollection();
            }
        }

        #endregion
        #region Protected (methods)

        protected override void Show() {
            // List rows are views, so a new MortgageOperation carrying only the row's Operation_Id
            // is handed to the edit form in Open mode; this needs a selected row.
            this._view.EditForm.Execute(ExecuteType.Open, new MortgageOperation() { Id = this.SelectedItem.Operation_Id}, null, null);
        }

        public void ChangeEmpoweredPerson() {
            // Nothing happens without a selection, and only operations recorded by the current
            // inspectorate may be changed.
            if (this.SelectedItem != null) {
                if (this.SelectedItem.Inspectorate_Id == Current.Inspectorate_Id) {
                    using (UnitOfWork unitOfWork = new UnitOfWork(false)) {
                        var mortgageOperation = new MortgageOperationDAO(unitOfWork).GetById(this.SelectedItem.Operation_Id);
                        // The depositor's five empowered-person fields are kept in locals so that
                        // the two sides can be swapped in place; afterwards the depositor holds
                        // the mortgagee's values and the mortgagee holds the depositor's.
                        var DepositorEmpoweredIdentityDocumentIssued = mortgageOperation.DepositorEmpoweredIdentityDocumentIssued;
                        var DepositorEmpoweredIdentityDocumentIssueDate = mortgageOperation.DepositorEmpoweredIdentityDocumentIssueDate;
                        var DepositorEmpoweredIdentityDocumentNumber = mortgageOperation.DepositorEmpoweredIdentityDocumentNumber;
                        var DepositorEmpoweredIdentityDocumentType = mortgageOperation.DepositorEmpoweredIdentityDocumentType;
                        var DepositorEmpoweredName = mortgageOperation.DepositorEmpoweredName;

                        mortgageOperation.DepositorEmpoweredIdentityDocumentIssued = mortgageOperation.MortgageeEmpoweredIdentityDocumentIssued;
                        mortgageOperation.DepositorEmpoweredIdentityDocumentIssueDate = mortgageOperation.MortgageeEmpoweredIdentityDocumentIssueDate;
                        mortgageOperation.DepositorEmpoweredIdentityDocumentNumber = mortgageOperation.MortgageeEmpoweredIdentityDocumentNumber;
                        mortgageOperation.DepositorEmpoweredIdentityDocumentType = mortgageOperation.MortgageeEmpoweredIdentityDocumentType;
                        mortgageOperation.DepositorEmpoweredName = mortgageOperation.MortgageeEmpoweredName;

                        mortgageOperation.MortgageeEmpoweredIdentityDocumentIssued = DepositorEmpoweredIdentityDocumentIssued;
                        mortgageOperation.MortgageeEmpoweredIdentityDocumentIssueDate = DepositorEmpoweredIdentityDocumentIssueDate;
                        mortgageOperation.MortgageeEmpoweredIdentityDocumentNumber = DepositorEmpoweredIdentityDocumentNumber;
                        mortgageOperation.MortgageeEmpoweredIdentityDocumentType = DepositorEmpoweredIdentityDocumentType;
                        mortgageOperation.MortgageeEmpoweredName = DepositorEmpoweredName;
                        // Changes are saved before the unit of work is disposed, and the list is
                        // then reloaded so the swap shows.
                        unitOfWork.SaveChanges();
                    }
                    this.RefreshCollectionById(this.SelectedItem);
                } else {
                    this._view.ShowMessage("Разрешено менять только у залогов, проведенных в текущей инспекции.", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }
        /// <summary>
        /// Reports this page's operation kind to the base class as MortgageOperation.
        /// </summary>
        protected override PersonOperationPage OperationType {
            get { return PersonOperationPage.MortgageOperation; }
        }
        protected override void Print() {
            object xlApp;
            object xlBook;
            object xlSheetMain;
            object refStyleClone = null;
            xlApp = ExcelHelper.OpenWorkbook();
            if (xlApp != null)//Запоминать и возвращать после закрытия, для избежания конфликтов с другими приложениями
            {
                refStyleClone = ((Microsoft.Office.Interop.Excel.Application)xlApp).ReferenceStyle;
            }

            xlBook = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterMortgage, ref xlApp, true);
            // When TemplatesType is "2" a missing template ends printing here; otherwise the code
            // carries on with whatever GetXlc returned.
            if (ClientOptionManager.TemplatesType == "2" && xlBook == null) {
                return;
            }

            xlSheetMain = ExcelHelper.GetSheet(xlBook, 1);
            var rows = this.DataCollection.GetForPrint();
            // One array row per printed item and 22 columns, which matches the 22-column range
            // written to the sheet below.
            object[,] xlRowData = new object[rows.Count, 22];
            for (int i = 0; i < rows.Count; i++) {
                var row = rows.GetItemAt(i) as MortgageOperationView;
                // Column 0 is a running number starting at 1; dates are formatted as
                // day.month.year, and a null date formats as empty text.
                xlRowData[i, 0] = i + 1;
                xlRowData[i, 1] = string.Format("{0:dd.MM.yyyy}", row.OperationDate);
                // A multi-line cell holding the depositor's name, identity document and empowered
                // person, then that person's document type, number and issue date.
                xlRowData[i, 2] = row.Name + "\n" +
                                  row.IdentityDocument + "\n" +
                                  row.DepositorEmpoweredName + "\n" +
                                  row.DepositorEmpoweredIdentityDocumentType + " " + row.DepositorEmpoweredIdentityDocumentNumber + " " + string.Format("{0:dd.MM.yyyy}", row.DepositorEmpoweredIdentityDocumentIssueDate);
                xlRowData[i, 3] = row.Address;
                xlRowData[i, 4] = row.DepositorSerieNumber;

                // Columns 5, 6, 10 and 11 are written as empty strings in every row.
                xlRowData[i, 5] = "";
                xlRowData[i, 6] = "";

                // The same multi-line layout for the mortgagee, with the contract number in place
                // of the identity document.
                xlRowData[i, 7] = row.MortgageeName + "\n" +
                                  row.MortgageContractNumber + "\n" +
                                  row.MortgageeEmpoweredName + "\n" +
                                  row.MortgageeEmpoweredIdentityDocumentType + " " + row.MortgageeEmpoweredIdentityDocumentNumber + " " + string.Format("{0:dd.MM.yyyy}", row.MortgageeEmpoweredIdentityDocumentIssueDate);
                xlRowData[i, 8] = row.MortgageeAddress;
                xlRowData[i, 9] = row.MortgageeSerieNumber;
                xlRowData[i, 10] = "";
                xlRowData[i, 11] = "";
                xlRowData[i, 12] = row.CarName + " " + row.Mark;
                xlRowData[i, 13] = row.IssuedGrz;
                xlRowData[i, 14] = row.WorkNumberText;
                xlRowData[i, 15] = row.EngineNumberText;
                xlRowData[i, 16] = row.TransmissionNumberText;
                xlRowData[i, 17] = row.MainAxleNumberText;
                xlRowData[i, 18] = row.IssuedSvr;
                xlRowData[i, 19] = row.CurrentPsm;
                xlRowData[i, 20] = string.Format("{0:dd.MM.yyyy}", row.AgreementEndDate);
                xlRowData[i, 21] = row.Note;
            }

            // Row 1 gets the period built from the StartDate and EndDate properties, and row 2
            // gets the current inspectorate's name.
            ExcelHelper.SetCell(xlSheetMain, 1, 1, string.Format("Реестр выдачи залога c {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", StartDate, EndDate));
            ExcelHelper.SetCell(xlSheetMain, 2, 1, string.Format("{0}", Current.Inspectorate.Name));

            // Data starts at sheet row 6, so n rows fill rows 6 to n + 5; for example, 3 rows fill
            // rows 6 to 8. With no rows the write is skipped, but the table is still formatted
            // with an end row of 5.
            if (xlRowData.Length > 0) {
                ExcelHelper.SetCellValues(xlSheetMain, 6, 1, rows.Count + 5, 22, xlRowData);
            }
            ExcelHelper.MakeTableAtRange(xlSheetMain, 6, 1, rows.Count + 5, 22, false, true);

            // Restores the reference style remembered at the start, then releases the Excel
            // objects.
            if (refStyleClone != null) {
                ((Microsoft.Office.Interop.Excel.Application)xlApp).ReferenceStyle = (XlReferenceStyle)refStyleClone;
            }

            ExcelHelper.ReleaseExcel(xlApp, xlBook, null, null);
        }
        protected override void CreateToolBar() {
            // The bars are rebuilt from scratch, with one bar holding four commands in this order.
            this.Bars.Clear();
            this.Bars.Clear();
            BarModel barMain = new BarModel();
            barMain.Commands.Add(this.ShowPersonCommand);
            barMain.Commands.Add(this.EditCommand);
            barMain.Commands.Add(this.ShowCommand);
            barMain.Commands.Add(this.PrintCommand);
            this.Bars.Add(barMain);
        }
        #endregion
    }
}
