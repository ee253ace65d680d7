using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An entry of the register of constraints a car's numbers are checked against; the checks
    /// only test that an entry was found and open it in its form.
    /// </summary>
    public class CarConstraintRegister : DomainObject
    {
    }
}
