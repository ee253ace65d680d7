using System.ComponentModel.DataAnnotations.Schema;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// The platform part of a person read model: the owner group and whether the owner is a
    /// physical person. Not a table itself; <c>PersonView</c> derives from it.
    /// </summary>
    public abstract class PersonViewPlatform : DomainObject
    {
        /// <summary>Group of the owner: 1 physical person, 2 juridical person (<see cref="Enums.PersonGroup"/>).</summary>
        public long PersonGroup_Id { get; set; }

        /// <summary>True for every group but juridical persons (group 2), so a new row counts as physical.</summary>
        [NotMapped]
        public bool IsPhysical
        {
            get { return PersonGroup_Id != (long)Enums.PersonGroup.BUSINESS_ENTITY; }
        }
    }
}
