using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.NSI.ViewModels
{
    /// <summary>
    /// A certificate of a car factory; a new one belongs to the factory handed to the window.
    /// </summary>
    public class CertificateEditViewModel : AbstractEditViewModel<Certificate, CertificateDAO, IEditView>
    {
        public CertificateEditViewModel(ExecuteType executeType, Certificate item, OriginFactory originFactory, IEditView view)
            : base(executeType, item, view)
        {
            if (executeType == ExecuteType.Create && originFactory != null)
                Model.OriginFactory_Id = originFactory.Id;
            OriginFactoryName = originFactory != null ? originFactory.Name : Model.OriginFactory?.Name;
        }

        /// <summary>The name of the certificate's factory.</summary>
        public string OriginFactoryName { get; private set; }
    }
}
