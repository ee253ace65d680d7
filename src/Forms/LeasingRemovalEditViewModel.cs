/*
 * Sets up the edit form for removing a leasing record. A new removal is tied to a leasing that the
 * caller passes in and that is reloaded through its DAO. Saving first checks that both the removal
 * date and the reason are filled, and reports every missing field in one message before any base
 * save happens.
 */
using System.Diagnostics;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using System.Collections.Generic;

namespace IS.DaldeNia.UI.Registration.Forms
{
    public class LeasingRemovalEditViewModel : AbstractEditViewModel<LeasingRemoval, LeasingRemovalDAO, IEditView>
    {
        public LeasingRemovalEditViewModel(ExecuteType executeType, LeasingRemoval item, object[] properties, IEditView view)
            : base(executeType, item, view)
        {
            if (executeType == ExecuteType.Insert)
            {
                // Insert expects exactly one property holding a Leasing; only its Id is used, to
                // fetch that leasing again from LeasingDAO.
                Trace.Assert(properties.Length == 1, "Передан неверный набор параметров.");
                Model.Leasing = GetDAO<LeasingDAO>().GetById((properties[0] as Leasing).Id);
                Model.Inspectorate_Id = IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate_Id;
            }
        }

        protected override void SaveAndExit()
        {
            // Missing field names are collected so a single message lists them all; with both
            // empty, the message names the date and then the reason, joined by a comma.
            List<string> fields = new List<string>(); 

            if(!Model.RemovalDate.HasValue) 
            {
                fields.Add("Дата снятия"); 
            }

            if(string.IsNullOrEmpty(Model.RemovalReason)) 
            {
                fields.Add("Основание снятия"); 
            }

            // Any missing field stops the save here; the base save runs only when the list is
            // empty.
            if(fields.Count > 0) 
            {
                _view.ShowMessage("Не заполнены следующие поля: " + string.Join(", ", fields) + ".", MessageBoxButton.OK, MessageBoxImage.Exclamation); 
                return;
            }

            base.SaveAndExit();
            
        }
    }
}
