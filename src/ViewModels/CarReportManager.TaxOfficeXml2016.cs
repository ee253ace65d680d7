/*
 * Builds one XML export file describing vehicle registration operations. It writes a root "Файл"
 * element carrying the file identity and record count, followed by an organisation block for the
 * issuing inspectorate with its parsed address and head's name. After that it adds one "Документ"
 * element per car record, holding the vehicle, its registration certificate, the owner (foreign
 * company, person or Russian company), the owner's address and, for persons, an identity document.
 * Missing owner or vehicle data is passed to ImnsHelper.LogOrShowException together with a shared
 * filePart string. Any text left in filePart is written to a .txt log beside the XML and
 * registered in dictFiles. The method returns the file counter, which advances only under the
 * default naming scheme.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.AddressParser.KLADR;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Registration.Controls;
using IS.DaldeNia.UI.Registration.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using IS.DaldeNia.Platform.Common;
using System.Data;
using ICSharpCode.SharpZipLib.Zip;
using IS.DaldeNia.DAL;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public static partial class CarReportManager
    {

        /// <summary>
        /// Returns imnsFileNumber and sets xmlfilePath to
        /// "&lt;folder&gt;\&lt;dd.MM.yyyy&gt;\&lt;fileName&gt;.xml". The counter is incremented
        /// only when neither resultFileName nor imnsFileName_2016 is given and useGuid is false.
        /// Every failure reaches the caller wrapped in ApplicationException: failures inside the
        /// XML stage are wrapped twice, first as "Ошибка при формировании файла .xml" and then as
        /// "Ошибка при экспорте лица".
        /// </summary>
        public static int PrintReportImnsXml_2016(
            List<CarImnsView> carList,
            string folder,
            bool archive,
            bool volume,
            bool trailers,
            Imns imns,
            string informationType,
            bool useGuid,
            bool isLogTxt,
            string inspectorateINN, 
            string inspectorateKPP,
            byte currentRegionCode,
            string inspectorateBossName,
            string inspectorateBossPost,
            string inspectorateAddress,
            int inspectorateCode,
            string inspectorateName, 
            string inspectorateOGRN,
            string inspectoratePhoneNumber,
            List<Region> listRegion, 
            Dictionary<long, int> dictCarRegionCode,
            Dictionary<long, long> dictCarMarkGroup,
            ref Dictionary<string, string> dictFiles, 
            string imnsFileName_2016, 
            int imnsFileNumber, 
            out string xmlfilePath,
            string resultFileName = null)
        {

            // A blank folder falls back to a dated tree under the application's Temp directory.
            // Backslashes in the startup path become forward slashes, and year, month and day
            // subfolders are appended in the form ".../Temp/yyyy/MM/dd".
            if (String.IsNullOrWhiteSpace(folder))
            {
                string folder1 = Application.StartupPath.Replace(@"\", "/") + "/Temp";
                folder = string.Format(@"{0}/{1:yyyy}/{1:MM}/{1:dd}", folder1, System.DateTime.Now);
            } 

            // The base folder is created up front even when carList is empty. The per-day
            // subfolder is only created later, when there are records to write.
            if (!Directory.Exists(folder))
            { 
                Directory.CreateDirectory(folder);
            }

            // The KPP is trimmed once here, so the file name, the ИдДок values and the
            // organisation attributes all use the same trimmed value. A null KPP throws at this
            // point and is wrapped by the outer catch.
            inspectorateKPP = inspectorateKPP.Trim();

            // num stays empty unless useGuid is set. This single GUID is used only for the file
            // name; each document later receives its own fresh GUID.
            var num = "";

            if (useGuid)
            {
                num = Guid.NewGuid().ToString();
            }

            // A single timestamp feeds both the {ДАТА}/yyyyMMdd part of the name and the
            // dd.MM.yyyy subfolder, so the two always agree.
            DateTime operationDate = DateTime.Now;

            var fileFolder = string.Format(@"{0:dd.MM.yyyy}", operationDate);

            try
            {
                string fileName = null;

                // Name precedence is resultFileName as given, then the imnsFileName_2016 template,
                // then the built-in VO_AVTOTS pattern.
                if (!String.IsNullOrWhiteSpace(resultFileName))
                {
                    fileName = resultFileName;
                }

                else if (!String.IsNullOrWhiteSpace(imnsFileName_2016))
                {
                    fileName = imnsFileName_2016;
                    if (useGuid)
                    {
                        // In the template, {НОМЕР} becomes either the GUID or the counter padded
                        // to at least two digits: 7 gives "07" and 123 stays "123". The counter is
                        // not incremented on this path.
                        fileName = fileName.Replace("{НОМЕР}", String.Format("{0}", num));
                    }
                    else
                    {
                        fileName = fileName.Replace("{НОМЕР}", String.Format("{0:00}", imnsFileNumber));
                    }
                    // The remaining placeholders are replaced only if present. {ДАТА} becomes
                    // yyyyMMdd, {ИНН} and {КПП} the inspectorate values, and {КОД} the ImnsCode.
                    fileName = fileName.Replace("{ДАТА}", String.Format("{0:yyyyMMdd}", operationDate));
                    fileName = fileName.Replace("{ИНН}", String.Format("{0}", inspectorateINN));
                    fileName = fileName.Replace("{КПП}", String.Format("{0}", inspectorateKPP));
                    fileName = fileName.Replace("{КОД}", String.Format("{0}", imns.ImnsCode));
                }
                else
                {
                    if (useGuid)
                    {
                        // The default name reads
                        // VO_AVTOTS_<ImnsCode>_<INN><KPP>_<yyyyMMdd>_<suffix>. INN and KPP are
                        // joined with no separator, and the suffix is the GUID here.
                        fileName = string.Format(@"VO_AVTOTS_{0}_{1}{2}_{3:yyyyMMdd}_{4}", imns.ImnsCode, inspectorateINN, inspectorateKPP, operationDate, num);
                    }
                    else
                    {
                        // The non-GUID default uses the two-digit counter and then advances it, so
                        // the caller receives the next number through the return value. For
                        // example, 3 produces "_03" and returns 4.
                        fileName = string.Format(@"VO_AVTOTS_{0}_{1}{2}_{3:yyyyMMdd}_{4:00}", imns.ImnsCode, inspectorateINN, inspectorateKPP, operationDate, imnsFileNumber);
                        imnsFileNumber++;
                    }
                }

                var filePart = "";
                var filePath = "";


                // This check is only reachable with a blank name when the template itself is empty
                // of usable text. The message tells the user to correct the name in the options.
                if (String.IsNullOrWhiteSpace(fileName))
                {
                    throw new ApplicationException("Пустое имя файла экспорта в ФНС. Исправьте имя файла в Опциях.");
                }


                // The dated subfolder uses a backslash separator, while the fallback folder built
                // above uses forward slashes. Windows accepts both.
                var dirPath = folder + @"\" + fileFolder;
                filePath = dirPath + @"\" + fileName;

                // With no records, no XML or log is written. xmlfilePath is still set to the path
                // that would have been used, and the counter is still returned.
                if (carList.Count > 0)
                {
                    Directory.CreateDirectory(dirPath);

                    var _informationType = informationType;
                    try
                    {

                        var xmlDoc = new XmlDocument();
                        // XmlDocument.Save writes using the encoding named in this declaration, so
                        // the saved file is windows-1251.
                        var xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "windows-1251", null);
                        xmlDoc.AppendChild(xmldecl);
                        var file = xmlDoc.CreateElement("Файл");
                        xmlDoc.AppendChild(file);
                        //АВТОТС

                        file.Attributes.Append(CreateAttribute(xmlDoc, "ИдФайл", fileName));
                        file.Attributes.Append(CreateAttribute(xmlDoc, "ВерсФорм", "4.04"));
                        file.Attributes.Append(CreateAttribute(xmlDoc, "ТипИнф", _informationType));
                        // КолДок equals carList.Count, which matches the number of "Документ"
                        // elements because the loop below adds exactly one per record.
                        file.Attributes.Append(CreateAttribute(xmlDoc, "КолДок", carList.Count.ToString()));

                        // The report year is taken from the first record in the caller's order,
                        // since sorting happens later. It requires that record's OperationDate to
                        // have a value.
                        if (_informationType == ФайлТипИнф._0.ToString())
                        {
                            file.Attributes.Append(CreateAttribute(xmlDoc, "ГодПериодОтч", carList.FirstOrDefault().OperationDate.Value.Year.ToString()));
                        }

                        var xmlSvOrgReg = xmlDoc.CreateElement("СвОргРег");
                        file.AppendChild(xmlSvOrgReg);
                        xmlSvOrgReg.Attributes.Append(CreateAttribute(xmlDoc, "НаимОрг", inspectorateName));
                        xmlSvOrgReg.Attributes.Append(CreateAttribute(xmlDoc, "ИННЮЛ", inspectorateINN));
                        xmlSvOrgReg.Attributes.Append(CreateAttribute(xmlDoc, "КПП", inspectorateKPP));
                        xmlSvOrgReg.Attributes.Append(CreateAttribute(xmlDoc, "ОГРН", inspectorateOGRN));
                        // A phone number is mandatory. Without it the export stops here, before
                        // anything is saved.
                        if (!String.IsNullOrWhiteSpace(inspectoratePhoneNumber))
                        {
                            xmlSvOrgReg.Attributes.Append(CreateAttribute(xmlDoc, "Тлф", inspectoratePhoneNumber));
                        }
                        else
                        {
                            throw new ApplicationException("Не заполнен телефон инспекции!");
                        }
                        Address inspectorateAddressObject = null;
                        try
                        {
                            // The address is upper-cased before parsing. Any failure, including a
                            // null address that throws on ToUpper, is replaced with a single
                            // user-facing message.
                            inspectorateAddressObject = new AddressParserFromString(inspectorateAddress.ToUpper(), listRegion).GetAddressObject();
                        }
                        catch
                        {
                            throw new ApplicationException("Адрес гостехнадзора не заполнен или заполнен некорректно.");
                        }
                        var xmlAdrRFReg = xmlDoc.CreateElement("АдрРФРег");
                        xmlSvOrgReg.AppendChild(xmlAdrRFReg);
                        if (!string.IsNullOrWhiteSpace(inspectorateAddressObject.ZipCode))
                        {
                            xmlAdrRFReg.Attributes.Append(CreateAttribute(xmlDoc, "Индекс", inspectorateAddressObject.ZipCode));
                        }
                        // The region code comes from currentRegionCode rather than the parsed
                        // address, and is padded to two digits: 5 becomes "05".
                        xmlAdrRFReg.Attributes.Append(CreateAttribute(xmlDoc, "КодРегион", currentRegionCode.ToString().PadLeft(2, '0')));
                        if (!string.IsNullOrWhiteSpace(inspectorateAddressObject.RegionDistrict))
                        {
                            xmlAdrRFReg.Attributes.Append(CreateAttribute(xmlDoc, "Район", StringExtensions.Left(inspectorateAddressObject.RegionDistrict, 50)));
                        }
                        // City takes priority over settlement, so at most one of Город or
                        // НаселПункт is written. Each address part is cut to 50 characters.
                        if (!string.IsNullOrWhiteSpace(inspectorateAddressObject.City))
                        {
                            xmlAdrRFReg.Attributes.Append(CreateAttribute(xmlDoc, "Город", StringExtensions.Left(inspectorateAddressObject.City, 50)));
                        }
                        else if (!string.IsNullOrWhiteSpace(inspectorateAddressObject.Village))
                        {
                            xmlAdrRFReg.Attributes.Append(CreateAttribute(xmlDoc, "НаселПункт", StringExtensions.Left(inspectorateAddressObject.Village, 50)));
                        }

                        if (!string.IsNullOrWhiteSpace(inspectorateAddressObject.Street))
                        {
                            xmlAdrRFReg.Attributes.Append(CreateAttribute(xmlDoc, "Улица", StringExtensions.Left(inspectorateAddressObject.Street, 50)));
                        }
                        if (!string.IsNullOrWhiteSpace(inspectorateAddressObject.HouseNumber))
                        {
                            xmlAdrRFReg.Attributes.Append(CreateAttribute(xmlDoc, "Дом", StringExtensions.Left(inspectorateAddressObject.HouseNumber, 50)));
                        }
                        if (!string.IsNullOrWhiteSpace(inspectorateAddressObject.Building))
                        {
                            xmlAdrRFReg.Attributes.Append(CreateAttribute(xmlDoc, "Корпус", StringExtensions.Left(inspectorateAddressObject.Building, 50)));
                        }
                        if (!string.IsNullOrWhiteSpace(inspectorateAddressObject.ApartmentNumber))
                        {
                            xmlAdrRFReg.Attributes.Append(CreateAttribute(xmlDoc, "Кварт", StringExtensions.Left(inspectorateAddressObject.ApartmentNumber, 50)));
                        }

                        // The head's name is split on single spaces and needs at least two parts.
                        // "A B C D" gives surname A, first name B and patronymic "C D". A one-word
                        // name omits ФИОРук entirely.
                        if (!String.IsNullOrWhiteSpace(inspectorateBossName) && inspectorateBossName.Split(' ').Length > 1)
                        {
                            string[] fio = inspectorateBossName.Split(' ');
                            if (fio.Length > 1)
                            {
                                string last_name = fio[0];
                                string first_name = fio[1];
                                string patronymic = "";
                                if (fio.Length > 2)
                                {
                                    for (int i = 2; i < fio.Length; i++)
                                    {
                                        patronymic += " " + fio[i];
                                    }
                                }
                                patronymic = patronymic.Trim();

                                var xmlFIORuk = xmlDoc.CreateElement("ФИОРук");
                                xmlSvOrgReg.AppendChild(xmlFIORuk);
                                xmlFIORuk.Attributes.Append(CreateAttribute(xmlDoc, "Фамилия", last_name.Left(60)));
                                xmlFIORuk.Attributes.Append(CreateAttribute(xmlDoc, "Имя", first_name.Left(60)));
                                if (!String.IsNullOrWhiteSpace(patronymic))
                                {
                                    xmlFIORuk.Attributes.Append(CreateAttribute(xmlDoc, "Отчество", patronymic.Left(60)));
                                }
                            }
                        }

                        // Records are ordered by Number, then Car_Id, then an operation rank. The
                        // rank reuses the numeric code values, so for the same car a first
                        // registration (11) precedes a deregistration (62 or 65). Types without a
                        // rank get 65535 and sort last.
                        carList = carList.OrderBy(item => item.Number).ThenBy(item => item.Car_Id).ThenBy(item =>
                        {
                            if (item.OperationType_Id == 8)
                            {
                                return 11; //Первая регистрация ТС на территории Российской Федерации
                            }
                            else if (item.OperationType_Id == 14)
                            {
                                if (item.DeregistrationReason_Id != null && item.DeregistrationReason_Id == DeregistrationReasonConsts.WriteOff)
                                {
                                    return 65; //прекращение регистрации ТС на территории Российской Федерации в связи со снятием с учета - уничтожением
                                }

                                return 62; //прекращение регистрации ТС на территории Российской Федерации по инициативе собственника в других случаях
                            }
                            else if (item.OperationType_Id == 25)
                            {
                                return 42; //Изменение идентификационных признаков	
                            }
                            else if (item.OperationType_Id == PlatformOperationTypeConsts.CarAggregateWithoutPsmOperation)
                            {
                                return 44; //Временная замена регистрационных агрегатов
                            }
                            else if (item.OperationType_Id == PlatformOperationTypeConsts.CarDuplicateOperation)
                            {
                                return 42; //Изменение идентификационных признаков	
                            }
                            else
                            {
                                return 65535;
                            }
                        }).ToList();

                        foreach (var car in carList)
                        {
                            var xmlDocument = xmlDoc.CreateElement("Документ");
                            file.AppendChild(xmlDocument);

                            // ИдДок is either a fresh GUID per document or INN + "**" + KPP +
                            // Number padded to 12 digits. For example, Number 345 becomes
                            // "000000000345". The padded form requires Number to have a value.
                            if (useGuid)
                            {
                                xmlDocument.Attributes.Append(CreateAttribute(xmlDoc, "ИдДок", Guid.NewGuid().ToString()));
                            }
                            else
                            {
                                xmlDocument.Attributes.Append(CreateAttribute(xmlDoc, "ИдДок", string.Format(@"{0}**{1}{2}", inspectorateINN, inspectorateKPP, car.Number.Value.ToString().PadLeft(12, '0'))));
                            }

                            /*--------------Car block---------------*/
                            var xmlSvObTr = xmlDoc.CreateElement("СвТрансп");
                            xmlDocument.AppendChild(xmlSvObTr);

                            var carOperationTypeCode = string.Empty;
                            // Operation types map to КодОпер codes as follows: 8 gives 11, and 14
                            // gives 65 for a write-off reason or 62 otherwise. Type 25, type 97,
                            // the aggregate-replacement operation and the duplicate operation map
                            // to 42 or 44. Any other type throws, which aborts the whole export
                            // rather than only this record.
                            if (car.OperationType_Id == 8)
                            {
                                carOperationTypeCode = "11"; //Первая регистрация ТС на территории Российской Федерации
                            }
                            else if (car.OperationType_Id == 14)
                            {
                                if (car.DeregistrationReason_Id != null && car.DeregistrationReason_Id == DeregistrationReasonConsts.WriteOff)
                                {
                                    carOperationTypeCode = "65"; //прекращение регистрации ТС на территории Российской Федерации в связи со снятием с учета - уничтожением
                                }
                                else
                                {
                                    carOperationTypeCode = "62"; //прекращение регистрации ТС на территории Российской Федерации по инициативе собственника в других случаях
                                }
                            }
                            else if (car.OperationType_Id == 25 || car.OperationType_Id == 97)
                            {
                                carOperationTypeCode = "42"; //Изменение идентификационных признаков	
                            }
                            else if (car.OperationType_Id == PlatformOperationTypeConsts.CarAggregateWithoutPsmOperation)
                            {
                                carOperationTypeCode = "44"; //Временная замена регистрационных агрегатов
                            }
                            else if (car.OperationType_Id == PlatformOperationTypeConsts.CarDuplicateOperation)
                            {
                                carOperationTypeCode = "42"; //Изменение идентификационных признаков	
                            }
                            else
                            {
                                throw new Exception($"Неизвестный тип операции {car.OperationType_Id}. Обязательный тэг \"КодОпер\" отсутствует");

                            }

                            if (!String.IsNullOrEmpty(carOperationTypeCode))
                            {
                                xmlSvObTr.Attributes.Append(CreateAttribute(xmlDoc, "КодОпер", carOperationTypeCode));
                            }
                            else
                            {
                                // The helper receives filePart by reference. Whatever text it
                                // leaves there after the loop is written to the .txt log and
                                // prefixed with the "Выгрузка не завершена" notice.
                                ImnsHelper.LogOrShowException(isLogTxt, $"У машины {car.CarName} c Id = {car.Car_Id} владельца {car.PersonName} не указан код технологической операции", ref filePart);
                            }

                            xmlSvObTr.Attributes.Append(CreateAttribute(xmlDoc, "КодПодр", imns.ImnsSubdivisionCode));
                            xmlSvObTr.Attributes.Append(CreateAttribute(xmlDoc, "ДатаОпер", car.OperationDateText));

                            if (!String.IsNullOrWhiteSpace(car.IssuedGrz))
                            {
                                xmlSvObTr.Attributes.Append(CreateAttribute(xmlDoc, "ГосРегЗн", car.IssuedGrz));
                            }
                            else
                            {
                                ImnsHelper.LogOrShowException(isLogTxt, $"У машины {car.CarName} c Id = {car.Car_Id} владельца {car.PersonName} отсутствует ГРЗ", ref filePart);
                            }

                            if (!String.IsNullOrWhiteSpace(car.VIN))
                            {
                                // The placeholder check compares the upper-cased, trimmed VIN
                                // against the listed "no number" spellings. When it passes, the
                                // attribute receives car.VIN as stored.
                                var vin = car.VIN.ToUpper().Trim();
                                if (!string.IsNullOrWhiteSpace(vin) && vin != "Б/Н" && vin != "Б\\Н" && vin != "ОТС" && vin != "ОТС." && vin != "НОМЕР ОТСУТСТВУЕТ" && vin != "ОТСУТСТВУЕТ" && vin != "БЕЗ НОМЕРА")
                                    xmlSvObTr.Attributes.Append(CreateAttribute(xmlDoc, "ИденНом", car.VIN));
                            }

                            xmlSvObTr.Attributes.Append(CreateAttribute(xmlDoc, "Марка", StringExtensions.Left(car.Mark, 40)));

                            xmlSvObTr.Attributes.Append(CreateAttribute(xmlDoc, "КодВид", car.CarType2018));
                            // These defaults stand when MarkGroup_Id is set but dictCarMarkGroup
                            // has no entry for car.Id; that case is not logged. An unrecognised
                            // group is logged and also keeps the defaults.
                            string typeCode = "31"; //другие тракторы
                            string categoryCode = "K"; //условно пригодные для эксплуатации

                            if (car.MarkGroup_Id != null)
                            {
                                long markGroupValue;

                                // The lookup key is car.Id, not MarkGroup_Id, so the caller must
                                // build dictCarMarkGroup keyed by record Id.
                                if (dictCarMarkGroup.TryGetValue(car.Id, out markGroupValue))
                                {
                                    if (markGroupValue == MarkGroupConsts.Main || markGroupValue == MarkGroupConsts.SelfPropelled)
                                    {
                                        typeCode = "32"; //прочие самоходные машины
                                        categoryCode = "K"; //условно пригодные для эксплуатации
                                    }
                                    else if (markGroupValue == MarkGroupConsts.Tractor)
                                    {
                                        typeCode = "31"; //другие тракторы
                                        categoryCode = "H"; //права управления на тракторы или другие самоходные машины
                                    }
                                    else if (markGroupValue == MarkGroupConsts.Trailer)
                                    {
                                        typeCode = "89"; //другие к/п тракторов
                                        categoryCode = "E"; //право управления транспортными средствами категории «B», «C», «D» с прицепом                                    
                                    }
                                    else if (markGroupValue == MarkGroupConsts.SemiTrailer)
                                    {
                                        typeCode = "99"; //п/п тракторов
                                        categoryCode = "E"; //право управления транспортными средствами категории «B», «C», «D» с прицепом  
                                    }
                                    else
                                    {
                                        ImnsHelper.LogOrShowException(isLogTxt, $"Ошибка в группе марок у машины {car.CarName} c Id = {car.Car_Id} владельца {car.PersonName}", ref filePart);
                                    }
                                }
                            }
                            else
                            {
                                ImnsHelper.LogOrShowException(isLogTxt, $"Не заполнена группа марок у машины {car.CarName} c Id = {car.Car_Id} владельца {car.PersonName}", ref filePart);
                            }

                            xmlSvObTr.Attributes.Append(CreateAttribute(xmlDoc, "КодТип", typeCode));
                            xmlSvObTr.Attributes.Append(CreateAttribute(xmlDoc, "КодКат", categoryCode));

                            if (car.IssueYear.HasValue)
                            {
                                xmlSvObTr.Attributes.Append(CreateAttribute(xmlDoc, "ГодВып", car.IssueYear.ToString()));
                            }
                            else
                            {
                                ImnsHelper.LogOrShowException(isLogTxt, $"Не заполнен год выпуска у машины {car.CarName} c Id = {car.Car_Id} владельца {car.PersonName}", ref filePart);
                            }

                            xmlSvObTr.Attributes.Append(CreateAttribute(xmlDoc, "НомДвиг", StringExtensions.Left(car.EngineNumberText, 50)));
                            xmlSvObTr.Attributes.Append(CreateAttribute(xmlDoc, "ЗаводНомер", StringExtensions.Left(car.WorkNumberText, 25)));

                            // Power is formatted with two decimals and any comma is turned into a
                            // dot, so the output does not depend on the current culture: 75.5
                            // becomes "75.50". With trailers set, a trailer reports 1 regardless
                            // of its stored power.
                            xmlSvObTr.Attributes.Append(CreateAttribute(xmlDoc, "МощДвЛС", string.Format("{0:#0.00}", trailers && car.IsTrailer ? 1 : car.EnginePowerLS.GetValueOrDefault()).Replace(',', '.')));
                            xmlSvObTr.Attributes.Append(CreateAttribute(xmlDoc, "МощДвКвт", string.Format("{0:#0.00}", trailers && car.IsTrailer ? 1 : car.EnginePowerKW.GetValueOrDefault()).Replace(',', '.')));
                            if (car.EngineVolume.HasValue)
                            {
                                // Volume is written only when present. A trailer under the
                                // trailers flag gets 1, a zero volume under the volume flag also
                                // gets 1, and otherwise the stored value is used, so 0 with volume
                                // set becomes "1.00".
                                xmlSvObTr.Attributes.Append(CreateAttribute(xmlDoc, "ОбъемДвиг", string.Format("{0:#0.00}", trailers && car.IsTrailer ? 1 : volume && car.EngineVolume.GetValueOrDefault() == 0 ? 1 : car.EngineVolume.GetValueOrDefault()).Replace(',', '.')));
                            }

                            /*----------------Документ регистрации--------------------*/
                            var xmlSvRegist = xmlDoc.CreateElement("СвРегис");
                            xmlDocument.AppendChild(xmlSvRegist);

                            // The registration element is always appended. Its certificate
                            // attributes are filled only when IssuedSvr is present; otherwise it
                            // stays empty.
                            if (!string.IsNullOrWhiteSpace(car.IssuedSvr))
                            {
                                xmlSvRegist.Attributes.Append(CreateAttribute(xmlDoc, "КодРегДок", "590")); //Свидетельство о регистрации
                                xmlSvRegist.Attributes.Append(CreateAttribute(xmlDoc, "СерНомРегДок", car.IssuedSvr));
                                xmlSvRegist.Attributes.Append(CreateAttribute(xmlDoc, "ДатаВыдРегДок", car.SvrIssueDateText));
                                xmlSvRegist.Attributes.Append(CreateAttribute(xmlDoc, "ДатаРег", car.RegistrationDateText));
                            }
                            /*----------Конец документ регистрации--------------------*/

                            /*-------------End of Car block---------------*/

                            XmlNode xmlPerson = null;
                            // Owner branch selection works as follows. IsForeign true with
                            // IsPhysical false gives a foreign company, and IsPhysical true gives
                            // a person. Every other combination, including null flags, falls to
                            // the Russian company branch.
                            if (car.IsForeign == true && car.IsPhysical == false)
                            {
                                //ЮЛ (иностранное)
                                xmlPerson = xmlDoc.CreateElement("СведЮЛИно");

                                xmlDocument.AppendChild(xmlPerson);
                                xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "КодСобстДОБДД", "40"));
                                xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "ПризнОрг", "3"));
                                xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "НаимОрг", car.PersonName));
                                if (!string.IsNullOrWhiteSpace(car.Inn))
                                {
                                    xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "ИННЮЛ", car.Inn));
                                }
                                else
                                {
                                    ImnsHelper.LogOrShowException(isLogTxt, $"У владельца {car.PersonName} отсутствует ИНН", ref filePart);
                                }
                                if (!string.IsNullOrWhiteSpace(car.Kpp))
                                {
                                    xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "КПП", car.Kpp));
                                }
                                else
                                {
                                    ImnsHelper.LogOrShowException(isLogTxt, $"У владельца {car.PersonName} отсутствует КПП", ref filePart);
                                }
                                if (car.CountryCode != null)
                                {
                                    xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "КодСтрИно", car.CountryCode.ToString()));
                                }
                                else
                                {
                                    ImnsHelper.LogOrShowException(isLogTxt, $"У владельца {car.PersonName} отсутствует Код страны регистрации (инкорпорации)", ref filePart);
                                }
                            }
                            else if (car.IsPhysical == true)
                            {
                                //ФЛ
                                xmlPerson = xmlDoc.CreateElement("СведФЛ");
                                xmlDocument.AppendChild(xmlPerson);
                                xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "КодСобстДОБДД", "40"));
                                if (!String.IsNullOrEmpty(car.Inn))
                                {
                                    xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "ИННФЛ", car.Inn));
                                }
                                if (!string.IsNullOrWhiteSpace(car.BirthDateText))
                                {
                                    xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "ДатаРожд", car.BirthDateText));
                                }
                                else
                                {
                                    ImnsHelper.LogOrShowException(isLogTxt, $"У владельца {car.PersonName} отсутствует дата рождения", ref filePart);
                                }
                                // The citizenship code is padded to three digits (4 becomes
                                // "004"). A null code formats as an empty string.
                                xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "КодГражд", string.Format("{0:000}", car.CitizenshipCode)));
                                if (!String.IsNullOrEmpty(car.Citizenship))
                                {
                                    xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "НаимГражд", car.Citizenship.Left(128)));
                                }
                                else
                                {
                                    ImnsHelper.LogOrShowException(isLogTxt, $"У владельца {car.PersonName} отсутствует наименование страны гражданства", ref filePart);
                                }

                                // Sex true or unknown (null) is written as "1", and false as "2".
                                xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "Пол", car.Sex == true || car.Sex == null ? "1" : "2"));
                                if (!String.IsNullOrEmpty(car.BirthPlace))
                                {
                                    xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "МестоРожд", car.BirthPlace.Left(255)));
                                }
                                else
                                {
                                    ImnsHelper.LogOrShowException(isLogTxt, $"У владельца {car.PersonName} не указано место рождения", ref filePart);
                                }

                                var _fio = xmlDoc.CreateElement("ФИО");
                                xmlPerson.AppendChild(_fio);
                                if (!string.IsNullOrWhiteSpace(car.Surname))
                                {
                                    _fio.Attributes.Append(CreateAttribute(xmlDoc, "Фамилия", car.Surname.Left(60)));
                                }
                                else
                                {
                                    ImnsHelper.LogOrShowException(isLogTxt, $"У владельца {car.PersonName} отсутствует фамилия", ref filePart);
                                }
                                if (!string.IsNullOrWhiteSpace(car.Firstname))
                                {
                                    _fio.Attributes.Append(CreateAttribute(xmlDoc, "Имя", car.Firstname.Left(60)));
                                }
                                else
                                {
                                    ImnsHelper.LogOrShowException(isLogTxt, $"У владельца {car.PersonName} отсутствует имя", ref filePart);
                                }
                                if (!string.IsNullOrWhiteSpace(car.Middlename))
                                {
                                    _fio.Attributes.Append(CreateAttribute(xmlDoc, "Отчество", car.Middlename.Left(60)));
                                }

                            }
                            else
                            {
                                //ЮЛ (российское)
                                xmlPerson = xmlDoc.CreateElement("СведЮЛРос");

                                xmlDocument.AppendChild(xmlPerson);
                                xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "КодСобстДОБДД", "40"));
                                xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "НаимОрг", car.PersonName));
                                if (!string.IsNullOrWhiteSpace(car.Inn))
                                {
                                    xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "ИННЮЛ", car.Inn));
                                }
                                else
                                {
                                    ImnsHelper.LogOrShowException(isLogTxt, $"У владельца {car.PersonName} отсутствует ИНН", ref filePart);
                                }
                                if (!string.IsNullOrWhiteSpace(car.Kpp))
                                {
                                    xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "КПП", car.Kpp));
                                }
                                else
                                {
                                    ImnsHelper.LogOrShowException(isLogTxt, $"У владельца {car.PersonName} отсутствует КПП", ref filePart);
                                }
                                if (!string.IsNullOrWhiteSpace(car.Ogrn))
                                {
                                    xmlPerson.Attributes.Append(CreateAttribute(xmlDoc, "ОГРН", car.Ogrn));
                                }

                            }

                            // AppendChild on a node that is already a child first removes it, then
                            // adds it last. Because the owner element is already the last child,
                            // the element order is unchanged.
                            xmlDocument.AppendChild(xmlPerson);

                            /*----------Адрес прав---------*/
                            var xmlAddressPrav = xmlDoc.CreateElement("АдрПрав");
                            // The owner's address is nested inside the owner element. For a person
                            // it therefore follows the ФИО child, and it comes before the identity
                            // document added below.
                            xmlPerson.AppendChild(xmlAddressPrav);
                            if (!string.IsNullOrWhiteSpace(car.ZipCode))
                            {
                                xmlAddressPrav.Attributes.Append(CreateAttribute(xmlDoc, "Индекс", car.ZipCode));
                            }

                            int region_number;
                            // The region comes from dictCarRegionCode keyed by car.Id and is
                            // padded to two digits. A missing entry is logged, and КодРегион is
                            // then left out.
                            if (dictCarRegionCode.TryGetValue(car.Id, out region_number))
                            {
                                xmlAddressPrav.Attributes.Append(CreateAttribute(xmlDoc, "КодРегион", region_number.ToString().PadLeft(2, '0')));
                            }
                            else
                            {
                                ImnsHelper.LogOrShowException(isLogTxt, $"У владельца {car.PersonName} не заполнен код региона", ref filePart);
                            }


                            if (!string.IsNullOrWhiteSpace(car.RegionDistrict))
                            {
                                xmlAddressPrav.Attributes.Append(CreateAttribute(xmlDoc, "Район", StringExtensions.Left(car.RegionDistrict, 50)));
                            }

                            if (!string.IsNullOrWhiteSpace(car.City))
                            {
                                xmlAddressPrav.Attributes.Append(CreateAttribute(xmlDoc, "Город", StringExtensions.Left(car.City, 50)));
                            }
                            else if (!string.IsNullOrWhiteSpace(car.Village))
                            {
                                xmlAddressPrav.Attributes.Append(CreateAttribute(xmlDoc, "НаселПункт", StringExtensions.Left(car.Village, 50)));
                            }

                            if (!string.IsNullOrWhiteSpace(car.Street))
                            {
                                xmlAddressPrav.Attributes.Append(CreateAttribute(xmlDoc, "Улица", StringExtensions.Left(car.Street, 50)));
                            }

                            // House, building and apartment are cut to 20 characters here, whereas
                            // the inspectorate address above allows 50.
                            if (!string.IsNullOrWhiteSpace(car.HouseNumber))
                            {
                                xmlAddressPrav.Attributes.Append(CreateAttribute(xmlDoc, "Дом", StringExtensions.Left(car.HouseNumber, 20)));
                            }

                            if (!string.IsNullOrWhiteSpace(car.Building))
                            {
                                xmlAddressPrav.Attributes.Append(CreateAttribute(xmlDoc, "Корпус", StringExtensions.Left(car.Building, 20)));
                            }

                            if (!string.IsNullOrWhiteSpace(car.ApartmentNumber))
                            {
                                xmlAddressPrav.Attributes.Append(CreateAttribute(xmlDoc, "Кварт", StringExtensions.Left(car.ApartmentNumber, 20)));
                            }
                            /*----------Конец адрес прав---------*/

                            if (car.IsPhysical == true)
                            {
                                var xmlDocumentOwner = xmlDoc.CreateElement("УдЛичнФЛ");
                                xmlPerson.AppendChild(xmlDocumentOwner);
                                if (!car.IdentityDocumentTypeCode.HasValue)
                                {
                                    ImnsHelper.LogOrShowException(isLogTxt, $"У владельца {car.PersonName} отсутсвует тип документа, удостоверящего личность", ref filePart);
                                }
                                // The document type code is padded to two characters: 1 becomes
                                // "01" and 21 stays "21". A null code yields an empty string,
                                // which triggers a second log message below in addition to the one
                                // above.
                                var iDTypeCode = car.IdentityDocumentTypeCode.ToString().Length == 1 ? "0" + car.IdentityDocumentTypeCode.ToString() : car.IdentityDocumentTypeCode.ToString();
                                if (!String.IsNullOrEmpty(iDTypeCode))
                                {
                                    xmlDocumentOwner.Attributes.Append(CreateAttribute(xmlDoc, "КодВидДок", iDTypeCode));
                                }
                                else
                                {
                                    ImnsHelper.LogOrShowException(isLogTxt, $"У владельца {car.PersonName} не указан код вида документа, удостоверяющего личность", ref filePart);
                                }
                                if (!String.IsNullOrWhiteSpace(car.IdentityDocumentNumber))
                                {
                                    xmlDocumentOwner.Attributes.Append(CreateAttribute(xmlDoc, "СерНомДок", StringExtensions.Left(car.IdentityDocumentNumber, 25)));
                                }
                                else
                                {
                                    ImnsHelper.LogOrShowException(isLogTxt, $"У владельца {car.PersonName} отсутствует документ, удостоверяющий личность", ref filePart);
                                }
                                if (!string.IsNullOrWhiteSpace(car.IdentityDocumentIssueDateText))
                                {
                                    xmlDocumentOwner.Attributes.Append(CreateAttribute(xmlDoc, "ДатаДок", car.IdentityDocumentIssueDateText));
                                }
                                else
                                {
                                    ImnsHelper.LogOrShowException(isLogTxt, $"У владельца {car.PersonName} отсутствует дата документа, удостоверяющего личность", ref filePart);
                                }
                                if (!String.IsNullOrWhiteSpace(car.IdentityDocumentIssued))
                                {
                                    xmlDocumentOwner.Attributes.Append(CreateAttribute(xmlDoc, "ВыдДок", StringExtensions.Left(car.IdentityDocumentIssued, 255)));
                                }
                                else
                                {
                                    ImnsHelper.LogOrShowException(isLogTxt, $"У владельца {car.PersonName} отсутствует наименование органа, выдавшего документ, удостоверяющий личность", ref filePart);
                                }
                            }
                        }
                        // The error log is written before the XML, and the XML is saved even when
                        // errors were collected. dictFiles.Add throws if the same log path is
                        // already registered.
                        if (!string.IsNullOrWhiteSpace(filePart))
                        {
                            StreamWriter writer = new StreamWriter(filePath + ".txt");
                            filePart = "Выгрузка не завершена. Обнаружены ошибки в данных: " + filePart;
                            writer.Write(filePart);
                            writer.Flush();
                            writer.Close();
                            dictFiles.Add(filePath + ".txt", "Лог ошибок формирования экспорта ФНС 2016");
                        }
                        xmlDoc.Save(filePath + ".xml");


                    }
                    catch (Exception ex)
                    {
                        throw new ApplicationException("Ошибка при формировании файла .xml", ex);
                    }

                }

                // The path is reported with the .xml extension whether or not a file was actually
                // written.
                xmlfilePath = filePath + ".xml";
                return imnsFileNumber;
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Ошибка при экспорте лица", ex);
            }
        }
    }
}
