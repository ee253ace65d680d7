/*
 * Exercises the car constraint type list through its add, edit and delete commands, with
 * TestView's Fill typing into each edit model and its Answer replying to the delete question. Rows
 * reads whatever the list holds at that moment. A freshly built list shows what the database kept,
 * so each check that matters after a command reloads through a new view model.
 */
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Registration.ViewModels;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another, so these tests never touch the
    /// database alongside another test of the collection.
    /// </summary>
    [Collection("Database")]
    public class CarConstraintTypeTests
    {
        private static TestView<CarConstraintType> NewView()
        {
            // The factory ignores the properties it is given and gives each edit view model a
            // TestView of its own, so the edit form's messages never reach the list's view.
            return new TestView<CarConstraintType>((type, item, properties) => new CarConstraintTypeEditViewModel(type, item, new TestView<CarConstraintType>()));
        }

        private static CarConstraintType[] Rows(CarConstraintTypeDataViewModel list)
        {
            return list.DataCollection.Cast<CarConstraintType>().ToArray();
        }

        [Fact]
        public void Dictionary_AddsEditsAndDeletesAType()
        {
            var view = NewView();
            var list = new CarConstraintTypeDataViewModel(DataFormExecuteType.Edit, view);
            Assert.Contains(Rows(list), x => x.Id == CarConstrainTypeConsts.Arrest && x.Name == "Арест");
            var maxId = Rows(list).Max(x => x.Id);

            view.Fill = model => model.Name = "Запрет эксплуатации";
            list.AddCommand.Execute(null);
            var added = Rows(list).Single(x => x.Name == "Запрет эксплуатации");
            // The new row takes the highest id plus one: with the largest stored id at 7, the
            // added type gets 8.
            Assert.Equal(maxId + 1, added.Id);
            Assert.Same(added, list.SelectedItem);

            view.Fill = model => model.Name = "Запрет продажи";
            list.EditCommand.Execute(null);
            // Read back through a new list view model, so the rename is checked in the database
            // and not only in the row object the list already holds.
            Assert.Equal("Запрет продажи", Rows(new CarConstraintTypeDataViewModel(DataFormExecuteType.Edit, NewView())).Single(x => x.Id == added.Id).Name);

            view.Answer = MessageBoxResult.Yes;
            // The row is taken from the current collection, so the delete acts on the instance the
            // list holds after the edit.
            list.SelectedItem = Rows(list).Single(x => x.Id == added.Id);
            list.DeleteCommand.Execute(null);
            Assert.DoesNotContain(Rows(new CarConstraintTypeDataViewModel(DataFormExecuteType.Edit, NewView())), x => x.Id == added.Id);
        }

        [Fact]
        public void SystemTypes_RefuseEditAndDelete()
        {
            var view = NewView();
            view.Answer = MessageBoxResult.Yes;
            var list = new CarConstraintTypeDataViewModel(DataFormExecuteType.Edit, view);
            // Checkup is a system type; the answer is Yes, so a refusal cannot come from a
            // declined question.
            list.SelectedItem = Rows(list).Single(x => x.Id == CarConstrainTypeConsts.Checkup);

            list.EditCommand.Execute(null);
            list.DeleteCommand.Execute(null);

            // Neither command opened an edit form, and the two messages come in the order the
            // commands ran: edit first, then delete.
            Assert.Empty(view.Opened);
            Assert.Equal(new[] { "Невозможно изменить запись. \nДанная запись является системной.", "Невозможно удалить запись. \nДанная запись является системной." }, view.Messages);
            Assert.Contains(Rows(new CarConstraintTypeDataViewModel(DataFormExecuteType.Edit, NewView())), x => x.Id == CarConstrainTypeConsts.Checkup);
        }

        [Fact]
        public void Delete_KeepsTheRowWhenTheQuestionIsDeclined()
        {
            var view = NewView();
            view.Fill = model => model.Name = "Временный";
            var list = new CarConstraintTypeDataViewModel(DataFormExecuteType.Edit, view);
            list.AddCommand.Execute(null);
            // After AddCommand the new row is the selected one, so both deletes below act on it.
            var added = list.SelectedItem;

            view.Answer = MessageBoxResult.No;
            list.DeleteCommand.Execute(null);
            // The declined delete leaves the row selected, so the next delete acts on the same
            // row.
            Assert.Contains(Rows(list), x => x.Id == added.Id);

            view.Answer = MessageBoxResult.Yes;
            list.DeleteCommand.Execute(null);
            Assert.DoesNotContain(Rows(list), x => x.Id == added.Id);
        }
    }
}
