using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A scanned image attached to a record (operation, constraint, removal, ...): the record is
    /// given by ObjectType and Object_Id.
    /// </summary>
    public class Photocopy : DomainObject
    {
        public byte[] Image { get; set; }

        /// <summary>Kind of record the image belongs to (e.g. "CarConstraintRemoval").</summary>
        public string ObjectType { get; set; }

        /// <summary>Id of the record the image belongs to (a row of the table ObjectType names).</summary>
        public long? Object_Id { get; set; }

        /// <summary>Order of the image among the record's images.</summary>
        public int? Number { get; set; }

        /// <summary>Path of the file the image was loaded from.</summary>
        public string Path { get; set; }

        /// <summary>Image format.</summary>
        public string Type { get; set; }

        public long? Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }
    }
}
