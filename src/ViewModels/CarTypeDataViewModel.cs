using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
﻿using System.Windows;
﻿using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
﻿using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using System.ComponentModel;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    class CarTypeDataViewModel : AbstractDataViewModel<CarTypeView, CarType, CarTypeViewDAO, IDataView<CarType>>
	{
		public CarTypeDataViewModel(DataFormExecuteType executeType, IDataView<CarType> view)
			: base(executeType, view)
        {
            this.DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName((CarTypeView x) => x.Name),ListSortDirection.Ascending));
		}

		protected override void CreateToolBar()
		{
			var toolBar = new BarModel();
			Bars.Add(toolBar);

			if (IsEditing)
			{
				toolBar.Commands.Add(EditCommand);
				toolBar.Commands.Add(ShowCommand);
				toolBar.Commands.Add(RefreshCommand);
            }
		}
	}
}
