using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A payment document of an owner, as chosen for an operation (Id = PaymentDocument.Id).</summary>
    public class PersonPaymentView : DomainObject
    {
    }
}
