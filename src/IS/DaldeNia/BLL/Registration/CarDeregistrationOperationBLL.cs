using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.BLL.Param;
using IS.DaldeNia.Platform.Core.Data.Infrastructure.ParamQuery;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.BLL.Registration
{
    /// <summary>The deregistrations of cars as the business layer changes them.</summary>
    public class CarDeregistrationOperationBLL
    {
        private readonly UnitOfWorkBase _context;

        public CarDeregistrationOperationBLL(IEnumerable<UserRight> userRights, UnitOfWorkBase context)
        {
            _context = context;
        }

        /// <summary>
        /// Deletes the deregistration of the id (the car is back on the register) with what it
        /// issued and recorded. Refused when it is another inspectorate's, or when the car has
        /// been registered again after it.
        /// </summary>
        public ResultSave DeleteItem(long id, BaseParamValidate validate, QueryParamDeserialize param)
        {
            var result = new ResultSave();
            var operation = _context.DbSet<CarDeregistrationOperation>().Find(id);
            if (operation == null)
            {
                result.Messages.Add("Операция снятия с учёта не найдена.");
                return result;
            }
            if (!validate.IsOwnInspectorate(operation.Inspectorate_Id))
            {
                result.Messages.Add("Редактирование и удаление записей других инспекций запрещено.");
                return result;
            }
            var carId = operation.Car_Id;
            if (_context.DbSet<Platform.Core.Data.Operation>().OfType<CarOperation>().Any(x => x.Car_Id == carId && x.Id > id))
            {
                result.Messages.Add("После снятия с учёта машина зарегистрирована снова: снятие с учёта удалить нельзя.");
                return result;
            }
            new CarOperationDAO(_context).DeleteOperationAndCommit(id);
            result.IsSaved = true;
            return result;
        }
    }
}
