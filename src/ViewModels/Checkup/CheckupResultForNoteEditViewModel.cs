/*
 * Edit view model for one CheckupResultForNote that adds to the base edit form a name-sorted list
 * of all checkup results.
 */
using System;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using System.Windows.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.DAL.Registration;

namespace IS.DaldeNia.UI.Registration.ViewModels.Checkup
{
    public class CheckupResultForNoteEditViewModel : AbstractEditViewModel<CheckupResultForNote, DAL.Registration.CheckupResultForNoteDAO, IEditView>
    {
        public CheckupResultForNoteEditViewModel(ExecuteType executeType, CheckupResultForNote item, IEditView view)
            : base(executeType, item, view) { }

        /// <summary>
        /// Assigned only in LoadData, so it stays null until that override has run.
        /// </summary>
        public ListCollectionView CheckupResultCollection { get; private set; }

        protected override void LoadData()
        {
            var checkupResults = GetDAO<CheckupResultDAO>().GetAll();
            // Sorts the fetched list in place by Name before wrapping it, so the view shows the
            // entries alphabetically.
            checkupResults.Sort((et1, et2) => et1.Name.CompareTo(et2.Name));
            CheckupResultCollection = new ListCollectionView(checkupResults);
        }
    }
}
