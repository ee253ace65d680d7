/*
 * Builds export files for the tax authority from lists of car registration records.
 * PrintReportImnsGIBDD writes one code page 1251 text file: two header lines, then one line per
 * car made of "/code=value" fields. PrintReportImns sorts the records, splits them into
 * individuals and legal entities, derives a file name for each group and hands each non-empty
 * group to PrintReportImnsSub. Both methods build dated subfolders under the given folder, or
 * under Temp beside the executable when no folder is given. Each method advances a caller-supplied
 * file counter and hands it back, so the caller must keep it between calls or names will repeat.
 * CreateZipFile packs files into one flat archive, and CreateAttribute is a small XmlDocument
 * helper.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public static partial class CarReportManager
    {
        /// <summary>
        /// Writes every car in carList as one line of the text file. imnsFileNumber comes back as
        /// imnsGIBDDFileNumber + 1, and fullFileName comes back as the complete path ending in
        /// ".txt". currentRegionCode must be a key of the region table below, or the call fails.
        /// </summary>
        public static void PrintReportImnsGIBDD(List<CarImnsView2> carList, string folder,
                                                Imns imns, Byte currentRegionCode,
                                                int imnsGIBDDFileNumber,
                                                out int imnsFileNumber, out string fullFileName)
        {
            // Everything in this method runs inside this try, including the region lookup and all
            // file I/O. Any failure therefore reaches the caller as an ApplicationException, with
            // the original error as its inner exception.
            try
            {
                // With no folder given, the default is StartupPath/Temp/yyyy/MM/dd built with
                // forward slashes. Backslash segments are appended to it later, and Windows
                // accepts the mixed separators.
                if (String.IsNullOrWhiteSpace(folder))
                    folder = Application.StartupPath.Replace("\\", "/") + "/Temp" + "/" + String.Format("{0:yyyy}/{0:MM}/{0:dd}", DateTime.Now);
                if (!System.IO.Directory.Exists(folder))
                    System.IO.Directory.CreateDirectory(folder);
                // Maps the region code passed in to the number that goes into the file name, the
                // first header line and field 35. The keys are 1 to 79, 83, 86, 87 and 89. Any
                // other code, for example 80, makes the Single lookups throw
                // InvalidOperationException.
                var regions = new Dictionary<int, int>();
                regions.Add(1, 1179);
                regions.Add(2, 1180);
                regions.Add(3, 1181);
                regions.Add(4, 1184);
                regions.Add(5, 1182);
                regions.Add(6, 1174);
                regions.Add(7, 1183);
                regions.Add(8, 1185);
                regions.Add(9, 1191);
                regions.Add(10, 1186);
                regions.Add(11, 1187);
                regions.Add(12, 1188);
                regions.Add(13, 1189);
                regions.Add(14, 1198);
                regions.Add(15, 1190);
                regions.Add(16, 1192);
                regions.Add(17, 1193);
                regions.Add(18, 1194);
                regions.Add(19, 1195);
                regions.Add(20, 1196);
                regions.Add(21, 1197);
                regions.Add(22, 1101);
                regions.Add(23, 1103);
                regions.Add(24, 1104);
                regions.Add(25, 1105);
                regions.Add(26, 1107);
                regions.Add(27, 1108);
                regions.Add(28, 1110);
                regions.Add(29, 1111);
                regions.Add(30, 1112);
                regions.Add(31, 1114);
                regions.Add(32, 1115);
                regions.Add(33, 1117);
                regions.Add(34, 1118);
                regions.Add(35, 1119);
                regions.Add(36, 1120);
                regions.Add(37, 1124);
                regions.Add(38, 1125);
                regions.Add(39, 1127);
                regions.Add(40, 1129);
                regions.Add(41, 1130);
                regions.Add(42, 1132);
                regions.Add(43, 1133);
                regions.Add(44, 1134);
                regions.Add(45, 1137);
                regions.Add(46, 1138);
                regions.Add(47, 1141);
                regions.Add(48, 1142);
                regions.Add(49, 1144);
                regions.Add(50, 1146);
                regions.Add(51, 1147);
                regions.Add(52, 1122);
                regions.Add(53, 1149);
                regions.Add(54, 1150);
                regions.Add(55, 1152);
                regions.Add(56, 1153);
                regions.Add(57, 1154);
                regions.Add(58, 1156);
                regions.Add(59, 1157);
                regions.Add(60, 1158);
                regions.Add(61, 1160);
                regions.Add(62, 1161);
                regions.Add(63, 1136);
                regions.Add(64, 1163);
                regions.Add(65, 1164);
                regions.Add(66, 1165);
                regions.Add(67, 1166);
                regions.Add(68, 1168);
                regions.Add(69, 1128);
                regions.Add(70, 1169);
                regions.Add(71, 1170);
                regions.Add(72, 1171);
                regions.Add(73, 1173);
                regions.Add(74, 1175);
                regions.Add(75, 1176);
                regions.Add(76, 1178);
                regions.Add(77, 1145);
                regions.Add(78, 1140);
                regions.Add(79, 1199);
                regions.Add(83, 1151);
                regions.Add(86, 1162);
                regions.Add(87, 1177);
                regions.Add(89, 1172);
                // The out value is always exactly one more than the number passed in. The caller
                // should store it and pass it back next time, so each new file gets a new sequence
                // number.
                imnsFileNumber = imnsGIBDDFileNumber;
                imnsFileNumber++;
                
                var now = DateTime.Now;
                var now1 = String.Format("{0:dd.MM.yyyy}", now);
                // Adds a dd.MM.yyyy subfolder for the day. CreateDirectory does nothing if that
                // folder already exists.
                folder = PathHelper.RemoveTrailingPathDelimeter(folder) + "\\" + now1;
                System.IO.Directory.CreateDirectory(folder);
                var now2 = String.Format("{0:dd}{0:MM}{0:yy}", now);
                // The name is "RR", then the mapped region value, then the counter padded to four
                // digits, then ddMMyy. For a string argument, "{2:0}" has no effect and the six
                // digits are appended as they are. For example, region 1 maps to 1179, and file
                // number 5 gives "RR11790005" followed by the six date digits.
                var fileName = String.Format("RR{0:00}{1:0000}{2:0}", regions.Single(x => x.Key == currentRegionCode).Value, imnsFileNumber, now2);
                // No extension yet. ".txt" is appended to the name used for the stream and, at the
                // end, to the out value.
                fullFileName = folder + "\\" + fileName;
                //ТС
                List<CarImnsView2> carList2 = new List<CarImnsView2>();

                    carList2 = carList;

                
                // FileMode.Create replaces any file of the same name. A second run on the same day
                // with the same number and region therefore overwrites the earlier file. Text is
                // encoded with the Windows-1251 code page, so Cyrillic field codes and values are
                // written as single bytes.
                using (System.IO.StreamWriter m_streamWriter = new System.IO.StreamWriter(new System.IO.FileStream(fullFileName + ".txt", System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Write), Encoding.GetEncoding(1251)))
                {
                    // First header line: "1251/", the region code padded to two digits, "/", the
                    // mapped value, then "001". Region 1 gives "1251/01/1179001". First and Single
                    // return the same entry here, because dictionary keys are unique.
                    m_streamWriter.WriteLine(String.Format("1251/{1:00}/{0}001", regions.First(x => x.Key == currentRegionCode).Value, currentRegionCode));
                    // Second header line, always the fixed text "&АВТ/3", written before any car
                    // record.
                    m_streamWriter.WriteLine(String.Format("&АВТ/{0}", 3));
                    // Each pass writes one record as consecutive "/code=value" pieces with no
                    // separator, then ends it with a newline. An empty carList still produces a
                    // file that holds only the two header lines.
                    foreach (var car in carList2)
                    {
                        // Fields guarded by a blank or HasValue check are left out of the line
                        // entirely when empty. Text values are cut to the stated width with
                        // Remove(n), so a 25-character number for code 209 keeps only its first 20
                        // characters.
                        if (!String.IsNullOrWhiteSpace(car.Number.Value.ToString()))
                            m_streamWriter.Write(String.Format("/{0}={1}", "209", car.Number.Value.ToString().Count() > 20 ? car.Number.Value.ToString().Remove(20) : car.Number.Value.ToString()));//ИО по базе ГАИ VARCHAR(20)
                        // TypeOperation, CodeTS, CodeRegistrationDocument, PersonType and OwnType
                        // are read through .Value with no check, so each record is expected to
                        // carry them.
                        m_streamWriter.Write(String.Format("/{0}={1}", "01", car.TypeOperation.Value.ToString()));// INT
                        // Dates are written as yyyyMMdd, for example 20240307. This format
                        // contains no dots, so the Replace leaves it unchanged.
                        m_streamWriter.Write(String.Format("/{0}={1}", "02", String.Format("{0:yyyyMMdd}", car.OperationDate).Replace(".", "")));// DATE
                        // The subdivision code comes from imns, not from the car. The same value,
                        // cut to 7 characters, is repeated in every record.
                        if (!String.IsNullOrWhiteSpace(imns.ImnsSubdivisionCode))
                            m_streamWriter.Write(String.Format("/{0}={1}", "202", imns.ImnsSubdivisionCode.Count() > 7 ? imns.ImnsSubdivisionCode.Remove(7) : imns.ImnsSubdivisionCode));//The code of tax authority  CHAR(7)
                        // Spaces are removed before the 10-character cut. "А 123 ВС 77" becomes
                        // "А123ВС77", which fits, whereas cutting first could have dropped real
                        // characters.
                        if (!String.IsNullOrWhiteSpace(car.CurrentGRZ))
                            m_streamWriter.Write(String.Format("/{0}={1}", "03", car.CurrentGRZ.Replace(" ", "").Count() > 10 ? car.CurrentGRZ.Replace(" ", "").Remove(10) : car.CurrentGRZ.Replace(" ", "")));//The registration number  VARCHAR(10)
                        if (!String.IsNullOrWhiteSpace(car.VIN))
                            m_streamWriter.Write(String.Format("/{0}={1}", "05", car.VIN.Count() > 20 ? car.VIN.Remove(20) : car.VIN));//VIN CHAR(20)
                        if (!String.IsNullOrWhiteSpace(car.Mark))
                            m_streamWriter.Write(String.Format("/{0}={1}", "06", car.Mark.Count() > 40 ? car.Mark.Remove(40) : car.Mark));//Brand VARCHAR(40)
                        m_streamWriter.Write(String.Format("/{0}={1}", "07", car.CodeTS.Value.ToString()));//TS type code from the NSI - “TS type codes” INT
                        // CategoryTS is written unconditionally. A null category gives "/08=" with
                        // an empty value, because String.Format renders null arguments as empty
                        // text.
                        m_streamWriter.Write(String.Format("/{0}={1}", "08", car.CategoryTS));//Category VARCHAR(4)
                        if (car.IssueYear.HasValue)
                            m_streamWriter.Write(String.Format("/{0}={1}", "09", car.IssueYear.Value));//YEAR INT
                        if (!String.IsNullOrWhiteSpace(car.EngineNumber))
                            m_streamWriter.Write(String.Format("/{0}={1}", "10", car.EngineNumber.Count() > 20 ? car.EngineNumber.Remove(20) : car.EngineNumber));//The engine number VARCHAR(20)
                        if (!String.IsNullOrWhiteSpace(car.MainAxleNumber))
                            m_streamWriter.Write(String.Format("/{0}={1}", "11", car.MainAxleNumber.Count() > 20 ? car.MainAxleNumber.Remove(20) : car.MainAxleNumber));//The number of the main axle VARCHAR(20)
                        if (!String.IsNullOrWhiteSpace(car.WorkNumber))
                            m_streamWriter.Write(String.Format("/{0}={1}", "12", car.WorkNumber.Count() > 20 ? car.WorkNumber.Remove(20) : car.WorkNumber));//The number of the axle to change VARCHAR(20)
                        // Power is written in horsepower (15) and in kilowatts (15А)
                        // independently. A record may carry both, one or neither.
                        if (car.EnginePowerLS.HasValue)
                            m_streamWriter.Write(String.Format("/{0}={1}", "15", car.EnginePowerLS.Value));//Engine power in HP INT
                        if (car.EnginePowerKW.HasValue)
                            m_streamWriter.Write(String.Format("/{0}={1}", "15А", car.EnginePowerKW.Value));//Engine power in kW INT
                        m_streamWriter.Write(String.Format("/{0}={1}", "21", car.CodeRegistrationDocument.Value));//Document code from the NSI - TS registration document codes INT                        
                        if (!String.IsNullOrWhiteSpace(car.PsmSerieNumber))
                            m_streamWriter.Write(String.Format("/{0}={1}", "22", car.PsmSerieNumber.Count() > 10 ? car.PsmSerieNumber.Remove(10) : car.PsmSerieNumber));//Series and document number VARCHAR(10)
                        if (car.PsmIssueDate.HasValue)
                            m_streamWriter.Write(String.Format("/{0}={1}", "22А", String.Format("{0:yyyyMMdd}", car.PsmIssueDate).Replace(".", "")));//Document issue date DATE
                        // Fields are emitted in this fixed sequence, not in code order (26 comes
                        // before 23). Any change to the line layout must keep this sequence.
                        m_streamWriter.Write(String.Format("/{0}={1}", "26", car.PersonType.Value));//Person type code INT
                        m_streamWriter.Write(String.Format("/{0}={1}", "23", car.OwnType.Value));//The form of ownership code from the  NSI – “Person type codes” INT
                        if (!String.IsNullOrWhiteSpace(car.JuridicalPersonName))
                            m_streamWriter.Write(String.Format("/{0}={1}", "27А", car.JuridicalPersonName.Count() > 100 ? car.JuridicalPersonName.Remove(100) : car.JuridicalPersonName));//The organization name VARCHAR(100)
                        if (!String.IsNullOrWhiteSpace(car.FirstName))
                            m_streamWriter.Write(String.Format("/{0}={1}", "28", car.FirstName.Count() > 25 ? car.FirstName.Remove(25) : car.FirstName));//The name VARCHAR(25)
                        if (!String.IsNullOrWhiteSpace(car.MiddleName))
                            m_streamWriter.Write(String.Format("/{0}={1}", "29", car.MiddleName.Count() > 25 ? car.MiddleName.Remove(25) : car.MiddleName));//The patronymic VARCHAR(25)
                        if (!String.IsNullOrWhiteSpace(car.Inn))
                            m_streamWriter.Write(String.Format("/{0}={1}", "29С", car.Inn.Count() > 12 ? car.Inn.Remove(12) : car.Inn));//INN VARCHAR(12)
                        if (!String.IsNullOrWhiteSpace(car.Kpp))
                            m_streamWriter.Write(String.Format("/{0}={1}", "29В", car.Kpp.Count() > 9 ? car.Kpp.Remove(9) : car.Kpp));//KPP VARCHAR(9)
                        if (!String.IsNullOrWhiteSpace(car.Ogrn))
                            m_streamWriter.Write(String.Format("/{0}={1}", "29D", car.Ogrn.Count() > 15 ? car.Ogrn.Remove(15) : car.Ogrn));//OGRN VARCHAR(15)
                        if (car.BithDate.HasValue)
                            m_streamWriter.Write(String.Format("/{0}={1}", "30", String.Format("{0:yyyyMMdd}", car.BithDate).Replace(".", "")));//Date of birth DATE
                        // The nullable bool becomes a digit: true gives "1" and false gives "2".
                        // When Sex has no value, field 30А is left out.
                        if (car.Sex.HasValue)//Gender INT
                        {
                            if (car.Sex.Value == true)
                                m_streamWriter.Write(String.Format("/{0}={1}", "30А", "1"));
                            else
                                m_streamWriter.Write(String.Format("/{0}={1}", "30А", "2"));
                        }
                        // Place of birth is reduced before writing. If the text contains "РОССИЯ",
                        // every occurrence is removed, and so is one leading comma. "РОССИЯ,ТУЛА"
                        // becomes "ТУЛА", but "РОССИЯ, ТУЛА" keeps its leading space. This test
                        // runs first, but the next branch can still be reached: "РОССИЙСКАЯ
                        // ФЕДЕРАЦИЯ" does not contain "РОССИЯ".
                        if (!String.IsNullOrWhiteSpace(car.BirthPlace) && car.BirthPlace.Count() > 0 && car.BirthPlace.IndexOf("РОССИЯ") >= 0)
                        {
                            var result = car.BirthPlace.Replace("РОССИЯ", "");
                            if (result.Length > 0 && result[0] == ',')
                                result = result.Remove(0, 1);
                            m_streamWriter.Write(String.Format("/{0}={1}", "31", result.Count() > 51 ? result.Remove(51) : result));
                        }
                        else if (!String.IsNullOrWhiteSpace(car.BirthPlace) && car.BirthPlace.Count() > 0 && car.BirthPlace.IndexOf("РОССИЙСКАЯ ФЕДЕРАЦИЯ") >= 0)
                        {
                            // Same treatment as the branch above, for the full name of the
                            // country. "РОССИЙСКАЯ ФЕДЕРАЦИЯ,ТУЛА" becomes "ТУЛА".
                            var result = car.BirthPlace.Replace("РОССИЙСКАЯ ФЕДЕРАЦИЯ", "");
                            if (result.Length > 0 && result[0] == ',')
                                result = result.Remove(0, 1);
                            m_streamWriter.Write(String.Format("/{0}={1}", "31", result.Count() > 51 ? result.Remove(51) : result));
                        }
                        else if (!String.IsNullOrWhiteSpace(car.BirthPlace))
                        {
                            // Otherwise only the text before the first comma is kept. "ТУЛА, УЛ.
                            // ЛЕНИНА" gives index 4 and becomes "ТУЛА". If there is no comma
                            // (index -1), or the comma is at position 0, result stays empty and
                            // the whole place of birth is written instead.
                            int index = car.BirthPlace.IndexOf(",");

                            int length = car.BirthPlace.Count();
                            string result = String.Empty;
                            if (index > 0 && index < length)
                                result = car.BirthPlace.Remove(index, length - index);
                            if (!String.IsNullOrWhiteSpace(result))
                                m_streamWriter.Write(String.Format("/{0}={1}", "31", result.Count() > 51 ? result.Remove(51) : result));
                            else
                                m_streamWriter.Write(String.Format("/{0}={1}", "31", car.BirthPlace.Count() > 51 ? car.BirthPlace.Remove(51) : car.BirthPlace));//Place of birth VARCHAR(50)
                        }
                        if (car.IdentityDocumentTypeCode.HasValue)
                            m_streamWriter.Write(String.Format("/{0}={1}", "32", car.IdentityDocumentTypeCode.Value));//Code of an identity document type from the NSI – “Identity document type codes” INT
                        if (!String.IsNullOrWhiteSpace(car.IdentityDocumentNumber))
                            m_streamWriter.Write(String.Format("/{0}={1}", "33", car.IdentityDocumentNumber.Count() > 20 ? car.IdentityDocumentNumber.Remove(20) : car.IdentityDocumentNumber));//The series and number VARCHAR(20)
                        if (car.IdentityDocumentIssueDate.HasValue)
                            m_streamWriter.Write(String.Format("/{0}={1}", "34", String.Format("{0:yyyyMMdd}", car.IdentityDocumentIssueDate).Replace(".", "")));//Document issue date DATE
                        if (!String.IsNullOrWhiteSpace(car.IdentityDocumentIssued))
                            m_streamWriter.Write(String.Format("/{0}={1}", "34А", car.IdentityDocumentIssued.Count() > 30 ? car.IdentityDocumentIssued.Remove(30) : car.IdentityDocumentIssued));//Issued VARCHAR(250)
                        if (!String.IsNullOrWhiteSpace(car.Citizenship))
                            m_streamWriter.Write(String.Format("/{0}={1}", "34В", car.Citizenship.Count() > 51 ? car.Citizenship.Remove(51) : car.Citizenship));//Nationality VARCHAR(50)
                        // Field 35 carries the mapped region value, such as 1179 for region 1, not
                        // currentRegionCode itself. The "00" format only pads values under 10, so
                        // the four-digit values are written in full.
                        m_streamWriter.Write(String.Format("/{0}={1:00}", "35", regions.Single(x => x.Key == currentRegionCode).Value));//Region code  INT
                        if (!String.IsNullOrWhiteSpace(car.ZipCode))
                            m_streamWriter.Write(String.Format("/{0}={1}", "212", car.ZipCode.Count() > 6 ? car.ZipCode.Remove(6) : car.ZipCode));//Zip code VARCHAR(15)
                        if (car.InspectorateCode.HasValue)
                            m_streamWriter.Write(String.Format("/{0}={1}", "213", car.InspectorateCode.Value));//Inspectorate code INT
                        if (!String.IsNullOrWhiteSpace(car.RegionDistrict))
                            m_streamWriter.Write(String.Format("/{0}={1}", "214", car.RegionDistrict.Count() > 50 ? car.RegionDistrict.Remove(50) : car.RegionDistrict));//Region district VARCHAR(50)
                        if (!String.IsNullOrWhiteSpace(car.City))
                            m_streamWriter.Write(String.Format("/{0}={1}", "215", car.City.Count() > 50 ? car.City.Remove(50) : car.City));//City VARCHAR(50)
                        if (!String.IsNullOrWhiteSpace(car.Village))
                            m_streamWriter.Write(String.Format("/{0}={1}", "216", car.Village.Count() > 50 ? car.Village.Remove(50) : car.Village));//Village VARCHAR(50)
                        if (!String.IsNullOrWhiteSpace(car.Street))
                            m_streamWriter.Write(String.Format("/{0}={1}", "217", car.Street.Count() > 50 ? car.Street.Remove(50) : car.Street));//Street VARCHAR(50)
                        if (!String.IsNullOrWhiteSpace(car.HouseNumber))
                            m_streamWriter.Write(String.Format("/{0}={1}", "218", car.HouseNumber.Count() > 8 ? car.HouseNumber.Remove(8) : car.HouseNumber));//House number VARCHAR(8)
                        if (!String.IsNullOrWhiteSpace(car.Building))
                            m_streamWriter.Write(String.Format("/{0}={1}", "219", car.Building.Count() > 8 ? car.Building.Remove(8) : car.Building));//VARCHAR(8)
                        if (!String.IsNullOrWhiteSpace(car.ApartmentNumber))
                            m_streamWriter.Write(String.Format("/{0}={1}", "220", car.ApartmentNumber.Count() > 8 ? car.ApartmentNumber.Remove(8) : car.ApartmentNumber));//Apartment number VARCHAR(8)
                        // Ends the record. Each car occupies exactly one line of the file.
                        m_streamWriter.Write(m_streamWriter.NewLine);
                    }
                    // Reached only after every record has been written. The extension is added to
                    // the out path here, inside the using, before the writer is flushed and
                    // closed.
                    fullFileName = fullFileName + ".txt";
                }
                
                
            }
            catch (Exception ex)
            {
                // Wraps any failure from this method, including a missing region key, in one
                // ApplicationException, with the original exception as its inner exception.
                throw new ApplicationException("Ошибка при формировании файла .xml", ex);
            }
        }

        /// <summary>
        /// Exports individuals and legal entities as separate files and returns the next free file
        /// number. imnsFileNumber is advanced once for each group that actually had records. For
        /// example, starting at 3 with both groups non-empty, the individuals' file uses 03, the
        /// legal entities' file uses 04, and 5 is returned. isPhysical null exports both groups,
        /// true only individuals, false only legal entities.
        /// </summary>
        public static int PrintReportImns(bool? isPhysical, List<CarImnsView> carList, string folder,
                                          bool archive, bool volume, bool trailers,
                                          Imns imns, string inspectorateINN, string inspectorateKPP,  string inspectorateOGRN, 
                                          string inspectorPost,
                                          string inspectorSurname, string inspectorFirstname, string inspectorMiddlename,
                                          string inspectorateName, string inspectorateAddress, 
                                          Byte regionCode,
                                          string inspectorateBossName, string inspectorateBossPost,
                                          string imnsFileName,
                                          int imnsFileNumber, bool imnsMoverType, string templatesType, List<string> listFilesToZip = null)
        {
            // The record counter starts at 1 and is passed by ref to both PrintReportImnsSub
            // calls. Any change made during the first group is seen by the second.
            int id = 1;
            var physicalString = "ФЛ";
            var juridicalString = "ЮЛ";
            // The trim runs before the try blocks, so inspectorateKPP must not be null. A null
            // here throws directly, without the ApplicationException wrapper.
            inspectorateKPP = inspectorateKPP.Trim();
            if (String.IsNullOrWhiteSpace(folder))
                folder = Application.StartupPath.Replace("\\", "/") + "/Temp" + "/" + String.Format("{0:yyyy}/{0:MM}/{0:dd}", DateTime.Now);
            if (!System.IO.Directory.Exists(folder))
                System.IO.Directory.CreateDirectory(folder);

            // Strips a trailing separator so that the "\\" segments added below do not produce a
            // doubled delimiter.
            folder = PathHelper.RemoveTrailingPathDelimeter(folder);
            var now = DateTime.Now;
            var now1 = String.Format("{0:dd.MM.yyyy}", now);
            // Records are ordered by IssuedGrz, then OperationDate, then OperationTypeForSort. The
            // Where filters below keep this order within each group.
            carList = carList.OrderBy(x => x.IssuedGrz).ThenBy(x=>x.OperationDate).ThenBy(x=>x.OperationTypeForSort).ToList();
            //физические лица
            try
            {
                // If this block throws, the exception is wrapped at the catch below. The
                // legal-entity block then never runs, and the caller gets no file number back.
                if (isPhysical == null || isPhysical == true)
                {
                    string fileName = null;
                    if (!String.IsNullOrWhiteSpace(imnsFileName))
                    {
                        fileName = imnsFileName;
                        // The configured template can hold placeholders. "{НОМЕР}" becomes the
                        // file number padded to two digits, and "{ГОД}" becomes the last digit of
                        // the year. "TA{НОМЕР}{ГОД}" with number 7, in a year ending in 4, gives
                        // "TA074".
                        fileName = fileName.Replace("{НОМЕР}", String.Format("{0:00}", imnsFileNumber));
                        fileName = fileName.Replace("{ГОД}", String.Format("{0:0}", now.Year.ToString().Last()));
                    }
                    else
                    {
                        // Without a template, the name is "TA", then INN characters 5 to 7
                        // (Substring(4, 3)), then the two-digit number, then the last digit of the
                        // year. INN "1234567890" with number 3 gives "TA56703" plus that digit. An
                        // INN shorter than 7 characters or null drops the middle part.
                        fileName = String.Format("TA{0}{1:00}{2:0}", inspectorateINN != null && inspectorateINN.Length >= 7 ? inspectorateINN.Substring(4, 3) : String.Empty,
                                                                        imnsFileNumber,
                                                                        now.Year.ToString().Last());
                    }
                    // A template that ends up blank is rejected before any folder or file is
                    // touched.
                    if (String.IsNullOrWhiteSpace(fileName))
                        throw new ApplicationException("Пустое имя файла экспорта в ФНС. Исправьте имя файла в Опциях.");
                    // Output goes to folder\dd.MM.yyyy\ФЛ. The file name is passed on without an
                    // extension.
                    var folderPhysical = folder + "\\" + now1 + "\\" + physicalString;
                    var fullFileNamePhysical = folderPhysical + "\\" + fileName;
                    if (carList.Where(x => x.IsPhysical).Count() > 0)
                    {
                        PrintReportImnsSub(true, carList.Where(x => x.IsPhysical).ToList(), folderPhysical, fullFileNamePhysical, now,
                                           archive, volume, trailers,
                                       imns, inspectorateINN, inspectorateKPP, inspectorateOGRN, inspectorPost, inspectorSurname, inspectorFirstname, inspectorMiddlename,
                                       inspectorateName, inspectorateAddress, regionCode,
                                       inspectorateBossName, inspectorateBossPost,
                            ref id, imnsMoverType, templatesType, listFilesToZip);
                        // The number is advanced only when a file was produced. An empty group
                        // leaves the counter unchanged for the next group.
                        imnsFileNumber++;
                    }
                }

            }
            catch (Exception ex)
            {
                throw new ApplicationException("Ошибка при экспорте ФЛ.", ex);
            }
            //юридические лица
            try
            {
                if (isPhysical == null || isPhysical == false)
                {
                    // Shifts the timestamp passed to the legal-entity export by one second, so the
                    // two calls receive different times. The dated folder name was already fixed
                    // in now1 and does not change. The year digit used in the name is taken from
                    // the shifted time.
                    now = now.AddSeconds(1);
                    string fileName = null;
                    if (!String.IsNullOrWhiteSpace(imnsFileName))
                    {
                        fileName = imnsFileName;
                        fileName = fileName.Replace("{НОМЕР}", String.Format("{0:00}", imnsFileNumber));
                        fileName = fileName.Replace("{ГОД}", String.Format("{0:0}", now.Year.ToString().Last()));
                    }
                    else
                    {
                        fileName = String.Format("TA{0}{1:00}{2:0}", inspectorateINN != null && inspectorateINN.Length >= 7 ? inspectorateINN.Substring(4, 3) : String.Empty,
                                                                        imnsFileNumber,
                                                                        now.Year.ToString().Last());
                    }
                    if (String.IsNullOrWhiteSpace(fileName))
                        throw new ApplicationException("Пустое имя файла экспорта в ФНС. Исправьте имя файла в Опциях.");
                    // Same layout as the individuals' branch, but in the ЮЛ subfolder and with the
                    // file number as already advanced by that branch.
                    var folderPhysical = folder + "\\" + now1 + "\\" + juridicalString;
                    var fullFileNamePhysical = folderPhysical + "\\" + fileName;
                    if (carList.Where(x => !x.IsPhysical).Count() > 0)
                    {
                        PrintReportImnsSub(false, carList.Where(x => !x.IsPhysical).ToList(), folderPhysical, fullFileNamePhysical, now,
                                           archive, volume, trailers,
                                       imns, inspectorateINN, inspectorateKPP, inspectorateOGRN, inspectorPost, inspectorSurname, inspectorFirstname, inspectorMiddlename,
                                       inspectorateName, inspectorateAddress, regionCode,
                                       inspectorateBossName, inspectorateBossPost,
                            ref id, imnsMoverType, templatesType, listFilesToZip);
                        imnsFileNumber++;
                    }
                }
               

            }
            catch (Exception ex)
            {
                throw new ApplicationException("Ошибка при экспорте ЮЛ.", ex);
            }
            // This value is the next unused number, and the caller should store it for the next
            // export.
            return imnsFileNumber;
        }

        /// <summary>
        /// Writes every path in listFiles into a new archive at zipPath, replacing any file already
        /// there. Each entry is named by the file name alone, so folder structure is not kept
        /// inside the archive.
        /// </summary>
        public static void CreateZipFile(List<string> listFiles, string zipPath)
        {
            try
            {
                using (var fsOut = System.IO.File.Create(zipPath))
                {
                    using (var zipStream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(fsOut))
                    {
                        // Data is copied in 4096-byte chunks, so large files are never loaded into
                        // memory whole.
                        byte[] buffer = new byte[4096];
                        foreach (var d in listFiles)
                        {
                            var fsInput = System.IO.File.OpenRead(d);
                            var entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(System.IO.Path.GetFileName(d));
                            // The entry's size is set from the source file's length before any
                            // data is written to it.
                            entry.Size = fsInput.Length;
                            // Starting a new entry also closes the previous one. Only the last
                            // entry needs the explicit CloseEntry after the loop.
                            zipStream.PutNextEntry(entry);
                            int readed = fsInput.Read(buffer, 0, buffer.Length);
                            while (readed > 0)
                            {
                                zipStream.Write(buffer, 0, readed);
                                readed = fsInput.Read(buffer, 0, buffer.Length);
                            }
                            fsInput.Close();
                        }
                        zipStream.CloseEntry();
                        // With IsStreamOwner set, closing zipStream also closes fsOut. The outer
                        // using then disposes a stream that is already closed.
                        zipStream.IsStreamOwner = true;                     
                        zipStream.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error, such as a file that cannot be opened, is wrapped with the original as
                // the inner exception. The archive written so far may be left incomplete at
                // zipPath.
                throw new ApplicationException("Ошибка при архивации данных.", ex);
            }
        }

        /// <summary>
        /// Creates an attribute owned by doc and sets its value, but does not attach it to any
        /// element. Callers must add the returned attribute to an element's Attributes themselves.
        /// </summary>
        private static XmlAttribute CreateAttribute(XmlDocument doc, string attrName, string attrValue)
        {
            var result = doc.CreateAttribute(attrName);
            result.Value = attrValue;
            return result;
        }
    }
}
