/*
 * Tests the dictionary list and edit view models. A generic Job adds, renames and deletes a row
 * through a list view model whose TestView builds the dictionary's own edit view model, and it
 * checks every step with a freshly opened list; the theory runs one Job per dictionary. Car types
 * and their tax-rate ranges get their own tests, with TaxView serving as the tax-rate edit form,
 * and a leasing company is checked for its required address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Controls;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels.Checkup;
using IS.DaldeNia.UI.Registration.Views;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    [Collection("Database")]
    public class DictionaryTests
    {
        /// <summary>
        /// One dictionary's job as its list window runs it: add a row, rename it, delete it (or
        /// deactivate it, where the list view model does that), each change read back from the
        /// database by a new list.
        /// </summary>
        public class Job<T> where T : DomainObject
        {
            /// <summary>
            /// Builds the list view model on the given view. Run also calls it with a new TestView
            /// to reread the database after each change.
            /// </summary>
            public Func<TestView<T>, object> OpenList;
            /// <summary>
            /// Builds the edit view model that the test view opens for the list's add and edit
            /// commands.
            /// </summary>
            public Func<ExecuteType, T, IAbstractEditViewModel<T>> OpenEdit;
            /// <summary>
            /// Sets the fields this dictionary needs besides Name, for instance an address or a
            /// result id. By default it sets nothing.
            /// </summary>
            public Action<T> Fill = x => { };
            /// <summary>
            /// True where delete keeps the row with IsActive false, false where the row must be
            /// gone.
            /// </summary>
            public bool Deactivates;

            /// <summary>
            /// Uses reflection because T is only known to be a DomainObject. It throws if the row
            /// has no Name property.
            /// </summary>
            private static void SetName(object row, string name) => row.GetType().GetProperty("Name").SetValue(row, name);
            private static string GetName(object row) => (string)row.GetType().GetProperty("Name").GetValue(row);

            /// <summary>
            /// Throws if the list view model does not implement IAbstractDataViewModel.
            /// </summary>
            private static IEnumerable<T> Rows(object list) => ((IAbstractDataViewModel)list).DataCollection.Cast<T>();

            /// <summary>
            /// Theory cases show this text, so each case is named after its dictionary type.
            /// </summary>
            public override string ToString() => typeof(T).Name;

            public void Run()
            {
                // Questions such as the delete confirmation get Yes, so the delete goes on.
                var view = new TestView<T>((type, item, properties) => OpenEdit(type, item)) { Answer = MessageBoxResult.Yes };
                // Held as dynamic because the list view models share no shown type that exposes
                // AddCommand, EditCommand, DeleteCommand and SelectedItem.
                dynamic list = OpenList(view);
                object listObject = list;
                var before = Rows(listObject).Count();

                view.Fill = m => { SetName(m, "Новая запись"); Fill(m); };
                list.AddCommand.Execute(null);
                // After an add, the list selects the new row. That selection is what the later
                // edit and delete commands act on.
                T added = list.SelectedItem;
                Assert.Equal("Новая запись", GetName(added));
                // A new list reads from the database, so the count grows by one only if the row
                // was stored.
                Assert.Equal(before + 1, Rows(OpenList(new TestView<T>())).Count());

                view.Fill = m => SetName(m, "Изменённая запись");
                list.EditCommand.Execute(null);
                Assert.Equal("Изменённая запись", GetName(Rows(OpenList(new TestView<T>())).Single(x => x.Id == added.Id)));

                list.DeleteCommand.Execute(null);
                Assert.DoesNotContain(Rows(OpenList(new TestView<T>())), x => x.Id == added.Id);
                using (var context = new UnitOfWork())
                {
                    var stored = context.Set<T>().Find(added.Id);
                    // Find returns the row only where deleting deactivates. In that case the row
                    // must stay with IsActive false.
                    Assert.Equal(Deactivates, stored != null);
                    if (Deactivates)
                        Assert.False((bool)typeof(T).GetProperty("IsActive").GetValue(stored));
                }
            }
        }

        /// <summary>
        /// One Job per dictionary. CheckupResultForNote gets result id 1, and LeasingCompany gets
        /// an address, which the last test shows is required.
        /// </summary>
        public static IEnumerable<object[]> Dictionaries()
        {
            yield return new object[] { new Job<EquipmentType> { OpenList = v => new EquipmentTypeDataViewModel(DataFormExecuteType.Edit, v), OpenEdit = (t, i) => new EquipmentTypeEditViewModel(t, i, new TestView<EquipmentType>()) } };
            yield return new object[] { new Job<CheckupResultForNote> { OpenList = v => new CheckupResultForNoteDataViewModel(DataFormExecuteType.Edit, v), OpenEdit = (t, i) => new CheckupResultForNoteEditViewModel(t, i, new TestView<CheckupResultForNote>()), Fill = x => x.CheckupResult_Id = 1 } };
            yield return new object[] { new Job<CarChangeReason> { OpenList = v => new CarChangeReasonDataViewModel(DataFormExecuteType.Edit, v), OpenEdit = (t, i) => new CarChangeReasonEditViewModel(t, i, new TestView<CarChangeReason>()) } };
            yield return new object[] { new Job<DeregistrationReason> { OpenList = v => new DeregistrationReasonDataViewModel(DataFormExecuteType.Edit, v), OpenEdit = (t, i) => new DeregistrationReasonEditViewModel(t, i, new TestView<DeregistrationReason>()) } };
            yield return new object[] { new Job<OwnershipDocumentType> { OpenList = v => new OwnershipDocumentTypeDataViewModel(DataFormExecuteType.Edit, v), OpenEdit = (t, i) => new OwnershipDocumentTypeEditViewModel(t, i, new TestView<OwnershipDocumentType>()) } };
            yield return new object[] { new Job<AggregateDocumentType> { OpenList = v => new AggregateDocumentTypeDataViewModel(DataFormExecuteType.Edit, v), OpenEdit = (t, i) => new AggregateDocumentTypeEditViewModel(t, i, new TestView<AggregateDocumentType>()) } };
            yield return new object[] { new Job<CarSpecialNote> { OpenList = v => new CarSpecialNoteDataViewModel(DataFormExecuteType.Edit, v), OpenEdit = (t, i) => new CarSpecialNoteEditViewModel(t, i, new TestView<CarSpecialNote>()) } };
            yield return new object[] { new Job<LeasingCompany> { OpenList = v => new LeasingCompanyDataViewModel(DataFormExecuteType.Edit, v), OpenEdit = (t, i) => new LeasingCompanyEditViewModel(t, i, new TestView<LeasingCompany>()), Fill = x => x.Address = "г. Белгород", Deactivates = true } };
            yield return new object[] { new Job<MortgageCompany> { OpenList = v => new MortgageCompanyDataViewModel(DataFormExecuteType.Edit, v), OpenEdit = (t, i) => new MortgageCompanyEditViewModel(t, i, new TestView<MortgageCompany>()), Deactivates = true } };
            yield return new object[] { new Job<TempRegistrationOwner> { OpenList = v => new TempRegistrationOwnerDataViewModel(DataFormExecuteType.Edit, v), OpenEdit = (t, i) => new TempRegistrationOwnerEditViewModel(t, i, new TestView<TempRegistrationOwner>()), Deactivates = true } };
        }

        /// <summary>
        /// Discovery does not enumerate the data, so the jobs, which hold delegates, are built only
        /// when the test runs. The parameter is dynamic because every row holds a Job of a
        /// different T.
        /// </summary>
        [Theory]
        [MemberData(nameof(Dictionaries), DisableDiscoveryEnumeration = true)]
        public void Dictionary_AddsEditsAndDeletesARow(dynamic job)
        {
            job.Run();
        }

        /// <summary>
        /// The tax-rate edit form that ICarTaxView hands out is this view itself. Adding or editing
        /// a rate therefore runs through the TestView factory, which builds CarTaxRateEditViewModel
        /// with the properties it is given.
        /// </summary>
        private class TaxView : TestView<CarTaxRate>, ICarTaxView
        {
            public TaxView()
                : base((type, item, properties) => new CarTaxRateEditViewModel(type, item, new TestView<CarTaxRate>(), properties))
            {
            }

            public IExecutableForm<CarTaxRate> CarTaxRateEditForm => this;
        }

        [Fact]
        public void CarTypes_AreListedByNameAndEditedWithTheirTaxRates()
        {
            var view = new TestView<CarType>((type, item, properties) => new CarTypeEditViewModel(type, item, new TaxView()));
            var list = new CarTypeDataViewModel(DataFormExecuteType.Edit, view);
            var names = list.DataCollection.Cast<CarTypeView>().Select(x => x.Name).ToList();
            // The list must already come sorted by name.
            Assert.Equal(names.OrderBy(x => x), names);

            // Assumes car type 2 exists in the database.
            list.SelectedItem = list.DataCollection.Cast<CarTypeView>().Single(x => x.Id == 2);
            // A plain TaxView here only gives the current number of rates, the baseline for the
            // add below.
            var rates = new CarTypeEditViewModel(ExecuteType.Update, new CarType { Id = list.SelectedItem.Id }, new TaxView()).ChildCarTaxRateDataViewModel;
            var taxView = new TaxView { Fill = x => { x.Low = 10000; x.High = null; x.TaxRate = 100; } };
            var editWithView = new CarTypeEditViewModel(ExecuteType.Update, new CarType { Id = list.SelectedItem.Id }, taxView).ChildCarTaxRateDataViewModel;
            // The added rate starts at 10000, has no upper bound and a rate of 100. The list must
            // grow by one and report no message.
            editWithView.AddTaxRate();
            Assert.Equal(rates.DataCollection.Count + 1, editWithView.DataCollection.Count);
            Assert.Equal("", editWithView.Message);

            // The new name "Аа тип" must sort first in a freshly opened list, and the same row, id
            // 2, must carry it.
            view.Fill = x => x.Name = "Аа тип";
            list.EditCommand.Execute(null);
            Assert.Equal("Аа тип", new CarTypeDataViewModel(DataFormExecuteType.Edit, view).DataCollection.Cast<CarTypeView>().First().Name);
            Assert.Equal("Аа тип", new CarTypeDataViewModel(DataFormExecuteType.Edit, view).DataCollection.Cast<CarTypeView>().Single(x => x.Id == 2).Name);
        }

        [Fact]
        public void TaxRate_Edited_IsShownInTheGridAndItsCheck()
        {
            long carTypeId;
            using (var context = new UnitOfWork())
            {
                var carType = new CarType { Name = "Правка ставок" };
                context.Set<CarType>().Add(carType);
                context.SaveChanges();
                carTypeId = carType.Id;
                context.Set<CarTaxRate>().Add(new CarTaxRate { CarType_Id = carTypeId, Low = 10, High = null, TaxRate = 50 });
                context.SaveChanges();
            }
            // One stored range runs from 10 with no upper bound. The view's Fill moves its start
            // to 0, and after the edit the single open range starting at 0 must leave the message
            // empty.
            var rates = new CarTypeEditViewModel(ExecuteType.Update, new CarType { Id = carTypeId }, new TaxView { Fill = x => x.Low = 0 }).ChildCarTaxRateDataViewModel;
            Assert.True(rates.TaxRateDataState);
            rates.SelectedItem = rates.DataCollection.Cast<CarTaxRate>().Single();
            rates.EditTaxRate();
            Assert.Equal(0, rates.DataCollection.Cast<CarTaxRate>().Single().Low);
            Assert.Equal("", rates.Message);
        }

        [Fact]
        public void TaxRates_StartFromZeroWithoutGapsRisingAndOpenOnlyAtTheEnd()
        {
            long carTypeId;
            using (var context = new UnitOfWork())
            {
                var carType = new CarType { Name = "Проверка ставок" };
                context.Set<CarType>().Add(carType);
                context.SaveChanges();
                carTypeId = carType.Id;
                // Three ranges: 10–100 at 50, 100–open at 40, 150–300 at 40. Each breaks one rule:
                // the first does not start at 0, rates drop from 50 to 40, range 2 is open but not
                // last, and ranges 2 and 3 both have 40.
                foreach (var rate in new[] { new CarTaxRate { Low = 10, High = 100, TaxRate = 50 }, new CarTaxRate { Low = 100, High = null, TaxRate = 40 }, new CarTaxRate { Low = 150, High = 300, TaxRate = 40 } })
                {
                    rate.CarType_Id = carTypeId;
                    context.Set<CarTaxRate>().Add(rate);
                }
                context.SaveChanges();
            }
            var rates = new CarTypeEditViewModel(ExecuteType.Update, new CarType { Id = carTypeId }, new TaxView()).ChildCarTaxRateDataViewModel;

            Assert.True(rates.TaxRateDataState);
            Assert.Equal(System.Drawing.Color.Red, rates.Color);
            // Blank lines are dropped, so the numbered problems start at lines[1], and the fourth
            // must be the last line.
            var lines = rates.Message.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("1.Первый из диапазонов мощностей должен начинаться с 0", lines[1]);
            Assert.Equal("2.Значение налоговой ставки диапазона 1 не должно быть больше налоговой ставки диапазона 2", lines[2]);
            Assert.StartsWith("3.Максимальное значение диапазона 2 не указано", lines[3]);
            Assert.Equal("4.Значения налоговых ставок в диапазонах 2 и 3 равны", lines.Last());
        }

        [Fact]
        public void LeasingCompany_IsNotSavedWithoutAnAddress()
        {
            var view = new TestView<LeasingCompany>();
            // Insert with a null item gives a new company; only Name is filled. The save must be
            // refused with the address message and nothing stored.
            var edit = new LeasingCompanyEditViewModel(ExecuteType.Insert, null, view);
            edit.Model.Name = "Лизинг без адреса";
            var saved = false;
            edit.ExecutionFinished += x => saved = true;

            edit.SaveAndExitCommand.Execute(null);

            Assert.False(saved);
            Assert.Equal(new[] { "Не заполнено поле адрес" }, view.Messages);
            using (var context = new UnitOfWork())
                Assert.DoesNotContain(context.Set<LeasingCompany>(), x => x.Name == "Лизинг без адреса");
        }
    }
}
