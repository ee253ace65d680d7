using System;
﻿using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using System.Linq;
﻿using IS.DaldeNia.Platform.Core.Data;
﻿using IS.DaldeNia.Platform.Core.Data.Enum;
﻿using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using System.Windows;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.UI.Common;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// Представление CarConstraintType данных
    /// </summary>
    public class CarConstraintTypeDataViewModel : AbstractDataViewModel<CarConstraintType, CarConstraintTypeDAO, IDataView<CarConstraintType>>
    {

        List<long> list = new List<long>()
        {
            CarConstrainTypeConsts.Arrest,
            CarConstrainTypeConsts.Defect,
            CarConstrainTypeConsts.Other,
            CarConstrainTypeConsts.Registration,
            CarConstrainTypeConsts.Deregistration,
            CarConstrainTypeConsts.Checkup
        };
        
        public CarConstraintTypeDataViewModel(DataFormExecuteType executeType, IDataView<CarConstraintType> view)
            : base(executeType, view)
        {

        }
        protected override void EditWithCheck()
        {
            if (SelectedItem != null)
            {
                if (list.Contains(SelectedItem.Id))
                {
                    _view.ShowMessage("Невозможно изменить запись. \nДанная запись является системной.", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                if (!CheckCanEdit(SelectedItem))
                {
                    return;
                }
                base.Edit();
            }


        }
        protected override void AskAndDeleteWithCheck()
        {

            if (SelectedItem != null && list.Contains(SelectedItem.Id))
            {
                _view.ShowMessage("Невозможно удалить запись. \nДанная запись является системной.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if (SelectedItem != null)
            {
                if (!CheckCanEdit(SelectedItem))
                {
                    return;
                }
                base.AskAndDelete();
            }


        }
    }
}
