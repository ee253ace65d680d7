/*
 * Specializes DictionaryControl for TempRegistrationOwner records, pairing a data form with a DAO;
 * it adds no members.
 */
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.NSI.WinForms;

namespace IS.DaldeNia.UI.Registration.WinControls
{
   public class TempRegistrationOwnerControl: DictionaryControl<TempRegistrationOwner, TempRegistrationOwnerDataWinForm, TempRegistrationOwnerDAO>
   {

   }
}
