/*
 * Writes vehicle registration data for the tax inspectorate as a set of files that share one base
 * name, and fills Excel registers from templates. PrintReportImnsSub works in a fixed order: a
 * .vid issue protocol, then the .txt data file in code page 866, then an .xls register built
 * through ExcelHelper, and, when archive is set, an ARJ archive and a .REE transfer register. Each
 * created path is added to the optional zip list. recordNumber is passed by ref, so the caller
 * gets the advanced counter back and can continue numbering. PrintRectalReport fills one 19-column
 * sheet from a separate template, and the validation handler turns XML schema warnings and errors
 * into exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Schema;
using Excel = Microsoft.Office.Interop.Excel;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data.Consts;

namespace IS.DaldeNia.UI.Registration.ViewModels
{    
    public static partial class CarReportManager
    {
        /// <summary>
        /// Serves as an XML schema validation callback. Warnings and errors both throw, so
        /// validation stops at the first reported issue, and the exception text carries its
        /// message, line and position.
        /// </summary>
        private static void ReaderSettingsValidationEventHandler(object sender, ValidationEventArgs e)
        {
            if (e.Severity == XmlSeverityType.Warning) //Предупреждения
            {
                throw new ApplicationException(string.Format("Предупреждение валидации. Внимание: {0} номер строки: {1} номер позиции {2}", e.Message, e.Exception.LineNumber, e.Exception.LinePosition));
            }
            if (e.Severity == XmlSeverityType.Error) //Ошибки
            {
                throw new ApplicationException(string.Format("Ошибка валидации. Ошибка: {0} номер строки: {1} номер позиции {2}", e.Message, e.Exception.LineNumber, e.Exception.LinePosition));
            }
        }
        
        #region сведения ИМНС
        /// <summary>
        /// Does nothing when carList is empty, so no files are created and recordNumber is left
        /// unchanged. Each output stage catches its own exceptions and rethrows an
        /// ApplicationException that names the file type, with the original as the inner exception.
        /// A failure therefore stops every later stage, and files already written stay on disk.
        /// </summary>
        public static void PrintReportImnsSub(bool isPhysical, List<CarImnsView> carList, string folder,string fileName, DateTime now, bool archive, bool volume, bool trailers, Imns imns, string inspectorateINN, string inspectorateKPP, string inspectorateOGRN, string inspectorPost, string inspectorSurname, string inspectorFirstname, string inspectorMiddlename, string inspectorateName, string inspectorateAddress, byte regionCode, string inspectorateBossName, string inspectorateBossPost, ref int recordNumber, bool imnsMoverType, string templatesType, List<string> _listFilesToZip = null)
        {
            // Trimmed before use because the KPP is embedded in the file id and in every document
            // id, so surrounding spaces would end up inside those identifiers.
            inspectorateKPP = inspectorateKPP.Trim();
            if (carList.Count > 0)
            {
                // Creates the target folder, including any parent folders; nothing happens if it
                // already exists.
                Directory.CreateDirectory(folder);
                // The file id is the INN, two asterisks and the KPP, followed by the timestamp: a
                // four-digit year, then two digits each for month, day, hour, minute and second. A
                // time of 9:05:07 contributes 090507. The same id goes into both the .vid protocol
                // and the .txt header, so the two files match.
                string fileId = string.Format("{0}**{1}{2:0000}{3:00}{4:00}{5:00}{6:00}{7:00}", inspectorateINN, inspectorateKPP, now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
                // The info type differs for individuals and legal entities and is written into
                // both the protocol and the data file.
                string typeText = isPhysical ? "АВТОТСФЛ" : "АВТОТСЮЛ";
                // Filled from the finished .txt stream and used only by the .REE register.
                long fileSize = 0;
                try
                {
                    #region файл вывода
                    // FileMode.Create overwrites any existing file of the same name. Code page 866
                    // is the DOS Cyrillic encoding, and every text output in this method uses it.
                    using (StreamWriter writer = new StreamWriter(new FileStream(string.Concat(fileName, ".vid"), FileMode.Create, FileAccess.Write, FileShare.Write), Encoding.GetEncoding(866)))
                    {
                        writer.WriteLine(string.Format("           ПРОТОКОЛ ВЫДАЧИ ФАЙЛА"));
                        writer.WriteLine(string.Format("Дата выдачи                :{0:dd.MM.yyyy  HH:mm:ss}", now));
                        writer.WriteLine(string.Format("------------------------------------------------------------------------"));
                        // The protocol names the data file in upper case with a .TXT extension,
                        // while the file itself is created with a lower-case .txt.
                        writer.WriteLine(string.Format("Имя файла                  :{0}", fileName.ToUpper() + ".TXT"));
                        writer.WriteLine(string.Format("Идентификатор файла        :{0}", fileId));
                        writer.WriteLine(string.Format("Тип передаваемой информации:{0}", typeText));
                        writer.WriteLine(string.Format("Наименование отправителя   :{0}", inspectorateName));
                        writer.WriteLine(string.Format("ОГРН отправителя           :{0}", inspectorateOGRN));
                        writer.WriteLine(string.Format("Должность отправителя      :{0}", inspectorPost));
                        writer.WriteLine(string.Format("ФИО отправителя            :{0},{1},{2}", inspectorSurname, inspectorFirstname, inspectorMiddlename));
                        // This count matches the number of records written to the .txt, which has
                        // one per car.
                        writer.WriteLine(string.Format("Количество документов      :{0}", carList.Count));
                        writer.WriteLine(string.Format("Версия программы           :{0}", "версия 3.0.5"));
                        writer.WriteLine(string.Format("------------------------------------------------------------------------"));
                        writer.WriteLine(string.Format("------------------------------------------------------------------------"));
                        writer.WriteLine(string.Format("Ответственное лицо             Инспектор"));
                        writer.WriteLine();
                        writer.WriteLine(string.Format("------------------            -------------------"));
                    }
                    // The protocol is added to the list only after its writer has been disposed,
                    // so the listed file is complete.
                    if (_listFilesToZip != null)
                    {
                        _listFilesToZip.Add(fileName + ".vid");
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    throw new ApplicationException("Ошибка при формировании файла .vid", ex);
                }

                try
                {
                    #region основной файл

                    // Writes the header block first, then one record per car, each ended by @@@,
                    // and finally a closing === line.
                    using (StreamWriter writer = new StreamWriter(new FileStream(string.Concat(fileName, ".txt"), FileMode.Create, FileAccess.Write, FileShare.Write), Encoding.GetEncoding(866)))
                    {
                        writer.WriteLine(string.Format("ИдФайл:{0}", fileId));
                        // The receiver code is left-padded with zeros to three characters, so a
                        // code of 7 becomes 007. PadLeft never shortens a longer code.
                        writer.WriteLine(string.Format("ИдПол:{0}", imns.ImnsCode.PadLeft(3, '0')));
                        writer.WriteLine(string.Format("ТипИнф:{0}", typeText));
                        writer.WriteLine(string.Format("НаимОтпр:{0}", inspectorateName));
                        writer.WriteLine(string.Format("ОГРНОтпр:{0}", inspectorateOGRN));
                        // If the address parses, it is rewritten as a comma-separated list that
                        // starts with country code 643 and a two-digit region code taken from
                        // regionCode. Any exception during parsing or formatting falls back to the
                        // raw address string unchanged.
                        string inspectorateAddressFormatted = null;
                        try
                        {
                            Address address = Address.ParseAddressString(inspectorateAddress);
                            inspectorateAddressFormatted = string.Format("{0},{1},{2:00},{3},{4},{5},{6},{7},{8},{9}",
                                643, address.ZipCode, regionCode, address.RegionDistrict, address.City, address.Village, address.Street,
                                address.HouseNumber, address.Building, address.ApartmentNumber);
                        }
                        catch
                        {
                            inspectorateAddressFormatted = inspectorateAddress;
                        }
                        writer.WriteLine(string.Format("АдрОтпр:{0}", inspectorateAddressFormatted));
                        writer.WriteLine(string.Format("ДолжнОтпр:{0}", inspectorPost));
                        writer.WriteLine(string.Format("ФИООтпр:{0},{1},{2}", inspectorSurname, inspectorFirstname, inspectorMiddlename));
                        // The head of the inspectorate comes from the boss fields only when both
                        // post and name are present and the name splits on single spaces into more
                        // than two parts. Otherwise the sending inspector's post and name are
                        // written in the head's place.
                        if (!string.IsNullOrWhiteSpace(inspectorateBossPost) && !string.IsNullOrWhiteSpace(inspectorateBossName) && inspectorateBossName.Split(new char[] { ' ' }).Length > 2)
                        {
                            // Splitting on single spaces means that a double space produces an
                            // empty part, which counts toward the length and lands in the name
                            // fields.
                            string[] bossNames = inspectorateBossName.Split(new char[] { ' ' });
                            writer.WriteLine(string.Format("ДолжнРук:{0}", inspectorateBossPost));

                            if (bossNames.Length > 1)
                            {
                                string surname = bossNames[0];
                                string firstname = bossNames[1];
                                string middlename = "";
                                // Every part after the second is joined into the middle name. For
                                // a four-part name, the third and fourth parts are joined with a
                                // space and the result is trimmed.
                                if (bossNames.Length > 2)
                                {
                                    for (int i = 2; i < bossNames.Length; i++)
                                    {
                                        middlename = middlename + " " + bossNames[i];
                                    }
                                }
                                middlename = middlename.Trim();
                                writer.WriteLine(string.Format("ФИОРук:{0},{1},{2}", surname, firstname, middlename));
                            }
                            else
                            {
                                writer.WriteLine(string.Format("ФИОРук:{0}", inspectorateBossName));
                            }
                        }
                        else
                        {
                            writer.WriteLine(string.Format("ДолжнРук:{0}", inspectorPost));
                            writer.WriteLine(string.Format("ФИОРук:{0},{1},{2}", inspectorSurname, inspectorFirstname, inspectorMiddlename));
                        }
                        writer.WriteLine(string.Format("КолДок:{0}", carList.Count));
                        writer.WriteLine(string.Format("ВерсПрог:версия 3.0.5"));
                        writer.WriteLine("@@@");

                        foreach (CarImnsView car in carList)
                        {
                            // The document id is the INN**KPP prefix, then the four-digit year,
                            // then recordNumber padded to eight digits. With recordNumber 42 the
                            // id ends in the year followed by 00000042, and longer numbers are not
                            // cut. The counter advances right after this line, once per car.
                            writer.WriteLine(string.Format("ИдДок:{0}**{1}{2}", inspectorateINN, inspectorateKPP, now.Year.ToString() + recordNumber.ToString().PadLeft(8, '0')));
                            recordNumber++;
                            writer.WriteLine(string.Format("ДатаДок:{0:dd.MM.yyyy}", now));
                            writer.WriteLine(string.Format("ЗаводНомер:{0}", car.WorkNumberText.Left(25)));
                            writer.WriteLine(string.Format("ВидТран:{0}", car.CarType));
                            writer.WriteLine(string.Format("ГодИзгТран:{0}", car.IssueYear));
                            writer.WriteLine(string.Format("ТипТран:{0}", car.CarName.Left(25)));
                            // For the purpose field, a trailer is written as ПРИЦЕП when the
                            // trailers flag is set. For any other car, imnsMoverType chooses
                            // between the mover type name and the category.
                            writer.WriteLine(string.Format("НазнТран:{0}", trailers && car.IsTrailer ? "ПРИЦЕП" : (imnsMoverType ? car.MoverTypeName : car.Category)));
                            writer.WriteLine(string.Format("МаркТран:{0}", car.Mark.Left(25)));
                            // The volume value is 1 for a trailer when the trailers flag is set,
                            // and 1 when the volume flag is set and the volume is missing or zero.
                            // Otherwise it is the volume, or 0 if missing. It is formatted with
                            // two decimals and any comma becomes a dot, so 1.6 is written as 1.60
                            // whatever the current culture's decimal separator.
                            writer.WriteLine(string.Format("ОбъемДвиг:{0}", string.Format("{0:#0.00}", trailers && car.IsTrailer ? 1 : (volume && (car.EngineVolume ?? 0) == 0) ? 1 : car.EngineVolume ?? 0).Replace(',', '.')));
                            writer.WriteLine(string.Format("НомерДвиг:{0}", car.EngineNumberText.Left(16)));
                            // Power is written twice, in kW and in the LS unit. Both values get
                            // the same trailer substitution of 1 and the same two-decimal,
                            // dot-separated format, and a missing value gives 0.00.
                            writer.WriteLine(string.Format("МощДвиг:{0},{1}", string.Format("{0:#0.00}", trailers && car.IsTrailer ? 1 : car.EnginePowerKW ?? 0).Replace(',', '.'), string.Format("{0:#0.00}", trailers && car.IsTrailer ? 1 : car.EnginePowerLS ?? 0).Replace(',', '.')));
                            // The theft flag and the theft and return dates appear only for cars
                            // that have a recorded theft date.
                            if (car.StealingDate != null)
                            {
                                writer.WriteLine(string.Format("СведУгон:1"));
                                writer.WriteLine(string.Format("ДатаУгон:{0},{1}", car.StealingDateText, car.ReturnDateText));
                            }
                            writer.WriteLine(string.Format("НаимДокРег:СВИДЕТЕЛЬСТВО О РЕГИСТРАЦИИ"));
                            writer.WriteLine(string.Format("ДокРег:590,{0}", car.IssuedSvr));
                            writer.WriteLine(string.Format("ДатаДокРег:{0}", car.SvrIssueDateText));
                            writer.WriteLine(string.Format("РегЗнак:{0}", car.IssuedGrz));
                            // Operation type 14 also writes ДатаСнРег from the operation date;
                            // every other type writes only the registration date.
                            switch (car.OperationType_Id)
                            {
                                case 14:
                                    writer.WriteLine(string.Format("ДатаРег:{0}", car.RegistrationDateText));
                                    writer.WriteLine(string.Format("ДатаСнРег:{0}", car.OperationDateText));
                                    break;
                                default:
                                    writer.WriteLine(string.Format("ДатаРег:{0}", car.RegistrationDateText));
                                    break;
                            }
                            // Individuals get name, birth, sex, address, citizenship and identity
                            // document fields, with a fixed ownership share of 1.0. The INN line
                            // is left out when the INN is empty.
                            if (isPhysical)
                            {
                                writer.WriteLine(string.Format("ФИОФЛ:{0},{1},{2}", car.Surname, car.Firstname, car.Middlename));
                                if (!string.IsNullOrEmpty(car.Inn))
                                {
                                    writer.WriteLine(string.Format("ИННФЛ:{0}", car.Inn));
                                }
                                writer.WriteLine(string.Format("ДатаРожд:{0}", car.BirthDateText));
                                writer.WriteLine(string.Format("МестоРожд:{0}", car.BirthPlace.Left(128)));
                                // The sex code is 2 only when Sex is explicitly false; true and
                                // null both give 1.
                                writer.WriteLine(string.Format("Пол:{0}", (car.Sex.HasValue && car.Sex.Value == false) ? "2" : "1"));
                                writer.WriteLine(string.Format("АдрМЖ:{0}", car.PersonImnsAddress.Left(128)));
                                // The citizenship code is formatted to at least three digits, so 4
                                // becomes 004.
                                writer.WriteLine(string.Format("Гражд:{0}", string.Format("{0:000}", car.CitizenshipCode)));
                                writer.WriteLine(string.Format("УдЛичн:{0},{1}", car.IdentityDocumentTypeCode, car.IdentityDocumentNumber));
                                writer.WriteLine(string.Format("ДатаУдЛичн:{0},{1}", car.IdentityDocumentIssueDateText, car.IdentityDocumentIssued));
                                writer.WriteLine(string.Format("ДоляСобст:1.0"));
                            }
                            else
                            {
                                // Legal entities get a name and an address. OGRN is written only
                                // when present, and the INN/KPP line is written when either part
                                // is present, leaving the missing side empty.
                                writer.WriteLine(string.Format("НаимВладЮЛ:{0}", car.PersonName));
                                if (!string.IsNullOrEmpty(car.OgrnText))
                                {
                                    writer.WriteLine(string.Format("ОГРН:{0}", car.OgrnText));
                                }
                                if (!string.IsNullOrEmpty(car.InnText) || !string.IsNullOrEmpty(car.KppText))
                                {
                                    writer.WriteLine(string.Format("ИННКПП:{0},{1}", car.InnText, car.KppText));
                                }
                                writer.WriteLine(string.Format("АдрМН:{0}", car.PersonImnsAddress));
                            }
                            writer.WriteLine("@@@");
                        }
                        writer.WriteLine("===");
                        // Flushing before reading Length makes the stream length include all
                        // buffered text, so fileSize is the full size of the .txt in bytes.
                        writer.Flush();
                        writer.BaseStream.Seek(0, SeekOrigin.End);
                        fileSize = writer.BaseStream.Length;
                        if (_listFilesToZip != null)
                        {
                            _listFilesToZip.Add(string.Concat(fileName, ".txt"));
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    throw new ApplicationException("Ошибка при формировании файла .txt", ex);
                }

                #region файл Эксель
                // Declared outside the try block so that finally can release the Excel application
                // and workbook even when setup fails.
                object excelApp = null;
                object wbk = null;
                try
                {
                    object sheet = null;
                    object refStyle = null;
                    // The application's current reference style is saved here and restored after
                    // the sheet is filled, so the user's setting is left as it was found.
                    excelApp = ExcelHelper.OpenWorkbook();
                    if (excelApp != null)
                    {
                        refStyle = ((Microsoft.Office.Interop.Excel.Application)excelApp).ReferenceStyle;
                    }
                    wbk = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterImns, ref excelApp, true);
                    // With templatesType 2 and no template workbook, the method stops here. It
                    // throws when ExcelHelper.IsService is set, and otherwise returns quietly,
                    // which also skips the archive stage. The finally block still releases Excel.
                    if (templatesType == "2" && wbk == null)
                    {
                        if (ExcelHelper.IsService)
                        {
                            throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                        }
                        return;
                    }
                    sheet = ExcelHelper.GetSheet(wbk, 1);
                    // Row 1 gets the INN in column 4 and the KPP in column 6.
                    ExcelHelper.SetCell(sheet, 1, 4, inspectorateINN);
                    ExcelHelper.SetCell(sheet, 1, 6, inspectorateKPP);

                    #region выборка
                    // All values are gathered into one two-dimensional array and written as a
                    // single block starting at row 7, rather than cell by cell.
                    object[,] values = new object[carList.Count, 6];
                    for (int i = 0; i < carList.Count; i++)
                    {
                        CarImnsView car = carList[i];
                        values[i, 0] = i + 1;
                        values[i, 1] = car.Mark;
                        values[i, 2] = car.EngineNumber;
                        values[i, 3] = car.IssuedGrz;
                        values[i, 4] = car.PersonName + (!string.IsNullOrEmpty(car.Ogrn) ? ", " + car.Ogrn : string.Empty);
                        // The leading apostrophe makes Excel store the INN as text, so leading
                        // zeros are kept.
                        values[i, 5] = "'" + car.Inn + (!string.IsNullOrEmpty(car.Kpp) ? ", " + car.Kpp : string.Empty);
                    }
                    // The last data row is Count + 6. With 3 cars the data fills rows 7 to 9, and
                    // a table is drawn over that range.
                    ExcelHelper.SetCellValues(sheet, 7, 1, carList.Count + 7 - 1, 6, values);
                    ExcelHelper.MakeTableAtRange(sheet, 7, 1, carList.Count + 7 - 1, 6, false, true);
                    #endregion
                    // Signature captions go three and five rows below the last data row, which
                    // with 3 cars means rows 12 and 14.
                    ExcelHelper.SetCell(sheet, carList.Count + 7 - 1 + 3, 5, "Подпись и ФИО Долж.лица органа регистрации");
                    ExcelHelper.SetCell(sheet, carList.Count + 7 - 1 + 3, 6, "Дата (день,месяц, год)");
                    ExcelHelper.SetCell(sheet, carList.Count + 7 - 1 + 5, 5, "Подпись и ФИО Долж.лица НО");
                    ExcelHelper.SetCell(sheet, carList.Count + 7 - 1 + 5, 6, "Дата (день,месяц, год)");

                    // With templatesType 2, no .xls copy is saved here.
                    if (templatesType != "2")
                    {
                        ((Excel.Workbook)wbk).SaveCopyAs(string.Concat(fileName, ".xls"));
                    }

                    if (refStyle != null)
                    {
                        ((Microsoft.Office.Interop.Excel.Application)excelApp).ReferenceStyle = (Excel.XlReferenceStyle)refStyle;
                    }
                    if (_listFilesToZip != null)
                    {
                        _listFilesToZip.Add(string.Concat(fileName, ".xls"));
                    }
                }
                catch (Exception ex)
                {
                    throw new ApplicationException("Ошибка при формировании файла .xls", ex);
                }
                finally
                {
                    ExcelHelper.ReleaseExcel(excelApp, wbk);
                }

                #endregion

                #region Архив
                if (archive)
                {
                    try
                    {
                        if (_listFilesToZip != null)
                        {
                            // ARJ adds every fileName.* file, including .vid, .txt and .xls, with
                            // -e so no paths are stored. The archiver is waited for, so the .ARJ
                            // exists when the check below runs. With no zip list,
                            // ARJ.exe is looked for in the base directory rather than in bin.
                            using (System.Diagnostics.Process arj = System.Diagnostics.Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory + @"bin\", @"ARJ.exe"), string.Format("a -e {0} {1}", fileName, fileName + ".*")))
                            {
                                arj.WaitForExit();
                            }
                            // The archive is added to the list only if ARJ actually produced the
                            // file.
                            if (File.Exists(fileName + ".ARJ"))
                            {
                                _listFilesToZip.Add(fileName + ".ARJ");
                            }
                        }
                        else
                        {
                            using (System.Diagnostics.Process arj = System.Diagnostics.Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"ARJ.exe"), string.Format("a -e {0} {1}", fileName, fileName + ".*")))
                            {
                                arj.WaitForExit();
                            }
                        }

                        #region файл подтверждения передачи
                        // The .REE transfer register is written only when archive is set, after
                        // ARJ has finished. It is therefore not part of that archive.
                        using (StreamWriter writer = new StreamWriter(new FileStream(string.Concat(fileName, ".REE"), FileMode.Create, FileAccess.Write, FileShare.Write), Encoding.GetEncoding(866)))
                        {
                            writer.WriteLine(string.Format("                        РЕЕСТР"));
                            writer.WriteLine(string.Format("         сведений о транспортных средствах, а также о лицах, на которых"));
                            writer.WriteLine(string.Format("              зарегистрированы транспортные средства"));
                            writer.WriteLine();
                            writer.WriteLine(string.Format("{0}", inspectorateName));
                            writer.WriteLine(string.Format("________________________________________________________________________"));
                            writer.WriteLine(string.Format("направляет в "));
                            writer.WriteLine(string.Format("________________________________________________________________________"));
                            writer.WriteLine(string.Format("сведения о транспортных средствах, а также о лицах, на которых"));
                            writer.WriteLine(string.Format("зарегистрированы транспортные средства по состоянию на {0:dd.MM.yyyy}", now));
                            writer.WriteLine();
                            writer.WriteLine();
                            writer.WriteLine(string.Format("------------------------------------------------------------------------"));
                            writer.WriteLine();
                            writer.WriteLine();
                            writer.WriteLine(string.Format(" Имя архивного файла              : {0}", fileName.ToUpper() + ".ARJ"));
                            // Reports fileSize, which is the .txt length measured after writing,
                            // not the size of the archive.
                            writer.WriteLine(string.Format(" Размер файла до архивирования    : {0} байт", fileSize));
                            writer.WriteLine(string.Format(" Дата и время создания архивного файла : {0:dd.MM.yyyy  HH:mm:ss}", now));
                            writer.WriteLine();
                            writer.WriteLine();
                            writer.WriteLine(string.Format("Передано                           Принято"));
                        }
                        if (_listFilesToZip != null)
                        {
                            _listFilesToZip.Add(string.Concat(fileName, ".REE"));
                        }
                        #endregion

                    }
                    catch (Exception ex)
                    {
                        // Any failure while archiving or writing the .REE file is reported with a
                        // hint about permissions and about turning off automatic archiving.
                        throw new ApplicationException("Ошибка при создании архива. Возможно программе не хватает прав." + Environment.NewLine + " При повторении ошибки рекомендуется отключить автоматическое создание архива.", ex);
                    }
                }
                #endregion
            }
        }
        #endregion    
    
        #region ректальные карточки
        /// <summary>
        /// Fills the first sheet of the register template with one 19-column row per car, starting
        /// at row 8; with 2 cars the data occupies rows 8 and 9. Exceptions are not wrapped here,
        /// and the finally block releases Excel in every case. This method does not save the
        /// workbook to a file.
        /// </summary>
        public static void PrintRectalReport(List<CarRectalView> carList, string templatesType)
        {
            object excelApp = null;
            object wbk = null;
            try
            {
                object sheet = null;
                object refStyle = null;
                excelApp = ExcelHelper.OpenWorkbook();
                if (excelApp != null)
                {
                    refStyle = ((Microsoft.Office.Interop.Excel.Application)excelApp).ReferenceStyle;
                }
                wbk = ExcelHelper.GetXlc(ReportTemplateConsts.RegisterRectal, ref excelApp, true);
                // Same early exit as in the tax office report: it throws under
                // ExcelHelper.IsService and otherwise returns without filling anything.
                if (templatesType == "2" && wbk == null)
                {
                    if (ExcelHelper.IsService)
                    {
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    }
                    return;
                }

                #region паспорт 1
                sheet = ExcelHelper.GetSheet(wbk, 1);
                object[,] values = new object[carList.Count, 19];
                for (int i = 0; i < carList.Count; i++)
                {
                    CarRectalView car = carList[i];
                    values[i, 0] = i + 1;
                    values[i, 1] = car.RegistrationDateText;
                    // This column joins the car name and mark with a space. The owner column below
                    // adds the INN after a comma when one is present.
                    values[i, 2] = string.Format("{0} {1}", car.CarName, car.Mark);
                    values[i, 3] = car.WorkNumberText;
                    values[i, 4] = car.EngineNumberText;
                    values[i, 5] = car.TransmissionNumberText;
                    values[i, 6] = car.MainAxleNumberText;
                    values[i, 7] = car.IssueYear;
                    values[i, 8] = car.Color;
                    values[i, 9] = car.PersonName + (!string.IsNullOrEmpty(car.Inn) ? ", " + car.Inn : string.Empty);
                    values[i, 10] = car.PersonAddress;
                    values[i, 11] = car.IssuedPsm;
                    values[i, 12] = car.IssuedSvr;
                    values[i, 13] = car.IssuedGrz;
                    values[i, 14] = car.ChangeDateText;
                    values[i, 15] = car.CheckupDateText;
                    values[i, 16] = car.DeregistrationDateText;
                    values[i, 17] = car.DeregistrationReason;
                    values[i, 18] = car.InspectorateCode;
                }
                ExcelHelper.SetCellValues(sheet, 8, 1, carList.Count + 8 - 1, 19, values);
                ExcelHelper.MakeTableAtRange(sheet, 8, 1, carList.Count + 8 - 1, 19, false, true);
                #endregion

                // Puts back the reference style captured at the start, but only if one was read.
                if (refStyle != null)
                {
                    ((Microsoft.Office.Interop.Excel.Application)excelApp).ReferenceStyle = (Excel.XlReferenceStyle)refStyle;
                }
            }
            finally
            {
                ExcelHelper.ReleaseExcel(excelApp, wbk);
            }
        }
        #endregion

    }
}
