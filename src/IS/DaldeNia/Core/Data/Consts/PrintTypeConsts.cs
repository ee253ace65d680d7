/*
 * A flat catalogue of string constants grouped by blank family; nothing here reads the disk. Every
 * path is relative, uses a backslash separator and carries the file name exactly as it must exist
 * in the templates folder. Renaming a template file therefore means changing its constant, and a
 * wrong name surfaces only when the print code opens it. The extension alone decides the helper:
 * only the group check-up blanks and the owner lists are .xlt, and all the rest are .dot.
 */
namespace IS.DaldeNia.Core.Data.Consts
{
    /// <summary>
    /// Blank templates that the print code opens through WordHelper.GetDoc or ExcelHelper.GetXlc:
    /// paths of template files relative to the templates folder (Word blanks end in .dot, Excel
    /// blanks in .xlt), plus the message shown when a blank cannot be printed in OpenOffice.
    /// </summary>
    public static class PrintTypeConsts
    {
        /// <summary>
        /// Message shown (or thrown under the service) when templates of type "2" (OpenOffice) are
        /// chosen for a blank that needs Microsoft Office.
        /// </summary>
        public const string UnsupportedOpenOffice =
            "Печать документа не поддерживается в OpenOffice. Выберите в настройках шаблоны Microsoft Office.";

        // Registration certificate (СВР)
        public const string PrintSRV = @"Бланки\Свидетельство о регистрации.dot";
        /// <summary>
        /// The front of the certificate comes in an old form and a new one, and each has a back
        /// (Rotation) template of the same form below.
        /// </summary>
        public const string PrintSRVNew = @"Бланки\Свидетельство о регистрации (новый бланк).dot";
        public const string PrintSRVRotation = @"Бланки\Свидетельство о регистрации (оборот).dot";
        public const string PrintSRVRotationNew = @"Бланки\Свидетельство о регистрации (оборот, новый бланк).dot";

        // Passport of a self-propelled machine (ПСМ): the whole blank and its six positions
        public const string PrintPSM = @"Бланки\Паспорт самоходной машины.dot";
        /// <summary>
        /// Separate templates for the six positions of the passport blank, kept next to the
        /// whole-blank PrintPSM.
        /// </summary>
        public const string PrintPSM1 = @"Бланки\Паспорт самоходной машины - позиция 1.dot";
        public const string PrintPSM2 = @"Бланки\Паспорт самоходной машины - позиция 2.dot";
        public const string PrintPSM3 = @"Бланки\Паспорт самоходной машины - позиция 3.dot";
        public const string PrintPSM4 = @"Бланки\Паспорт самоходной машины - позиция 4.dot";
        public const string PrintPSM5 = @"Бланки\Паспорт самоходной машины - позиция 5.dot";
        public const string PrintPSM6 = @"Бланки\Паспорт самоходной машины - позиция 6.dot";
        /// <summary>
        /// A second passport layout, given both as one template and as page 1 and page 2 templates.
        /// The _Belarus set below follows the same three-file scheme.
        /// </summary>
        public const string PrintPSM_Aug2015 = @"Бланки\Паспорт самоходной машины (август 2015).dot";
        public const string PrintPSM_Aug2015_1 = @"Бланки\Паспорт самоходной машины (август 2015) - страница 1.dot";
        public const string PrintPSM_Aug2015_2 = @"Бланки\Паспорт самоходной машины (август 2015) - страница 2.dot";
        public const string PrintPSM_Belarus = @"Бланки\Паспорт самоходной машины (Беларусь).dot";
        public const string PrintPSM_Belarus_1 = @"Бланки\Паспорт самоходной машины (Беларусь) - страница 1.dot";
        public const string PrintPSM_Belarus_2 = @"Бланки\Паспорт самоходной машины (Беларусь) - страница 2.dot";

        // Aggregate document, transit plate, mortgage
        public const string PrintAggregate = @"Бланки\Свидетельство на номерной агрегат.dot";
        /// <summary>
        /// Like the aggregate certificate above, the transit blank has a single template with no
        /// variants.
        /// </summary>
        public const string PrintTransit = @"Бланки\Знак транзит.dot";
        /// <summary>
        /// Mortgage certificates come in one form for a single car and one for a group of cars,
        /// followed by the mortgage statement.
        /// </summary>
        public const string PrintMortgageeOneCar = @"Бланки\Свидетельство о залоге на одну машину.dot";
        public const string PrintMortgageeMoreCar = @"Бланки\Свидетельство о залоге на группу машин.dot";
        public const string PrintMorgaggeDeclaration = @"Бланки\Заявление о залоге.dot";

        // Technical inspection (ТО) certificates, acts and diagnostic cards
        public const string PrintTO = @"Бланки\Талон о прохождении ТО.dot";
        /// <summary>
        /// PrintTO (ticket) and PrintTONew (certificate) are two distinct blanks for the check-up
        /// document, not a front and a back.
        /// </summary>
        public const string PrintTONew = @"Бланки\Свидетельство о прохождении ТО.dot";
        /// <summary>
        /// This and the next constant are the only .xlt check-up blanks, for a group of cars, so
        /// they go through ExcelHelper.GetXlc while every other check-up blank goes through
        /// WordHelper.GetDoc.
        /// </summary>
        public const string PrintTOOnGroup = @"Бланки\Свидетельства о прохождении ТО на группу машин.xlt";
        public const string PrintCertificateOnGroup = @"Бланки\Справка о прохождении ТО на группу машин.xlt";
        public const string PrintStatementDuplicateCheckupCertificate = @"Бланки\Заявление на выдачу дубликата свидетельства о прохождении ТО.dot";
        public const string PrintStatementExecuteCheckup = @"Бланки\Заявление на проведение ТО.dot";
        public const string PrintConclusionCheckup = @"Бланки\Заключение по результатам ТО.dot";
        /// <summary>
        /// The check-up act exists for one car (old and new form) and for a group of cars in
        /// portrait and landscape layouts.
        /// </summary>
        public const string PrintActOfCheckupOneCar = @"Бланки\Акт ТО на одну машину.dot";
        public const string PrintActOfCheckupOneCarNew = @"Бланки\Акт ТО на одну машину (новый).dot";
        public const string PrintActOfCheckupMoreCar = @"Бланки\Акт ТО на группу машин.dot";
        public const string PrintActOfCheckupMoreCarLandscape = @"Бланки\Акт ТО на группу машин (альбомный).dot";
        public const string PrintActRevise = @"Бланки\Акт сверки.dot";
        public const string PrintBlankAkt = @"Бланки\Акт осмотра машины.dot";
        /// <summary>
        /// Check-up statements: one for a single car and two variants for a group of cars.
        /// </summary>
        public const string PrintDeclarationCheckupOneCar = @"Бланки\Заявление на проведение ТО на одну машину.dot";
        public const string PrintDeclarationCheckupMoreCar = @"Бланки\Заявление на проведение ТО на группу машин.dot";
        public const string PrintDeclarationCheckupMoreCar2 = @"Бланки\Заявление на проведение ТО на группу машин (вариант 2).dot";
        /// <summary>
        /// Region-specific check-up blanks, told apart only by the region in the file name. Each is
        /// a separate template, so another region needs its own file and constant.
        /// </summary>
        public const string PrintCheckupForOneCarYANAO = @"Бланки\ТО на одну машину ЯНАО.dot";
        public const string PrintCheckupForMoreCarYANAO = @"Бланки\ТО на группу машин ЯНАО.dot";
        public const string PrintCheckupForMoreCar24Region = @"Бланки\ТО на группу машин (24 регион).dot";
        public const string PrintCarCheckupStatementVO = @"Бланки\Заявление на ТО (Вологодская область).dot";
        /// <summary>
        /// Diagnostic cards, one template per machine kind: wheeled, tracked, trailer and
        /// snowmobile.
        /// </summary>
        public const string PrintWheeledDiagnosticCard = @"Бланки\Диагностическая карта колесной машины.dot";
        public const string PrintCatterpillarDiagnosticCard = @"Бланки\Диагностическая карта гусеничной машины.dot";
        public const string PrintTrailerDiagnosticCard = @"Бланки\Диагностическая карта прицепа.dot";
        public const string PrintSnowmobileDiagnosticCard = @"Бланки\Диагностическая карта снегохода.dot";

        // Registration statements
        public const string PrintRegStatimentForPhisical = @"Бланки\Заявление на регистрацию для физ. лиц.dot";
        /// <summary>
        /// Registration and deregistration statements come in pairs, one for individuals (names
        /// with Phisical or Physical) and one for legal entities (Juridical), so code that picks a
        /// blank by owner type needs both constants of a pair.
        /// </summary>
        public const string PrintRegStatimentForJuridical = @"Бланки\Заявление на регистрацию для юр. лиц.dot";
        public const string PrintUnregStatimentForPhisical = @"Бланки\Заявление на снятие с учета для физ. лиц.dot";
        public const string PrintUnregStatimentForJuridical = @"Бланки\Заявление на снятие с учета для юр. лиц.dot";
        /// <summary>
        /// Variants 3 and 4 of the registration statement, and of the deregistration statement
        /// below, are alternative layouts kept side by side, each for individuals and for legal
        /// entities.
        /// </summary>
        public const string PrintRegStatementThirdPhysical = @"Бланки\Заявление на регистрацию (вариант 3) для физ. лиц.dot";
        public const string PrintRegStatementThirdJuridical = @"Бланки\Заявление на регистрацию (вариант 3) для юр. лиц.dot";
        public const string PrintRegStatementFourthPhysical = @"Бланки\Заявление на регистрацию (вариант 4) для физ. лиц.dot";
        public const string PrintRegStatementFourthJuridical = @"Бланки\Заявление на регистрацию (вариант 4) для юр. лиц.dot";
        public const string PrintDeregistrationThirdPhysical = @"Бланки\Заявление на снятие с учета (вариант 3) для физ. лиц.dot";
        public const string PrintDeregistrationThirdJuridical = @"Бланки\Заявление на снятие с учета (вариант 3) для юр. лиц.dot";
        public const string PrintDeregistrationFourtnPhysical = @"Бланки\Заявление на снятие с учета (вариант 4) для физ. лиц.dot";
        public const string PrintDeregistrationFourthJuridical = @"Бланки\Заявление на снятие с учета (вариант 4) для юр. лиц.dot";
        /// <summary>
        /// Statement under the new regulation, again split into individual and legal-entity forms.
        /// </summary>
        public const string PrintRegStatementNewReglamentPhysical = @"Бланки\Заявление на регистрацию по новому регламенту для физ. лиц.dot";
        public const string PrintRegStatementNewReglamentJuridical = @"Бланки\Заявление на регистрацию по новому регламенту для юр. лиц.dot";
        /// <summary>
        /// Regional statement variants follow. The region appears only in the file name, and some
        /// regions have a single form; PrintRegStatementRB, for example, has no individual and
        /// legal-entity split.
        /// </summary>
        public const string PrintRegStatementPhysicalBelgorod = @"Бланки\Заявление на регистрацию для физ. лиц (Белгород).dot";
        public const string PrintRegStatementJuridicalBelgorod = @"Бланки\Заявление на регистрацию для юр. лиц (Белгород).dot";
        /// <summary>
        /// Statements about registration actions rather than registration itself; unlike the
        /// others, these constant names end in FileName.
        /// </summary>
        public const string PrintBelgorodStatementPersonalCarOperationFileName = @"Бланки\Заявление о регистрационных действиях для физ. лиц (Белгород).dot";
        public const string PrintBelgorodStatementJuridicalCarOperationFileName = @"Бланки\Заявление о регистрационных действиях для юр. лиц (Белгород).dot";
        public const string PrintRegStaimentYanaoPhysical = @"Бланки\Заявление на регистрацию для физ. лиц ЯНАО.dot";
        public const string PrintRegStaimentYanaoJur = @"Бланки\Заявление на регистрацию для юр. лиц ЯНАО.dot";
        public const string PrintRegStaimentTorrinexPhysical = @"Бланки\Заявление на регистрацию для физ. лиц (Торринекс).dot";
        public const string PrintRegStatementRB = @"Бланки\Заявление на регистрацию (Республика Башкортостан).dot";
        /// <summary>
        /// Statements with a conclusion, one per owner type, for a single region's set.
        /// </summary>
        public const string Print76RegStatementFLConclusion = @"Бланки\Заявление на регистрацию с заключением для физ. лиц (76 регион).dot";
        public const string Print76RegStatementULConclusion = @"Бланки\Заявление на регистрацию с заключением для юр. лиц (76 регион).dot";

        // Certificates about registration actions and bans
        public const string Print50CertificateRegActionPhysical = @"Бланки\Справка о регистрационных действиях для физ. лиц (50 регион).dot";
        /// <summary>
        /// Certificates of registration actions per owner type in two regional sets; the second set
        /// adds a third form, IP.
        /// </summary>
        public const string Print50CertificateRegActionJuridical = @"Бланки\Справка о регистрационных действиях для юр. лиц (50 регион).dot";
        public const string Print77CertificateRegActionPhysical = @"Бланки\Справка о регистрационных действиях для физ. лиц (77 регион).dot";
        public const string Print77CertificateRegActionJuridical = @"Бланки\Справка о регистрационных действиях для юр. лиц (77 регион).dot";
        public const string Print77CertificateRegActionIP = @"Бланки\Справка о регистрационных действиях для ИП (77 регион).dot";
        /// <summary>
        /// The certificate about a ban on registration actions has a single form in its regional
        /// set.
        /// </summary>
        public const string PrintCertificateAboutOperationBan77 = @"Бланки\Справка о запрете регистрационных действий (77 регион).dot";

        // Car card and lists of an owner's machines
        public const string PrintCarCardMsWord = @"Бланки\Карточка машины.dot";
        /// <summary>
        /// Owner lists are .xlt templates opened with ExcelHelper.GetXlc: the owner's cars, the
        /// same list with the archive, the owner's registration actions, and the registered and
        /// deregistered cars.
        /// </summary>
        public const string PrintCarByPerson = @"Бланки\Машины владельца.xlt";
        /// <summary>
        /// Differs from PrintCarByPerson only by including archived rows, as its file name shows.
        /// </summary>
        public const string PrintCarByPersonArchive = @"Бланки\Машины владельца с архивом.xlt";
        public const string PrintCarOperationByPerson = @"Бланки\Регистрационные действия по владельцу.xlt";
        public const string PrintCarRegistrDeregistrByPerson = @"Бланки\Зарегистрированные и снятые с учета машины владельца.xlt";
    }
}
