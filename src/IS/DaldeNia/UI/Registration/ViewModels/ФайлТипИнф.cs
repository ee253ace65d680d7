namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>Type of the information of a file of the export to the tax service (attribute ТипИнф).</summary>
    public enum ФайлТипИнф
    {
        /// <summary>Information for the reporting year.</summary>
        _0,

        /// <summary>The regular information on the operations (of one year).</summary>
        ОбычныеСведения,

        /// <summary>The information sent before is to be deleted.</summary>
        Удалить,

        /// <summary>Information for a past period (corrections).</summary>
        СведенияЗа
    }
}
