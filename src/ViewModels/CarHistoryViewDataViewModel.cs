using System.Data.Entity;
﻿using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
﻿using IS.DaldeNia.Platform.Core.Data.Enum;
﻿using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
﻿using IS.DaldeNia.UI.Registration.Views;
using System.Windows;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// Представление CarHistoryView данных
    /// </summary>
    public class CarHistoryViewDataViewModel : AbstractDataViewModel<CarHistoryView, CarHistoryViewDAO, IDataView<CarHistoryView>>
    {
        public CarHistoryViewDataViewModel(DataFormExecuteType executeType, IDataView<CarHistoryView> view, string workNumber, int? issueYear)
            :
            base(executeType, view)
        {
            _dataFormExecuteType = executeType; _workNumber = workNumber; _issueYear = issueYear;

            _isInitialize = true;

            RefreshCollection();
        }

        DataFormExecuteType _dataFormExecuteType { get; set; }
        string _workNumber;
        int? _issueYear;
        bool _isInitialize;

        protected override void RefreshCollection(CarHistoryView item)
        {
            if (_isInitialize)
            {
                DataCollection = new RangeListCollectionView(Client.Get(_workNumber, _issueYear));
                OnCollectionRefreshed();
            }
        }

        protected override void Show()
        {

        }
    }
}
