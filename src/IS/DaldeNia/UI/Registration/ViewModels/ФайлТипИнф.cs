namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>Type of the information of a file of the export to the tax service (attribute ТипИнф).</summary>
    public enum ФайлТипИнф
    {
        /// <summary>Information for the reporting year.</summary>
        _0
    }
}
