using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.DAL.Common
{
    /// <summary>
    /// Fills an empty database: the views of Data/Views (one file a view, named after its entity
    /// class, in place of the table made for that class) and the rows of the reference data files
    /// Data/ReferenceData/*.xml, where each element is a row of the entity class of its name and
    /// each attribute a property. Both are embedded in the program.
    /// </summary>
    public static class ReferenceData
    {
        public static void Load(UnitOfWork context)
        {
            var assembly = typeof(ReferenceData).Assembly;
            var types = assembly.GetTypes().Where(t => typeof(DomainObject).IsAssignableFrom(t)).ToDictionary(t => t.Name);
            foreach (var name in assembly.GetManifestResourceNames().Where(n => n.StartsWith("Data.Views") && n.EndsWith(".sql")))
            {
                var view = Path.GetFileNameWithoutExtension(name.Substring("Data.Views.".Length));
                using (var reader = new StreamReader(assembly.GetManifestResourceStream(name)))
                {
                    context.Database.ExecuteSqlCommand("SET FOREIGN_KEY_CHECKS = 0; DROP TABLE `" + view + "`; SET FOREIGN_KEY_CHECKS = 1");
                    context.Database.ExecuteSqlCommand(reader.ReadToEnd());
                }
            }
            var elements = assembly.GetManifestResourceNames().Where(n => n.StartsWith("Data.ReferenceData") && n.EndsWith(".xml")).OrderBy(n => n)
                .SelectMany(n => XDocument.Load(assembly.GetManifestResourceStream(n)).Root.Elements()).ToList();
            foreach (var element in elements)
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
