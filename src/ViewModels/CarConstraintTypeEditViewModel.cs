/*
 * Edit view model for CarConstraintType that, when creating, gives the new record an Id one above
 * the largest existing Id.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using System.ComponentModel.DataAnnotations;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using System.Windows;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
	/// <summary>
	/// A CarConstraintType-specific view model.
	/// </summary>
	public class CarConstraintTypeEditViewModel : AbstractEditViewModel<CarConstraintType, CarConstraintTypeDAO, IEditView>
	{
		public CarConstraintTypeEditViewModel(ExecuteType executeType, CarConstraintType item, IEditView view)
			: base(executeType, item, view)
		{
			new UnitOfWork(false);
			// With no rows GetMaxId gives null, which is treated as 0, so the first record gets Id
			// 1. With a maximum of 6 the new one gets 7. Updates keep their Id.
			long? id= GetDAO<CarConstraintTypeDAO>().GetMaxId();
			if (!id.HasValue)
				id = 0;
			if(executeType==ExecuteType.Create)
			Model.Id = id.Value+1;
		}

	}
}
