using System;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// The person list: physical and juridical owners (PersonView rows) found by a part of the
    /// name, the identity document or the INN, with add, edit and open (the person card).
    /// </summary>
    public class PersonDataViewModel : AbstractDataViewModel<PersonView, PersonView, PersonViewDAO, IDataView<PersonView>>
    {
        private string _searchText;
        private MyCommand _openCommand;

        public PersonDataViewModel(DataFormExecuteType executeType, IDataView<PersonView> view)
            : base(executeType, view)
        {
        }

        /// <summary>The rights are those of the stored persons, not of their read model.</summary>
        protected override string TableName
        {
            get { return "Person"; }
        }

        /// <summary>A part of the name, the identity document or the INN; the list shows the persons that have it.</summary>
        public string SearchText
        {
            get { return _searchText; }
            set
            {
                _searchText = value;
                OnPropertyChanged("SearchText");
                RefreshCollection();
            }
        }

        /// <summary>Opens the person card of the selected person.</summary>
        public MyCommand OpenCommand
        {
            get
            {
                return _openCommand ?? (_openCommand = new MyCommand(() =>
                {
                    if (SelectedItem != null)
                        ShowPersonCallback.CallbackEventHandler(SelectedItem, PersonOperationPage.Summary);
                }, true) { Caption = "Карточка владельца" });
            }
        }

        /// <summary>Add and edit (in a list opened to pick a person too), the card, refresh.</summary>
        protected override void CreateToolBar()
        {
            var toolBar = new BarModel();
            Bars.Add(toolBar);
            toolBar.Commands.Add(AddCommand);
            toolBar.Commands.Add(EditCommand);
            if (IsEditing)
                toolBar.Commands.Add(OpenCommand);
            toolBar.Commands.Add(RefreshCommand);
        }

        /// <summary>The persons having the search text in the name, the identity document or the INN, by name.</summary>
        protected override void RefreshCollection(PersonView item)
        {
            var text = (_searchText ?? string.Empty).Trim();
            var rows = Client.GetAll().AsEnumerable();
            if (text.Length > 0)
                rows = rows.Where(x => Contains(x.Name, text) || Contains(x.IdentityDocument, text) || Contains(x.Inn, text));
            CollectionHelper.Refresh(DataCollection, rows.OrderBy(x => x.Name).ToList(), item, true);
        }

        private static bool Contains(string value, string text)
        {
            return value != null && value.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }
    }
}
