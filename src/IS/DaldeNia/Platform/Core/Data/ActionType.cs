namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>An action the office charges for; its paid action types are the fees it takes.</summary>
    public class ActionType : DomainObject
    {
        public string Name { get; set; }
    }
}
