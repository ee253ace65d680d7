using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>The equipment certifications.</summary>
    public class CertificationDAO : AbstractDAO<Certification>
    {
        /// <summary>The unit of work the certifications are read and saved in.</summary>
        public readonly UnitOfWorkBase _unitOfWork;

        public CertificationDAO(UnitOfWorkBase context)
            : base(context)
        {
            _unitOfWork = context;
        }

        /// <summary>A new certification, added to the unit of work (saved with it).</summary>
        public Certification Create()
        {
            var item = new Certification();
            Add(item);
            return item;
        }
    }
}
