namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Kind of a tag found in an Excel report template (a TagCell of a TagCellList).
    /// </summary>
    public enum TagType
    {
        /// <summary>
        /// A tag that names a property of the printed row ("&lt;F#Vin&gt;", "&lt;U#Vin&gt;&gt;"):
        /// the report writes the property's value into the tag's cell.
        /// </summary>
        Variable
    }
}
