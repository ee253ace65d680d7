/*
 * Edits a CarType and, through the nested CarTaxRateDataViewModel, the tax rates that belong to
 * it. The nested model loads the rates by the car type's Id and offers add, edit and delete
 * commands only when not read-only. After each change it reloads the list and reruns
 * ValidateTaxRateData. That check requires the power ranges to start at 0, to follow each other
 * without gaps, and each rate to be strictly higher than the previous one. The result is published
 * through Message, Color and TaxRateDataState, whose setter raises the TaxRateData event.
 */
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using System.Windows;
using System.Windows.Media;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using System;
using System.Linq.Expressions;
using IS.DaldeNia.Platform.Core.Data.Consts;
using System.Text;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// A CarType-specific view model.
    /// </summary>
    internal class CarTypeEditViewModel : AbstractEditViewModel<CarType, CarTypeDAO, ICarTaxView>
    {
        /// <summary>
        /// View model для налоговых ставок
        /// </summary>
        public CarTaxRateDataViewModel ChildCarTaxRateDataViewModel { get; private set; }
        
        public CarTypeEditViewModel(ExecuteType executeType, CarType item, ICarTaxView view)
            : base(executeType, item, view)
        {
            // Built after the base constructor so that Model is already set. The child therefore
            // works on the same CarType instance being edited.
            ChildCarTaxRateDataViewModel = new CarTaxRateDataViewModel(executeType, view, Model);
        }

        public class CarTaxRateDataViewModel : AbstractDataViewModel<CarTaxRate, CarTaxRateDAO, ICarTaxView>
        {
            private CarType _carType;

            /// <summary>
            /// Uses the base constructor that takes only the view. IsEditing is set before
            /// CreateToolBar because the toolbar reads it to decide whether to add the commands.
            /// </summary>
            public CarTaxRateDataViewModel(ExecuteType executeType, ICarTaxView view, CarType carType) : base(view)
            {
                IsEditing = executeType != ExecuteType.ReadOnly;
                _carType = carType;
                
                CreateToolBar();
                
                // Loading comes before validation, so the initial Message, Color and state reflect
                // the stored rates.
                RefreshCollectionByCarType(carType);

                ValidateTaxRateData();
            }

            protected void RefreshCollectionByCarType(CarType item)
            {
                // ValidateTaxRateData compares neighbouring items in this order, so the order
                // returned here decides which ranges count as adjacent.
                DataCollection.Refresh(Client.GetByCarType(item.Id)); 
            }

            #region Bars

            protected override void CreateToolBar()
            {
                // Clearing first means a repeated call replaces the bar instead of adding a second
                // one.
                Bars.Clear();
                BarModel editBarTaxRate = new BarModel();
                Bars.Add(editBarTaxRate);

                if (IsEditing)
                {
                    editBarTaxRate.Commands.Add(AddTaxRateMyCommand);
                    editBarTaxRate.Commands.Add(EditTaxRateMyCommand);
                    editBarTaxRate.Commands.Add(DeleteTaxRateMyCommand);
                }
            }

            #endregion

            #region Налоговые ставки

            /// <summary>
            /// Each read builds a new command through the base factory.
            /// </summary>
            private MyCommand AddTaxRateMyCommand { get { return CreateAddCommand(AddTaxRate); } }
            private MyCommand EditTaxRateMyCommand { get { return CreateEditCommand(EditTaxRate); } }
            private MyCommand DeleteTaxRateMyCommand { get { return CreateDeleteCommand(DeleteTaxRate); } }

            /// <summary>
            /// Налоговые ставки
            /// </summary>
            public void AddTaxRate()
            {
                // The form starts from a null item and receives the car type as its last argument.
                _view.CarTaxRateEditForm.Execute(ExecuteType.Create, null,
                            item =>
                            {
                                // Reloads by car type rather than through the base refresh, so
                                // only this type's rates are shown, then revalidates.
                                RefreshCollectionByCarType(_carType);
                                ValidateTaxRateData();
                                                    },
                            _carType);

            }

            /// <summary>
            /// Налоговые ставки
            /// </summary>
            public void EditTaxRate()
            {
                // With no selection nothing opens.
                if (SelectedItem != null)
                {
                    _view.CarTaxRateEditForm.Execute(ExecuteType.Update, SelectedItem,
                            item =>
                            {
                                RefreshCollectionByCarType(_carType);
                                ValidateTaxRateData();
                                                    });
                }
            }

            /// <summary>
            /// Налоговые ставки
            /// </summary>
            public void DeleteTaxRate()
            {
                // A failed delete only shows its message. The refresh and validation below run
                // either way, so the list shows the stored state.
                try
                {
                    if (SelectedItem != null)
                        Client.DeleteAndCommit(SelectedItem);
                }
                catch (Exception ex)
                {
                    _view.ShowMessage(ex.Message, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }


                RefreshCollectionByCarType(_carType);
                ValidateTaxRateData();
            }

            /// <summary>
            /// Assigning the field directly raises no change notification. Only the Color setter
            /// does.
            /// </summary>
            public System.Drawing.Color _color;
            public System.Drawing.Color Color { get { return _color; } private set { _color = value; OnPropertyChanged("Color"); } }

            /// <summary>
            /// True means the last validation found errors. The setter raises TaxRateData on every
            /// assignment, even when the value is unchanged.
            /// </summary>
            private bool _taxRateDataState;
            public event Action TaxRateData;

            public bool TaxRateDataState { get { return _taxRateDataState; } private set { _taxRateDataState = value; if (TaxRateData != null) TaxRateData(); } }

            /// <summary>
            /// Holds the multi-line error text, or an empty string when there is nothing to report.
            /// </summary>
            private string _message;
            public string Message { get { return _message; } private set { _message = value; OnPropertyChanged("Message"); } }

            /// <summary>
            /// Определеяется есть ли у Данного ТС ошибки (пропуски и.т.д.)
            /// </summary>
            public void ValidateTaxRateData()
            {

                // An empty list is not an error: the message is cleared, the state is false and
                // the colour is black.
                if (DataCollection.Count == 0)
                {
                    Message = "";
                    TaxRateDataState = false;
                    Color = System.Drawing.Color.Black;
                    return;
                }


                // Copies the items in view order so they can be indexed by position.
                List<CarTaxRate> rates = new List<CarTaxRate>();
                for (int i = 0; i < DataCollection.Count; i++)
                {
                    rates.Add((CarTaxRate)DataCollection.GetItemAt(i));
                }
                // The header line is used only if at least one error follows.
                var sb = new StringBuilder().
                    AppendLine("  Внимание, при задании значений возникли ошибки:");
                
                // Numbers each error line: the first gets "1.", the next "2.".
                int errorCount = 0;

                // rates[0] exists because the empty case returned above.
                if (rates[0].Low != 0)
                {
                    errorCount++;
                    sb.AppendLine(string.Format("{0}.Первый из диапазонов мощностей должен начинаться с 0",errorCount));

                }
                // The body acts only for i > 0 and compares each range with the one before it.
                for (int i = 0; i < rates.Count; i++)
                {
                   
                        
                        if (i > 0)
                        {
                           // Adjacent ranges must touch: the next Low must equal the previous
                           // High. For example, 0–100 then 100–150 passes, while 0–100 then
                           // 110–150 is a gap. The printed numbers i and i+1 are 1-based:
                           // comparing rates[1] with rates[0] reports ranges 1 and 2.
                           if(rates[i].Low != rates[i-1].High)
                            {
                                errorCount++;

                                // A null High on the previous range means no upper limit, so any
                                // range after it gets this message instead of the gap one.
                                if (rates[i - 1].High == null)
                                    sb.AppendLine(string.Format("{0}.Максимальное значение диапазона {1} не указано, что расценивается как отсутвие ограниечния,\nследовательно за ним не может быть диапазона", errorCount, i));
                                else sb.AppendLine(string.Format("{0}.Разрыв между минимальным и максимальным значениями диапазонов {1} и {2}", errorCount, i, i + 1));
                            }

                            // Rates must rise strictly. For example, 2.5 then 2.5 gives the
                            // "equal" message, while 3.0 then 2.5 gives the other one.
                            if (rates[i].TaxRate <= rates[i - 1].TaxRate)
                            {
                                errorCount++;
                                if(rates[i].TaxRate == rates[i - 1].TaxRate)
                                sb.AppendLine(string.Format("{0}.Значения налоговых ставок в диапазонах {1} и {2} равны", errorCount, i, i + 1));
                                else sb.AppendLine(string.Format("{0}.Значение налоговой ставки диапазона {1} не должно быть больше налоговой ставки диапазона {2}", errorCount, i, i + 1));
                            }
 }

                    }

                    // Any error stores the full text, sets the state true and the colour red, then
                    // returns before the reset below.
                    if(errorCount >0)
                    {
                Message = sb.ToString();
                        TaxRateDataState = true;
                
                        Color = System.Drawing.Color.Red;
                    return;
                    }

                
                // With no errors the outputs are cleared exactly as in the empty case.
                Message = "";
                TaxRateDataState = false;
                Color = System.Drawing.Color.Black;
            }
            #endregion

            /// <summary>
            /// Empty override, so the Show action does nothing for tax rates.
            /// </summary>
            protected override void Show()
            {
            }
        }
    }
}
