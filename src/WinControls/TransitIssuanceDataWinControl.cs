/*
 * Shows transit-issuance operations in a grid of TransitIssuanceView rows. A view model, set once
 * through a write-only property, is handed to both the grid and its bar manager.
 */
using IS.DaldeNia.UI.Registration.Forms;
using DevExpress.XtraGrid.Columns;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Registration.WinForms;


namespace IS.DaldeNia.UI.Registration.WinControls
{
    public class FakeTransitDataWinControl : AbstractDataWinControl<TransitIssuanceView>
    {
    }
   
    public partial class TransitIssuanceDataWinControl : FakeTransitDataWinControl, IOperationDataView<TransitIssuance>
    {
        /// <summary>
        /// Written only by the ViewModel setter, which ignores every assignment after the first.
        /// </summary>
        private TransitIssuanceDataViewModel _viewModel;

        public TransitIssuanceDataWinControl()
        {
            InitializeComponent();
        }

        protected override string Text
        {
            get { return "Операции Выдача знаков Транзит"; }
        }

       public TransitIssuanceDataViewModel ViewModel
       {
           set
           {
               // Null is ignored, and a second non-null value is dropped, so the grid and bar
               // manager stay bound to the first view model.
               if (value != null && _viewModel == null)
               {
                   _viewModel = value;
                   this.gcData.ViewModel = value;
                   this.bmData.ViewModel = value;
               }
           }
       }

        /// <summary>
        /// Each read builds a new edit form, so callers do not share one instance.
        /// </summary>
        IExecutableForm<TransitIssuance> IDataView<TransitIssuance>.EditForm { get { return new TransitIssuanceEditWinForm(); } }
    }
}
