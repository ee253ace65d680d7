/*
 * Builds one XML file for the tax service from a list of car operations, together with a text list
 * of the data gaps it finds. The two static methods load mark groups and regions once and turn
 * them into lookups by operation id. The caller stores those lookups in dictCarMarkGroup and
 * dictCarRegionCode before exporting. The export method sorts and filters the operations, assigns
 * missing document ids in place, builds the XML tree through the Element and Attribute helpers,
 * saves it, and returns the next file number. All run settings live in public fields that persist
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    /// <summary>
    /// The XML file of the export to the tax service in the 2017 format (ВерсФорм 5.01), and the
    /// dictionaries it needs: the head mark group (kind of vehicle) and the region code of each
    /// operation. The caller fills the fields and calls <see cref="PrintReportImnsXml_2017"/>.
    /// </summary>
    public class ImnsLoader
    {
        /// <summary>The version of the format written into the file.</summary>
        public const string FormatVersion = "5.01";

        /// <summary>The identification number written for a car that has no VIN, when the region's option asks for it.</summary>
        public const string DefaultIdenNom = "ОТСУТСТВУЕТ";

        /// <summary>
        /// The export writes Document_Id back into these same objects, so the caller sees the
        /// assigned ids afterwards.
        /// </summary>
        public List<CarImnsView> carList;
        /// <summary>
        /// When blank at export time, this field is overwritten with the application base directory
        /// and keeps that value for later calls.
        /// </summary>
        public string folder;
        /// <summary>
        /// When false, category B trailer operations are dropped before counting and writing.
        /// </summary>
        public bool trailers;
        public Imns imns;
        /// <summary>
        /// Written as ТипИнф; the values ОбычныеСведения and СведенияЗа also add ГодПериодОтч or
        /// ДатаПериод respectively.
        /// </summary>
        public string informationType;
        /// <summary>
        /// Switches both the file number and new document ids to GUIDs, and keeps imnsFileNumber
        /// from advancing.
        /// </summary>
        public bool useGuid;
        /// <summary>
        /// When true, data errors are collected into a text file; when false, the first error
        /// throws before any XML or text file is saved.
        /// </summary>
        public bool isLogTxt;
        public bool isCorrecting;
        /// <summary>
        /// Read only for ДатаПериод, and only when informationType is СведенияЗа.
        /// </summary>
        public DateTime? endDate;
        public string inspectorateINN;
        public string inspectorateKPP;
        public string inspectorateLongPrintName;
        public string inspectorateOGRN;
        public string inspectorFirstname;
        public string inspectorFullName;
        public string inspectorMiddlename;
        public string inspectorSurname;
        /// <summary>Operation id → region code of the owner's address.</summary>
        public Dictionary<long, int> dictCarRegionCode;
        /// <summary>Operation id → head mark group (kind of vehicle).</summary>
        public Dictionary<long, long> dictCarMarkGroup;
        /// <summary>
        /// Adds ПризнКоррМощ=1 to every operation in the run, not to selected ones.
        /// </summary>
        public bool IsCorrectingPower;
        /// <summary>
        /// Optional name template; blank selects the built-in VO_GTNTS pattern.
        /// </summary>
        public string imnsFileName_2016;
        /// <summary>
        /// Formatted with at least two digits, e.g. 7 gives 07 and 123 stays 123.
        /// </summary>
        public int imnsFileNumber;
        /// <summary>
        /// Removes every space from the plate before it is checked and written.
        /// </summary>
        public bool deleteSpaceGRZ;
        public bool fillIdenNomWithDefaultValue;

        #region Dictionaries

        /// <summary>
        /// The head mark group (main, self-propelled, tractor, trailer, semitrailer) of each
        /// operation's car, by operation id; operations without a group are left out.
        /// </summary>
        public static Dictionary<long, long> GetDictCarMarkGroupForImns(List<CarImnsView> cars)
        {
            var result = new Dictionary<long, long>();
            List<MarkGroup> markGroups;
            // All groups are loaded and the unit is disposed before the loop, so every lookup
            // below runs in memory over one snapshot.
            using (var unit = new UnitOfWork(false))
            {
                markGroups = new MarkGroupDAO(unit).GetAll();
            }
            // Only these five ids count as heads; any other group is resolved by walking up its
            // parents.
            var heads = new[] { MarkGroupConsts.Main, MarkGroupConsts.SelfPropelled, MarkGroupConsts.Tractor, MarkGroupConsts.Trailer, MarkGroupConsts.SemiTrailer };
            foreach (var car in cars.Where(x => x.MarkGroup_Id != null))
            {
                var group = markGroups.FirstOrDefault(x => x.Id == car.MarkGroup_Id);
                // Climbs ParentMarkGroup_Id until a head is reached; e.g. a group whose parent's
                // parent is Trailer takes two steps and yields Trailer's id. A head group itself
                // takes no step. If the chain ends at a null or unknown parent, the operation gets
                // no entry.
                while (group != null && !heads.Contains(group.Id))
                    group = markGroups.FirstOrDefault(x => x.Id == group.ParentMarkGroup_Id);
                // For duplicate operation ids, the first car's result is kept.
                if (group != null && !result.ContainsKey(car.Id))
                    result.Add(car.Id, group.Id);
            }
            return result;
        }

        /// <summary>
        /// The code of the region of the owner's address of each operation, by operation id (the
        /// region found by its name among the active regions); operations without one are left out.
        /// </summary>
        public static Dictionary<long, int> GetDictCarRegionCodeForImns(List<CarImnsView> cars)
        {
            var result = new Dictionary<long, int>();
            List<Region> regions;
            using (var unit = new UnitOfWork(false))
            {
                regions = new RegionDAO(unit).GetAll();
            }
            foreach (var car in cars.Where(x => !string.IsNullOrWhiteSpace(x.Region)))
            {
                // The match is by exact name. A null IsActive counts as active. If several regions
                // share a name, the first in load order wins.
                var region = regions.FirstOrDefault(x => x.Name == car.Region && x.IsActive != false && x.Code != null);
                // Code is non-null here because of the filter above, so Value cannot throw.
                if (region != null && !result.ContainsKey(car.Id))
                    result.Add(car.Id, region.Code.Value);
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Writes the checked operations into one XML file in the folder (its name from
        /// imnsFileName_2016 with {НОМЕР}, {ДАТА}, {ИНН}, {КПП}, {КОД}, or
        /// VO_GTNTS_code_INNKPP_date_number), one document ("Документ") an operation. Each
        /// operation without a document id gets one (kept in its row: the export record stores it,
        /// and the protocol of the tax service names errors by it). Data errors go, with isLogTxt,
        /// into a text file beside the XML (named in filesList: path → text), otherwise they stop
        /// the export. Returns the next file number; messages gets the XML file's path, folderName
        /// its folder, xmlContent its bytes and idZap the file id's bytes.
        /// </summary>
        public int PrintReportImnsXml_2017(ref Dictionary<string, string> filesList, ref string messages, ref string folderName, ref byte[] xmlContent, ref byte[] idZap)
        {
            // Both checks run before any folder or file work, so a rejected call leaves the disk
            // untouched.
            if (carList == null || carList.Count == 0)
                throw new ApplicationException("Не выбраны записи для формирования файла.");
            if (imns == null)
                throw new ApplicationException("Не выбран налоговый орган.");

            var now = DateTime.Now;
            // Made once per call; uppercased and used as the name's number only when useGuid is
            // set.
            var unique = Guid.NewGuid().ToString().ToUpperInvariant();
            var number = useGuid ? unique : imnsFileNumber.ToString("00", CultureInfo.InvariantCulture);
            string fileName;
            if (!string.IsNullOrWhiteSpace(imnsFileName_2016))
            {
                // Placeholders are replaced literally, and a null INN or KPP removes its
                // placeholder; e.g. {КОД}_{НОМЕР} with code 1234 and number 07 gives 1234_07.
                fileName = imnsFileName_2016.Replace("{НОМЕР}", number)
                                            .Replace("{ДАТА}", now.ToString("yyyyMMdd", CultureInfo.InvariantCulture))
                                            .Replace("{ИНН}", inspectorateINN)
                                            .Replace("{КПП}", inspectorateKPP)
                                            .Replace("{КОД}", imns.ImnsCode);
            }
            else
            {
                // E.g. code 1234 with INN and KPP joined without a separator, then the date as
                // yyyyMMdd and the number last.
                fileName = string.Format(CultureInfo.InvariantCulture, "VO_GTNTS_{0}_{1}{2}_{3:yyyyMMdd}_{4}", imns.ImnsCode, inspectorateINN, inspectorateKPP, now, number);
            }
            // Applied to either form, so characters a file system rejects become underscores; this
            // cleaned name is also written as ИдФайл and returned in idZap.
            foreach (var c in Path.GetInvalidFileNameChars())
                fileName = fileName.Replace(c, '_');

            // The field itself changes, so folderName and later calls see the fallback.
            if (string.IsNullOrWhiteSpace(folder))
                folder = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(folder);
            var filePath = Path.Combine(folder, fileName + ".xml");
            var log = new StringBuilder();

            // Keeps each plate's operations together in date order, with OperationTypeForSort
            // breaking ties on the same date; this is also the order of the Документ elements.
            var cars = carList.OrderBy(x => x.IssuedGrz).ThenBy(x => x.OperationDate).ThenBy(x => x.OperationTypeForSort).ToList();
            if (!trailers)
            {
                // Cars of category B with trailers are sent only on request.
                cars = cars.Where(x => !(x.IsTrailer && x.Category == "B")).ToList();
            }

            var xml = new XmlDocument();
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", "windows-1251", null));
            var file = Element(xml, xml, "Файл");
            Attribute(file, "ИдФайл", fileName);
            Attribute(file, "ВерсФорм", FormatVersion);
            Attribute(file, "ТипИнф", informationType);
            // Counted after the trailer filter, so КолДок equals the number of Документ elements
            // written.
            Attribute(file, "КолДок", cars.Count.ToString(CultureInfo.InvariantCulture));
            // The year comes from the first operation in plate order, not the earliest date, and
            // is omitted if that operation has no date.
            if (informationType == "ОбычныеСведения" && cars.Count > 0 && cars[0].OperationDate.HasValue)
                Attribute(file, "ГодПериодОтч", cars[0].OperationDate.Value.Year.ToString(CultureInfo.InvariantCulture));
            if (informationType == "СведенияЗа" && endDate.HasValue)
                Attribute(file, "ДатаПериод", endDate.Value.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture));

            var organisation = Element(xml, file, "СвОргРег");
            Attribute(organisation, "НаимОрг", inspectorateLongPrintName);
            Attribute(organisation, "ИННЮЛ", inspectorateINN);
            Attribute(organisation, "КПП", inspectorateKPP);
            Attribute(organisation, "ОГРН", inspectorateOGRN);
            // Element always creates the node, so ФИООтв appears even when all three names are
            // blank.
            var responsible = Element(xml, organisation, "ФИООтв");
            Attribute(responsible, "Фамилия", inspectorSurname);
            Attribute(responsible, "Имя", inspectorFirstname);
            Attribute(responsible, "Отчество", inspectorMiddlename);

            foreach (var car in cars)
            {
                var what = string.Format("Запись {0} ({1}, владелец {2})", car.Id, car.CarName, car.PersonName);
                if (string.IsNullOrWhiteSpace(car.Document_Id))
                {
                    // Written into the operation object, so it stays even if a later error throws.
                    // Without useGuid, operation 345 gets INN**KPP000000000345, its id padded to
                    // 12 digits.
                    car.Document_Id = useGuid
                        ? Guid.NewGuid().ToString()
                        : string.Format(CultureInfo.InvariantCulture, "{0}**{1}{2}", inspectorateINN, inspectorateKPP, car.Id.ToString(CultureInfo.InvariantCulture).PadLeft(12, '0'));
                }

                var document = Element(xml, file, "Документ");
                Attribute(document, "ИдДок", car.Document_Id);
                // With isCorrecting, every document in the run is marked as a correction.
                if (isCorrecting)
                    Attribute(document, "ПризнКорр", "1");

                var transport = Element(xml, document, "СвТрансп");
                Attribute(transport, "КодОпер", OperationCode(car));
                Attribute(transport, "КодПодр", imns.ImnsSubdivisionCode);
                Attribute(transport, "ДатаОпер", car.OperationDateText);
                var grz = car.IssuedGrz;
                if (deleteSpaceGRZ && grz != null)
                    grz = grz.Replace(" ", "");
                // A blank plate is only logged; the document is still written, without ГосРегЗн.
                if (string.IsNullOrWhiteSpace(grz))
                    Log(log, what + ": не указан государственный регистрационный знак");
                Attribute(transport, "ГосРегЗн", grz);
                var vin = car.VIN;
                // Without this option, a blank VIN leaves ИденНом out and is not logged.
                if (string.IsNullOrWhiteSpace(vin) && fillIdenNomWithDefaultValue)
                    vin = DefaultIdenNom;
                Attribute(transport, "ИденНом", vin);
                Attribute(transport, "Марка", car.Mark);
                long markGroup;
                // The head mark group's id itself is written as КодВид; a null dictionary or a
                // missing entry is an error.
                if (dictCarMarkGroup != null && dictCarMarkGroup.TryGetValue(car.Id, out markGroup))
                    Attribute(transport, "КодВид", markGroup.ToString(CultureInfo.InvariantCulture));
                else
                    Log(log, what + ": не определен вид транспортного средства (группа марки)");
                Attribute(transport, "КодКат", car.Category);
                Attribute(transport, "ГодВып", car.IssueYear?.ToString(CultureInfo.InvariantCulture));
                Attribute(transport, "НомДвиг", car.EngineNumber);
                Attribute(transport, "ЗаводНомер", car.WorkNumberText);
                // Number drops null or zero power, so zero is omitted rather than written as 0.00.
                Attribute(transport, "МощДвЛС", Number(car.EnginePowerLS));
                Attribute(transport, "МощДвКвт", Number(car.EnginePowerKW));
                if (IsCorrectingPower)
                    Attribute(transport, "ПризнКоррМощ", "1");

                var registration = Element(xml, document, "СвРегис");
                Attribute(registration, "ДатаРег", car.RegistrationDateText);
                Attribute(registration, "ДатаСнят", car.DeregistrationDateText);
                Attribute(registration, "СерНомРегДок", car.IssuedSvr);
                Attribute(registration, "ДатаВыдРегДок", car.SvrIssueDateText);

                // Exactly one owner block is written: СведФЛ for a physical person, otherwise
                // СведЮЛРос.
                if (car.IsPhysical)
                {
                    var person = Element(xml, document, "СведФЛ");
                    Attribute(person, "ИННФЛ", car.Inn);
                    Attribute(person, "ДатаРожд", car.BirthDateText);
                    Attribute(person, "МестоРожд", car.BirthPlace);
                    // true maps to 1 and false to 2; null omits Пол.
                    Attribute(person, "Пол", car.Sex == null ? null : (car.Sex.Value ? "1" : "2"));
                    Attribute(person, "КодГражд", car.CitizenshipCode?.ToString(CultureInfo.InvariantCulture));
                    var name = Element(xml, person, "ФИО");
                    Attribute(name, "Фамилия", car.Surname);
                    Attribute(name, "Имя", car.Firstname);
                    Attribute(name, "Отчество", car.Middlename);
                    // Of the person's fields, only the surname is checked.
                    if (string.IsNullOrWhiteSpace(car.Surname))
                        Log(log, what + ": не указана фамилия владельца");
                    var identity = Element(xml, person, "УдЛичнФЛ");
                    Attribute(identity, "КодВидДок", car.IdentityDocumentTypeCode?.ToString(CultureInfo.InvariantCulture));
                    Attribute(identity, "СерНомДок", car.IdentityDocumentNumber);
                    Attribute(identity, "ДатаДок", car.IdentityDocumentIssueDateText);
                    Attribute(identity, "ВыдДок", car.IdentityDocumentIssued);
                }
                else
                {
                    var organisationOwner = Element(xml, document, "СведЮЛРос");
                    Attribute(organisationOwner, "НаимОрг", car.PersonName);
                    Attribute(organisationOwner, "ИННЮЛ", car.Inn);
                    Attribute(organisationOwner, "КПП", car.Kpp);
                    Attribute(organisationOwner, "ОГРН", car.Ogrn);
                    // Only a missing INN is logged for an organisation; KPP and OGRN may be absent
                    // without notice.
                    if (string.IsNullOrWhiteSpace(car.Inn))
                        Log(log, what + ": не указан ИНН организации-владельца");
                }

                var address = Element(xml, document, "АдрМЖ");
                Attribute(address, "Индекс", car.ZipCode);
                int regionCode;
                // A missing region code is not logged; the address is written without КодРегион.
                // Codes are padded to two digits, so 5 becomes 05.
                if (dictCarRegionCode != null && dictCarRegionCode.TryGetValue(car.Id, out regionCode))
                    Attribute(address, "КодРегион", regionCode.ToString("00", CultureInfo.InvariantCulture));
                Attribute(address, "Район", car.RegionDistrict);
                Attribute(address, "Город", car.City);
                Attribute(address, "НаселПункт", car.Village);
                Attribute(address, "Улица", car.Street);
                Attribute(address, "Дом", car.HouseNumber);
                Attribute(address, "Корпус", car.Building);
                Attribute(address, "Кварт", car.ApartmentNumber);
            }

            if (log.Length > 0)
            {
                // Written before the XML under the same base name, so a run with logged errors
                // leaves both files; filesList must be non-null in that case.
                var logPath = Path.Combine(folder, fileName + ".txt");
                File.WriteAllText(logPath, log.ToString(), Encoding.UTF8);
                filesList[logPath] = log.ToString();
            }

            var encoding = Windows1251();
            using (var writer = new StreamWriter(filePath, false, encoding))
            {
                xml.Save(writer);
            }

            // Read back from disk so the bytes match the saved file exactly.
            xmlContent = File.ReadAllBytes(filePath);
            // Holds the file name without its extension, as UTF-8 bytes.
            idZap = Encoding.UTF8.GetBytes(fileName);
            messages = filePath;
            folderName = folder;
            // The counter advances only when it was used in the name; e.g. 7 returns 8, while with
            // GUIDs 7 is returned unchanged.
            return useGuid ? imnsFileNumber : imnsFileNumber + 1;
        }

        /// <summary>The code of the operation: 11 registration, 62 deregistration (65 written off), 42 change.</summary>
        private static string OperationCode(CarImnsView car)
        {
            // Any other type id, including null, falls through to 42.
            if (car.OperationType_Id == 8)
                return "11";
            if (car.OperationType_Id == 14)
                return car.DeregistrationReason_Id == DeregistrationReasonConsts.WriteOff ? "65" : "62";
            return "42";
        }

        private void Log(StringBuilder log, string message)
        {
            // Without isLogTxt, the first data problem ends the export before the XML or text file
            // is saved.
            if (!isLogTxt)
                throw new ApplicationException(message);
            log.AppendLine(message);
        }

        private static string Number(decimal? value)
        {
            // E.g. 75.5 gives 75.50 and 0 gives null, which Attribute then skips.
            return value == null || value == 0 ? null : value.Value.ToString("0.00", CultureInfo.InvariantCulture);
        }

        private static XmlElement Element(XmlDocument xml, XmlNode parent, string name)
        {
            // Appending in call order makes the call sequence the element order in the output.
            var element = xml.CreateElement(name);
            parent.AppendChild(element);
            return element;
        }

        /// <summary>Adds the attribute when it has a value (empty attributes are not written).</summary>
        private static void Attribute(XmlElement element, string name, string value)
        {
            // Whitespace-only values count as empty; written values are trimmed, e.g. " A 123 "
            // becomes "A 123".
            if (!string.IsNullOrWhiteSpace(value))
                element.SetAttribute(name, value.Trim());
        }

        /// <summary>The file's encoding, windows-1251 as declared (UTF-8 where that code page is missing).</summary>
        private static Encoding Windows1251()
        {
            try
            {
                return Encoding.GetEncoding(1251);
            }
            catch (Exception)
            {
                return new UTF8Encoding(false);
            }
        }
    }
}
