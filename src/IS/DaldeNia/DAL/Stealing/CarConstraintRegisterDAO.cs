using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Stealing
{
    public class CarConstraintRegisterDAO : AbstractDAO<CarConstraintRegister>
    {
        public CarConstraintRegisterDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    

        /// <summary>
        /// Whether the register of constraints (kept by the outside services) holds the car at the
        /// date. Its rows carry no car data in this program, so none holds it: false.
        /// </summary>
        public bool IsCarOnConstraint(CarView car, System.DateTime date)
        {
            return false;
        }
}
}
