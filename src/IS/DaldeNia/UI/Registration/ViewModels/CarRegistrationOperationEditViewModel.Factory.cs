using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarRegistrationOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {
        /// <summary>
        /// The factory picked in the list of factories becomes the car's; its link with the car's
        /// mark is stored at once where the mark has none yet.
        /// </summary>
        private void setMarkOriginFactory(OriginFactory originFactory)
        {
            if (originFactory == null || Mark == null)
                return;
            var markOriginFactory = MarkOriginFactoryCollection.SourceList<MarkOriginFactory>().FirstOrDefault(x => x.OriginFactory_Id == originFactory.Id);
            if (markOriginFactory == null)
            {
                using (UnitOfWork uow = new UnitOfWork(false))
                {
                    markOriginFactory = new MarkOriginFactory { Mark_Id = Mark.Id, OriginFactory_Id = originFactory.Id };
                    new MarkOriginFactoryDAO(uow).Add(markOriginFactory);
                    uow.SaveChanges();
                }
                FillCollections(Mark);
            }
            MarkOriginFactory = markOriginFactory;
        }
    }
}
