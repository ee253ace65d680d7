/*
 * Holds the edit model for a car special note and two small selectors for saved parameter sets.
 * The note model reloads its record straight from the context. The selectors check whether a name
 * and note already exist, list the sets of the current inspectorate, and delete a set and then
 * reload the list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Forms
{
    public class CarSpecialNoteEditViewModel : AbstractEditViewModel<CarSpecialNote, CarSpecialNoteDAO, IEditView>
    {
        #region Constructors

        public CarSpecialNoteEditViewModel(ExecuteType executeType, CarSpecialNote item, IEditView view)
            : base(executeType, item, view)
        {
            
        }

        /// <summary>
        /// Replaces Model with the record of the same Id from the context. Single throws unless
        /// exactly one record matches.
        /// </summary>
        protected override void ReloadAndFill(CarSpecialNote item)
        {
            Trace.Assert(item != null, "На сервере не найдена запрошенная запись.");
            Model = _context.DbSet<CarSpecialNote>().Where(x => x.Id == item.Id).Single();
        }

        #endregion
    }

    #region SpecialSelectorModelsForGrid

    /// <summary>
    /// Holds the name and note the user enters for a parameter set and checks them against stored
    /// sets through the DAO.
    /// </summary>
    public class SetOfParametersNameSelectionViewModel : AbstractViewModel
    {
        private SetOfParameters _currentsetOfParameters;
        public SetOfParameters CurrentsetOfParameters
        {
            get { return _currentsetOfParameters; }
            set { _currentsetOfParameters = value; }
        }

        public bool CheckExists(string name, string note)
        {
            return GetDAO<SetOfParametersDAO>().CheckExists(name, note);
        }

        public string Name { get; set; }
        
        public string Note { get; set; }
    }

    public class SetOfParametersSelectionViewModel : AbstractViewModel
    {
        private List<string> _checkedList;
        public List<string> CheckedList { get { return _checkedList; } }

        private SetOfParameters _checkedItem;
        public SetOfParameters CheckedItem
        {
            get { return _checkedItem; }
            set { _checkedItem = value; }
        }


        /// <summary>
        /// Copies the checked list, so later changes to the caller's list do not affect it. It then
        /// fills the empty collection from the DAO.
        /// </summary>
        public SetOfParametersSelectionViewModel(List<string> checkedList)
        {
            _checkedList = new List<string>(checkedList);
            SetOfParametersCollection = new RangeListCollectionView(new System.Collections.Generic.List<SetOfParameters>());
            RefreshCollection();
        }

        private void RefreshCollection()
        {
            // Reloads the collection with GetCurrentInspectorateAnd0 results, and runs after every
            // delete.
            CollectionHelper.Refresh(SetOfParametersCollection,
                                     GetDAO<SetOfParametersDAO>().GetCurrentInspectorateAnd0());
        }


        /// <summary>
        /// Does nothing when no item is selected or the current item is not a SetOfParameters.
        /// Otherwise it deletes, commits and then refreshes.
        /// </summary>
        public void DeleteCurrentSetOfParameters()
        {
            SetOfParameters setOfParameters = SetOfParametersCollection.CurrentItem as SetOfParameters;

            if (setOfParameters != null)
            {
                GetDAO<SetOfParametersDAO>().DeleteAndCommit(setOfParameters);
                RefreshCollection();
            }
        }

        /// <summary>
        /// Deletes and commits the given set without checking the selection, then refreshes the
        /// list.
        /// </summary>
        public void DeleteSetOfParameters(SetOfParameters sof)
        {
            GetDAO<SetOfParametersDAO>().DeleteAndCommit(sof);
            RefreshCollection();
        }

        public SetOfParameters CurrentItem
        {
            get {return SetOfParametersCollection.CurrentItem as SetOfParameters; }
        }

        public RangeListCollectionView SetOfParametersCollection { get; private set; }
        
    }

    #endregion
}
