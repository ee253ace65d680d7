using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// One row per car type (Id = CarType.Id) for the list of car types. Read model of
    /// Data/Views/CarTypeView.sql.
    /// </summary>
    public class CarTypeView : DomainObject
    {
        public string Name { get; set; }
    }
}
