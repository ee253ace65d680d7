namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>A row of a check list of a filter (an activity type, a person group): its id, name and check.</summary>
    public class SimpleCheckedItem
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public bool IsChecked { get; set; }
    }
}
