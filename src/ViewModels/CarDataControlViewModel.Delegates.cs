using System;

using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarDataControlViewModel : AbstractOperationDataViewModel<CarView, CarViewDAO, ICarDataControlView>
    {
        #region Delegate

        #region Правообладатель

        /// <summary>
        /// Получить текущего краткого правообладателя для ТС
        /// </summary>
        /// <returns></returns>
        public delegate PersonSummuryView GetPersonViewSummury();
        /// <summary>
        /// Установка текущего краткого правообладателя для ТС
        /// </summary>
        /// <param name="item"></param>
        public delegate void SetPersonViewSummury(PersonSummuryView item);

        #endregion

        #endregion
    }
}
