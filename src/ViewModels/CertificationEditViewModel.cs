/*
 * Edits a certification through a CertificationView model while keeping the full Certification
 * entity in CertificationModel. The constructor creates a new entity or loads one by Id, and loads
 * all equipment types. SelectPerson lets the user choose a person in a data form and sets that
 * person on the entity. On save it records an autocomplete value and stamps the inspector,
 * inspectorate and creation date from Current. It then either commits the unit of work directly
 * (update) or calls the base Save (create).
 */
using IS.DaldeNia.UI.Registration.Views;
using System.Windows.Input;
using System.Collections.Generic;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using System;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using System.Diagnostics;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Core.Data.Consts;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
	public class CertificationEditViewModel : AbstractEditViewModel<CertificationView, CertificationViewDAO, ICertificationView>
	{
		public CertificationEditViewModel(ExecuteType execType, CertificationView item, ICertificationView view)
			: base(execType, item, view)
		{
			if (execType == ExecuteType.Create)
				CertificationModel = GetDAO<CertificationDAO>().Create();
			else
				CertificationModel = GetDAO<CertificationDAO>().GetById(item.Id);
			EquipmentType = GetDAO<EquipmentTypeDAO>().GetAll();
		}
		public List<EquipmentType> EquipmentType { get; set; }
		public Certification CertificationModel { get; set; }

		public virtual ICommand SelectPersonCommand
		{
			get { return new RelayCommand(SelectPerson); }
		}

		private void SelectPerson()
		{
			_view.SelectPersonDataForm.Execute(DataFormExecuteType.Choose, item =>
			{
				CertificationModel.Person = GetDAO<PersonDAO>().GetById(item.Id); ;
			});
		}

		protected override void SaveAndExit()
		{
			// The autocomplete entry is tied to the current inspector only when the client option
			// is on. Otherwise null is passed.
			GetDAO<AutoCompleteDAO>().AddValue(ClientOptionManager.UseAutoCompleteInspector ? (long?)Current.Inspector_Id : null, CertificationModel.NameEquipment, AutoCompleteTypeConsts.NameEquipment, true);

			CertificationModel.Inspector_Id = Current.Inspector_Id;
			CertificationModel.Inspectorate_Id = Current.Inspectorate_Id;
			// CreationDate is reset to the current time on every save, updates included.
			CertificationModel.CreationDate = DateTime.Now;
			if (base.ExecuteType == ExecuteType.Update)
			{
				var ss = GetDAO<CertificationDAO>();
				var mdl = ss.GetById(CertificationModel.Id);

				// On update it commits through the DAO's unit of work and signals completion with
				// null rather than calling Save.
				ss._unitOfWork.SaveChanges();

				RaiseExecutionFinishedEvent(null);
			}
			else
				Save(true);
		}

		protected override void ReloadAndFill(CertificationView item)
		{
			Trace.Assert(item != null, "На сервере не найдена запрошенная запись.");
			CertificationModel = GetDAO<CertificationDAO>().GetById(item.Id);

			if (CertificationModel.Person == null)
			{
				// Person_Id.Value throws if Person_Id is null.
				CertificationModel.Person = GetDAO<PersonDAO>().GetById(item.Person_Id.Value);
			}
			// In update mode Model is replaced by a view carrying only the Id.
			if (ExecuteType == ExecuteType.Update)
				base.Model = new CertificationView { Id = CertificationModel.Id };
		}


	}
}
