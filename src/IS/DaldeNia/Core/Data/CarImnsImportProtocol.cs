using System.Collections.Generic;
using System.Xml.Serialization;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// The processing protocol the tax service returns for a sent file (PR_VOGTNTS*.xml), read with
    /// XmlSerializer and applied to the export records by ImnsExportDAO.UpdateImnsExportError:
    /// <c>&lt;Файл ИдФайл="..."&gt;&lt;Документ ИдДок="..."&gt;&lt;Ошибка КодОшибки="..." ТекстОшибки="..."/&gt;...</c>
    /// </summary>
    [XmlRoot("Файл")]
    public class CarImnsImportProtocol
    {
        /// <summary>The id of the protocol file.</summary>
        [XmlAttribute("ИдФайл")]
        public string FileId { get; set; }

        /// <summary>The id of the sent file the protocol answers.</summary>
        [XmlAttribute("ИдФайлИсх")]
        public string SourceFileId { get; set; }

        [XmlElement("Документ")]
        public List<CarImnsImportProtocolDocument> Documents { get; set; }
    }

    /// <summary>A document of the sent file (one operation) with the errors found in it.</summary>
    public class CarImnsImportProtocolDocument
    {
        /// <summary>The document's id in the sent file ("ИдДок").</summary>
        [XmlAttribute("ИдДок")]
        public string Document_Id { get; set; }

        [XmlElement("Ошибка")]
        public List<CarImnsImportProtocolError> Errors { get; set; }
    }

    /// <summary>An error of a document.</summary>
    public class CarImnsImportProtocolError
    {
        [XmlAttribute("КодОшибки")]
        public string Code { get; set; }

        [XmlAttribute("ТекстОшибки")]
        public string Text { get; set; }
    }
}
