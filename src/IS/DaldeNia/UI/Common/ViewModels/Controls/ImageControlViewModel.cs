using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Common.ViewModels.Controls
{
    /// <summary>
    /// The photocopies (scanned images) of a record: those stored for it, with the ones the user
    /// adds or deletes kept here until SaveImages stores them for the record of CurrentObjectId.
    /// </summary>
    public class ImageControlViewModel
    {
        private readonly string _objectType;

        /// <summary>A model of no record (photocopies not used): no images, none to save.</summary>
        public ImageControlViewModel(bool isReadOnly)
        {
            IsReadOnly = isReadOnly;
        }

        /// <summary>The images of the record of the type (e.g. "CarOperation") and id; loadImages false starts with none.</summary>
        public ImageControlViewModel(string objectType, long objectId, bool isReadOnly, bool? loadImages = null)
        {
            _objectType = objectType;
            CurrentObjectId = objectId;
            IsReadOnly = isReadOnly;
            if (loadImages != false)
            {
                using (var context = new UnitOfWork(false))
                {
                    context.Configuration.ProxyCreationEnabled = false;
                    Images.AddRange(context.DbSet<Photocopy>().AsNoTracking()
                        .Where(x => x.ObjectType == objectType && x.Object_Id == objectId).OrderBy(x => x.Number).ToList());
                }
            }
        }

        public bool IsReadOnly { get; private set; }

        /// <summary>The type of the record (e.g. "CarConstraintRemoval"); null for a model of no record.</summary>
        public string ObjectType => _objectType;

        /// <summary>The record the images belong to (set to a new record's id once it is saved).</summary>
        public long CurrentObjectId { get; set; }

        public List<Photocopy> Images { get; } = new List<Photocopy>();

        /// <summary>Stored images the user took out, deleted by SaveImages.</summary>
        public List<Photocopy> ListImagesToDelete { get; } = new List<Photocopy>();

        /// <summary>Stores the images for the record of CurrentObjectId and deletes the ones taken out.</summary>
        public void SaveImages()
        {
            if (_objectType == null)
                return;
            using (var context = new UnitOfWork(false))
            {
                var set = context.DbSet<Photocopy>();
                foreach (var image in ListImagesToDelete.Where(x => x.Id != 0))
                {
                    var stored = set.Find(image.Id);
                    if (stored != null)
                        set.Remove(stored);
                }
                int number = 0;
                foreach (var image in Images)
                {
                    image.ObjectType = _objectType;
                    image.Object_Id = CurrentObjectId;
                    image.Number = ++number;
                    image.Inspectorate_Id = image.Inspectorate_Id ?? Current.Inspectorate_Id;
                    if (image.Id == 0)
                        set.Add(image);
                    else if (set.Find(image.Id) is Photocopy stored)
                        context.Entry(stored).CurrentValues.SetValues(image);
                }
                context.SaveChanges();
            }
            ListImagesToDelete.Clear();
        }
    }
}
