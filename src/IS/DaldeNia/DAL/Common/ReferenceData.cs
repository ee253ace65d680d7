using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Common
{
    /// <summary>
    /// Loads the reference data file (Data/ReferenceData.xml, embedded in the program) into an
    /// empty database: each element is a row of the entity class of its name, each attribute a
    /// property.
    /// </summary>
    public static class ReferenceData
    {
        public static void Load(UnitOfWork context)
        {
            var assembly = typeof(ReferenceData).Assembly;
            var types = assembly.GetTypes().Where(t => typeof(DomainObject).IsAssignableFrom(t)).ToDictionary(t => t.Name);
            XDocument document;
            using (var stream = assembly.GetManifestResourceStream("IS.DaldeNia.UI.Registration.Data.ReferenceData.xml"))
                document = XDocument.Load(stream);
            foreach (var element in document.Root.Elements())
            {
                var type = types[element.Name.LocalName];
                var row = Activator.CreateInstance(type);
                foreach (var attribute in element.Attributes())
                {
                    var property = type.GetProperty(attribute.Name.LocalName);
                    var converter = TypeDescriptor.GetConverter(Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
                    property.SetValue(row, converter.ConvertFromString(null, CultureInfo.InvariantCulture, attribute.Value));
                }
                context.Set(type).Add(row);
            }
            context.SaveChanges();
        }
    }
}
