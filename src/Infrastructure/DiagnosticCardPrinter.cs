/*
 * Fills Word diagnostic-card templates with vehicle, owner and inspector data. There is one public
 * method per vehicle kind (wheeled, trailer, caterpillar, snowmobile), and each is overloaded for
 * a CarView and a TempRegistrationView. Every method runs the same sequence: open the Word
 * application through WordHelper, load the template document for its print-type constant, look up
 * the owner by Person_Id, write each named field with WordHelper.SetTemplate, then pass both Word
 * objects to WordHelper.ReleaseWord. The class holds no state, and each call creates its own Word
 * objects and UnitOfWork instances. The CarView overloads take the registering inspectorate and
 * the certificate data from the view, while the TempRegistrationView overloads look up the
 * inspectorate by code and clear the certificate fields.
 */
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.Helpers;

namespace IS.DaldeNia.UI.Registration.Infrastructure
{
    /// <summary>
    /// Stateless, so one instance can serve any number of calls; the caller picks the method by
    /// vehicle kind and by which view type it holds.
    /// </summary>
    public class DiagnosticCardPrinter
    {
        #region Печать ДК.

        /// <summary>
        /// Prints the wheeled-vehicle card for a registered vehicle. templatesType is only compared
        /// against "2", and the three inspector strings go straight into the Insp and
        /// InspectorBottom fields, so the caller formats them.
        /// </summary>
        public void WheeledPrintDiagnosticCardOperation(CarView carView, string templatesType, string inspectorateLongPrintName, string inspectorFullName, string inspectorPost)
        {
            #region Печать ДК.

            // GetDoc receives this object by ref, so whatever value the variable holds after that
            // call is the one used for every field below and for ReleaseWord.
            var wordApplication = WordHelper.OpenWorkbook();
            //Выбор активного шаблона.
            var doc = WordHelper.GetDoc(PrintTypeConsts.PrintWheeledDiagnosticCard, ref wordApplication, null);
            // When templatesType is "2" and no template document was obtained, the method stops
            // before any database lookup. In service mode it throws so the caller sees the
            // failure; otherwise it returns with nothing printed. For any other templatesType
            // value, a null doc does not stop execution here.
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }
            // Person_Id is read through .Value, so the view must carry an owner id before this
            // call; for a Nullable without a value this throws InvalidOperationException after
            // Word has already been opened.
            var person =
                new PersonViewDAO(new UnitOfWork(false)).GetById(carView.Person_Id.Value);
            var insp = new InspectorateDAO(new UnitOfWork(false)).GetZeroInspectorate();
            //Заполняем поля отчета.
            WordHelper.SetTemplate(doc, wordApplication, "RegInspName", carView.Inspectorate);
            // Insp is filled from the caller's argument, whereas RegInspName just above comes from
            // the view's own Inspectorate value, so the two fields can name different
            // inspectorates.
            WordHelper.SetTemplate(doc, wordApplication, "Insp", inspectorateLongPrintName);
            // The post comes first, separated by one space; for example, post "Chief" and name
            // "Name" give "Chief Name". The same string is passed to the font calculation below.
            var inspector = inspectorPost + " " + inspectorFullName;
            // Only this overload uses the extended SetTemplate form, passing a font that
            // WordHelper.GetFont derives from Times New Roman and the text itself. The other seven
            // methods write InspectorBottom with the plain form.
            WordHelper.SetTemplate(doc, wordApplication, "InspectorBottom",
                                  inspector,
                                  50, WordHelper.GetFont("Times New Roman", inspector, 410, 10, 1), true);
            // The template has two owner-name placeholders, and both receive the same value.
            WordHelper.SetTemplate(doc, wordApplication, "PersonName1", person.Name);
            WordHelper.SetTemplate(doc, wordApplication, "PersonName", person.Name);
            WordHelper.SetTemplate(doc, wordApplication, "CarName", carView.CarName);
            WordHelper.SetTemplate(doc, wordApplication, "Mark", carView.Mark);
            // A missing issue year writes a single space instead of a year; with a value such as
            // 2015, the text "2015" is written.
            WordHelper.SetTemplate(doc, wordApplication, "IssueYear", carView.IssueYear.HasValue ? carView.IssueYear.ToString() : " ");
            // WorkNumberText and EngineNumberText are written exactly as the view provides them,
            // with no padding or fallback.
            WordHelper.SetTemplate(doc, wordApplication, "WorkNumber", carView.WorkNumberText);
            WordHelper.SetTemplate(doc, wordApplication, "EngineNumber", carView.EngineNumberText);
            WordHelper.SetTemplate(doc, wordApplication, "SVRSerie", carView.SvrSerie);
            // The certificate number is left-padded with zeros to six characters, so 4521 becomes
            // "004521". PadLeft never truncates, so a seven-digit number is written unchanged.
            WordHelper.SetTemplate(doc, wordApplication, "SVRNumber", carView.SvrNumber.ToString().PadLeft(6, '0'));
            WordHelper.SetTemplate(doc, wordApplication, "GRZ", carView.IssuedGrz);
            //Освобождаем ресурсы, которые нельзя освобождать автоматически(Word).
            WordHelper.ReleaseWord(wordApplication, doc);

            #endregion
        }

        /// <summary>
        /// Trailer variant of the same sequence. It writes the same fields except EngineNumber, and
        /// InspectorBottom uses the plain SetTemplate form.
        /// </summary>
        public void TrailerPrintDiagnosticCardOperation(CarView carView, string templatesType, string inspectorateLongPrintName, string inspectorFullName, string inspectorPost)
        {
            #region Печать ДК.

            var wordApplication = WordHelper.OpenWorkbook();
            // Loads the trailer template constant; the null check below follows the same "2" and
            // service-mode rules as the wheeled method.
            var doc = WordHelper.GetDoc(PrintTypeConsts.PrintTrailerDiagnosticCard, ref wordApplication, null);
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }
            var person =
                new PersonViewDAO(new UnitOfWork(false)).GetById(carView.Person_Id.Value);
            var insp = new InspectorateDAO(new UnitOfWork(false)).GetZeroInspectorate();
            WordHelper.SetTemplate(doc, wordApplication, "RegInspName", carView.Inspectorate);
            WordHelper.SetTemplate(doc, wordApplication, "Insp", inspectorateLongPrintName);
            // Post and full name are joined by one space, so an empty post still leaves a leading
            // space in the field.
            WordHelper.SetTemplate(doc, wordApplication, "InspectorBottom", inspectorPost + " " + inspectorFullName);
            WordHelper.SetTemplate(doc, wordApplication, "PersonName1", person.Name);
            WordHelper.SetTemplate(doc, wordApplication, "PersonName", person.Name);
            WordHelper.SetTemplate(doc, wordApplication, "CarName", carView.CarName);
            WordHelper.SetTemplate(doc, wordApplication, "Mark", carView.Mark);
            // Year handling matches the wheeled method: a single space when the year is absent.
            WordHelper.SetTemplate(doc, wordApplication, "IssueYear", carView.IssueYear.HasValue ? carView.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(doc, wordApplication, "WorkNumber", carView.WorkNumberText);
            WordHelper.SetTemplate(doc, wordApplication, "SVRSerie", carView.SvrSerie);
            WordHelper.SetTemplate(doc, wordApplication, "SVRNumber", carView.SvrNumber.ToString().PadLeft(6, '0'));
            WordHelper.SetTemplate(doc, wordApplication, "GRZ", carView.IssuedGrz);
            // Release comes only after the last field, because every SetTemplate call above works
            // through doc and wordApplication.
            WordHelper.ReleaseWord(wordApplication, doc);

            #endregion
        }

        /// <summary>
        /// Caterpillar variant with the same fields as the wheeled CarView method, including
        /// EngineNumber. It differs only in the template constant and the plain InspectorBottom
        /// form.
        /// </summary>
        public void CatterpillarPrintDiagnosticCardOperation(CarView carView, string templatesType, string inspectorateLongPrintName, string inspectorFullName, string inspectorPost)
        {
            #region Печать ДК.

            var wordApplication = WordHelper.OpenWorkbook();
            //Выбор активного шаблона.
            var doc = WordHelper.GetDoc(PrintTypeConsts.PrintCatterpillarDiagnosticCard, ref wordApplication, null);
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }
            var person =
                new PersonViewDAO(new UnitOfWork(false)).GetById(carView.Person_Id.Value);
            var insp = new InspectorateDAO(new UnitOfWork(false)).GetZeroInspectorate();
            //Заполняем поля отчета.
            WordHelper.SetTemplate(doc, wordApplication, "RegInspName", carView.Inspectorate);
            WordHelper.SetTemplate(doc, wordApplication, "Insp", inspectorateLongPrintName);
            WordHelper.SetTemplate(doc, wordApplication, "InspectorBottom", inspectorPost + " " + inspectorFullName);
            WordHelper.SetTemplate(doc, wordApplication, "PersonName1", person.Name);
            WordHelper.SetTemplate(doc, wordApplication, "PersonName", person.Name);
            WordHelper.SetTemplate(doc, wordApplication, "CarName", carView.CarName);
            WordHelper.SetTemplate(doc, wordApplication, "Mark", carView.Mark);
            WordHelper.SetTemplate(doc, wordApplication, "IssueYear", carView.IssueYear.HasValue ? carView.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(doc, wordApplication, "WorkNumber", carView.WorkNumberText);
            WordHelper.SetTemplate(doc, wordApplication, "EngineNumber", carView.EngineNumberText);
            WordHelper.SetTemplate(doc, wordApplication, "SVRSerie", carView.SvrSerie);
            // Same six-character zero padding as the wheeled method.
            WordHelper.SetTemplate(doc, wordApplication, "SVRNumber", carView.SvrNumber.ToString().PadLeft(6, '0'));
            WordHelper.SetTemplate(doc, wordApplication, "GRZ", carView.IssuedGrz);
            //Освобождаем ресурсы, которые нельзя освобождать автоматически(Word).
            WordHelper.ReleaseWord(wordApplication, doc);

            #endregion
        }

        /// <summary>
        /// Snowmobile variant with the same field set as the caterpillar method; only the template
        /// constant differs.
        /// </summary>
        public void SnowmobilePrintDiagnosticCardOperation(CarView carView, string templatesType, string inspectorateLongPrintName, string inspectorFullName, string inspectorPost)
        {
            #region Печать ДК.           

            var wordApplication = WordHelper.OpenWorkbook();
            //Выбор активного шаблона.
            var doc = WordHelper.GetDoc(PrintTypeConsts.PrintSnowmobileDiagnosticCard, ref wordApplication, null);
            // Same template check as the other methods: only templatesType "2" combined with a
            // missing document ends the call early.
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }
            var person =
              new PersonViewDAO(new UnitOfWork(false)).GetById(carView.Person_Id.Value);
            var insp = new InspectorateDAO(new UnitOfWork(false)).GetZeroInspectorate();
            //Заполняем поля отчета.
            WordHelper.SetTemplate(doc, wordApplication, "RegInspName", carView.Inspectorate);
            WordHelper.SetTemplate(doc, wordApplication, "Insp", inspectorateLongPrintName);
            WordHelper.SetTemplate(doc, wordApplication, "InspectorBottom", inspectorPost + " " + inspectorFullName);
            WordHelper.SetTemplate(doc, wordApplication, "PersonName1", person.Name);
            WordHelper.SetTemplate(doc, wordApplication, "PersonName", person.Name);
            WordHelper.SetTemplate(doc, wordApplication, "CarName", carView.CarName);
            WordHelper.SetTemplate(doc, wordApplication, "Mark", carView.Mark);
            WordHelper.SetTemplate(doc, wordApplication, "IssueYear", carView.IssueYear.HasValue ? carView.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(doc, wordApplication, "WorkNumber", carView.WorkNumberText);
            WordHelper.SetTemplate(doc, wordApplication, "EngineNumber", carView.EngineNumberText);
            WordHelper.SetTemplate(doc, wordApplication, "SVRSerie", carView.SvrSerie);
            // Zero-padded to six characters, as in the other CarView overloads.
            WordHelper.SetTemplate(doc, wordApplication, "SVRNumber", carView.SvrNumber.ToString().PadLeft(6, '0'));
            WordHelper.SetTemplate(doc, wordApplication, "GRZ", carView.IssuedGrz);
            //Освобождаем ресурсы, которые нельзя освобождать автоматически(Word).
            WordHelper.ReleaseWord(wordApplication, doc);

            #endregion
        }

        /// <summary>
        /// Overload for temporary registrations. RegInspName comes from an inspectorate looked up
        /// by the view's InspectorateCode rather than a name on the view, both certificate fields
        /// are cleared, and GRZ comes from GRZNumber.
        /// </summary>
        public void WheeledPrintDiagnosticCardOperation(TempRegistrationView carView, string templatesType, string inspectorateLongPrintName, string inspectorFullName, string inspectorPost)
        {
            #region Печать ДК.            

            var wordApplication = WordHelper.OpenWorkbook();
            var doc = WordHelper.GetDoc(PrintTypeConsts.PrintWheeledDiagnosticCard, ref wordApplication, null);
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }
            var person =
                new PersonViewDAO(new UnitOfWork(false)).GetById(carView.Person_Id.Value);
            // The lookup result is read directly for LongPrintName, so InspectorateCode is
            // expected to resolve to an existing inspectorate.
            var insp = new InspectorateDAO(new UnitOfWork(false)).GetByCode(carView.InspectorateCode);
            WordHelper.SetTemplate(doc, wordApplication, "RegInspName", insp.LongPrintName);
            WordHelper.SetTemplate(doc, wordApplication, "Insp", inspectorateLongPrintName);
            WordHelper.SetTemplate(doc, wordApplication, "InspectorBottom", inspectorPost + " " + inspectorFullName);
            WordHelper.SetTemplate(doc, wordApplication, "PersonName1", person.Name);
            WordHelper.SetTemplate(doc, wordApplication, "PersonName", person.Name);
            WordHelper.SetTemplate(doc, wordApplication, "CarName", carView.CarName);
            WordHelper.SetTemplate(doc, wordApplication, "Mark", carView.Mark);
            WordHelper.SetTemplate(doc, wordApplication, "IssueYear", carView.IssueYear.HasValue ? carView.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(doc, wordApplication, "WorkNumber", carView.WorkNumberText);
            WordHelper.SetTemplate(doc, wordApplication, "EngineNumber", carView.EngineNumberText);
            // A temporary registration supplies no certificate data here, so both certificate
            // placeholders get empty strings rather than the single space used for a missing year.
            WordHelper.SetTemplate(doc, wordApplication, "SVRSerie", "");
            WordHelper.SetTemplate(doc, wordApplication, "SVRNumber", "");
            // GRZ comes from GRZNumber instead of the IssuedGrz used by the CarView overloads.
            WordHelper.SetTemplate(doc, wordApplication, "GRZ", carView.GRZNumber);
            WordHelper.ReleaseWord(wordApplication, doc);

            #endregion
        }

        /// <summary>
        /// Temporary-registration trailer card, like the wheeled overload above but without
        /// EngineNumber.
        /// </summary>
        public void TrailerPrintDiagnosticCardOperation(TempRegistrationView carView, string templatesType, string inspectorateLongPrintName, string inspectorFullName, string inspectorPost)
        {
            #region Печать ДК.            

            var wordApplication = WordHelper.OpenWorkbook();
            var doc = WordHelper.GetDoc(PrintTypeConsts.PrintTrailerDiagnosticCard, ref wordApplication, null);
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }
            var person =
                new PersonViewDAO(new UnitOfWork(false)).GetById(carView.Person_Id.Value);
            // Same code lookup as the wheeled overload; the inspectorate's LongPrintName fills
            // RegInspName.
            var insp = new InspectorateDAO(new UnitOfWork(false)).GetByCode(carView.InspectorateCode);
            WordHelper.SetTemplate(doc, wordApplication, "RegInspName", insp.LongPrintName);
            WordHelper.SetTemplate(doc, wordApplication, "Insp", inspectorateLongPrintName);
            WordHelper.SetTemplate(doc, wordApplication, "InspectorBottom", inspectorPost + " " + inspectorFullName);
            WordHelper.SetTemplate(doc, wordApplication, "PersonName1", person.Name);
            WordHelper.SetTemplate(doc, wordApplication, "PersonName", person.Name);
            WordHelper.SetTemplate(doc, wordApplication, "CarName", carView.CarName);
            WordHelper.SetTemplate(doc, wordApplication, "Mark", carView.Mark);
            WordHelper.SetTemplate(doc, wordApplication, "IssueYear", carView.IssueYear.HasValue ? carView.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(doc, wordApplication, "WorkNumber", carView.WorkNumberText);
            // Cleared as in the other temporary-registration overloads.
            WordHelper.SetTemplate(doc, wordApplication, "SVRSerie", "");
            WordHelper.SetTemplate(doc, wordApplication, "SVRNumber", "");
            WordHelper.SetTemplate(doc, wordApplication, "GRZ", carView.GRZNumber);
            WordHelper.ReleaseWord(wordApplication, doc);

            #endregion
        }

        /// <summary>
        /// Temporary-registration caterpillar card with EngineNumber; it differs from the wheeled
        /// overload only in the template constant.
        /// </summary>
        public void CatterpillarPrintDiagnosticCardOperation(TempRegistrationView carView, string templatesType, string inspectorateLongPrintName, string inspectorFullName, string inspectorPost)
        {
            #region Печать ДК.           

            var wordApplication = WordHelper.OpenWorkbook();
            var doc = WordHelper.GetDoc(PrintTypeConsts.PrintCatterpillarDiagnosticCard, ref wordApplication, null);
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }
            var person =
                new PersonViewDAO(new UnitOfWork(false)).GetById(carView.Person_Id.Value);
            var insp = new InspectorateDAO(new UnitOfWork(false)).GetByCode(carView.InspectorateCode);

            // RegInspName takes the looked-up inspectorate's print name, while Insp still comes
            // from the caller's argument.
            WordHelper.SetTemplate(doc, wordApplication, "RegInspName", insp.LongPrintName);
            WordHelper.SetTemplate(doc, wordApplication, "Insp", inspectorateLongPrintName);
            WordHelper.SetTemplate(doc, wordApplication, "InspectorBottom", inspectorPost + " " + inspectorFullName);
            WordHelper.SetTemplate(doc, wordApplication, "PersonName1", person.Name);
            WordHelper.SetTemplate(doc, wordApplication, "PersonName", person.Name);
            WordHelper.SetTemplate(doc, wordApplication, "CarName", carView.CarName);
            WordHelper.SetTemplate(doc, wordApplication, "Mark", carView.Mark);
            WordHelper.SetTemplate(doc, wordApplication, "IssueYear", carView.IssueYear.HasValue ? carView.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(doc, wordApplication, "WorkNumber", carView.WorkNumberText);
            WordHelper.SetTemplate(doc, wordApplication, "EngineNumber", carView.EngineNumberText);
            WordHelper.SetTemplate(doc, wordApplication, "SVRSerie", "");
            WordHelper.SetTemplate(doc, wordApplication, "SVRNumber", "");
            WordHelper.SetTemplate(doc, wordApplication, "GRZ", carView.GRZNumber);
            WordHelper.ReleaseWord(wordApplication, doc);

            #endregion
        }

        /// <summary>
        /// Temporary-registration snowmobile card with the same fields as the caterpillar overload,
        /// selected by the snowmobile template constant.
        /// </summary>
        public void SnowmobilePrintDiagnosticCardOperation(TempRegistrationView carView, string templatesType, string inspectorateLongPrintName, string inspectorFullName, string inspectorPost)
        {
            #region Печать ДК.           

            var wordApplication = WordHelper.OpenWorkbook();
            var doc = WordHelper.GetDoc(PrintTypeConsts.PrintSnowmobileDiagnosticCard, ref wordApplication, null);
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }
            var person =
                new PersonViewDAO(new UnitOfWork(false)).GetById(carView.Person_Id.Value);
            var insp = new InspectorateDAO(new UnitOfWork(false)).GetByCode(carView.InspectorateCode);

            WordHelper.SetTemplate(doc, wordApplication, "RegInspName", insp.LongPrintName);
            WordHelper.SetTemplate(doc, wordApplication, "Insp", inspectorateLongPrintName);
            WordHelper.SetTemplate(doc, wordApplication, "InspectorBottom", inspectorPost + " " + inspectorFullName);
            WordHelper.SetTemplate(doc, wordApplication, "PersonName1", person.Name);
            WordHelper.SetTemplate(doc, wordApplication, "PersonName", person.Name);
            WordHelper.SetTemplate(doc, wordApplication, "CarName", carView.CarName);
            WordHelper.SetTemplate(doc, wordApplication, "Mark", carView.Mark);
            WordHelper.SetTemplate(doc, wordApplication, "IssueYear", carView.IssueYear.HasValue ? carView.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(doc, wordApplication, "WorkNumber", carView.WorkNumberText);
            WordHelper.SetTemplate(doc, wordApplication, "EngineNumber", carView.EngineNumberText);
            WordHelper.SetTemplate(doc, wordApplication, "SVRSerie", "");
            WordHelper.SetTemplate(doc, wordApplication, "SVRNumber", "");
            WordHelper.SetTemplate(doc, wordApplication, "GRZ", carView.GRZNumber);
            // Runs after all fields are written, the same final step as in the other seven
            // methods.
            WordHelper.ReleaseWord(wordApplication, doc);

            #endregion
        }

        #endregion
    }
}
