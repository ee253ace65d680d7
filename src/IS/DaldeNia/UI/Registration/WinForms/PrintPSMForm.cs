/*
 * Shows the fields of a car's PSM blank in a two-column grid so they can be checked, and lets the
 * string-typed values be corrected on a private copy of the CarView. The constructor copies the
 * given CarView's property values into _carView, then adds one grid row per entry of Fields and
 * tags each row with its PropertyInfo. On "Печать", OnPrint writes the edited strings back into
 * the copy, calls GetCarViewForPrintMethod and closes with Yes. The caller then reads GetCarView
 * for the corrected data.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The data of a car's PSM blank, shown for checking before the whole PSM is printed. The texts
    /// can be corrected for this print only (on a copy of the CarView); "Печать" closes the window
    /// with Yes, "Отмена" with Cancel.
    /// </summary>
    public class PrintPSMForm : Form
    {
        /// <summary>The fields of the blank: the CarView property and its caption.</summary>
        private static readonly string[,] Fields =
        {
            { "SvrSerie", "Серия свидетельства о регистрации" },
            { "SvrNumber", "Номер свидетельства о регистрации" },
            { "GrzSerieNumber", "Государственный регистрационный знак" },
            { "RegistrationDate", "Дата регистрации" },
            { "Inspectorate", "Орган гостехнадзора" },
            { "CarName", "Наименование машины" },
            { "Mark", "Марка" },
            { "OriginFactoryName", "Предприятие-изготовитель" },
            { "OriginFactoryAddress", "Адрес изготовителя" },
            { "CertificateNumber", "Номер сертификата соответствия" },
            { "CertificateIssueDate", "Дата сертификата соответствия" },
            { "CertificateIssued", "Кем выдан сертификат" },
            { "IssueYear", "Год выпуска" },
            { "WorkNumberText", "Заводской номер машины (рамы)" },
            { "EngineNumberText", "Двигатель №" },
            { "TransmissionNumberText", "Коробка передач №" },
            { "AllAxleNumbersText", "Основной ведущий мост (мосты) №" },
            { "Color", "Цвет" },
            { "MoverType", "Вид движителя" },
            { "EnginePowerKWRounded", "Мощность двигателя, кВт" },
            { "EnginePowerLSRounded", "Мощность двигателя, л.с." },
            { "Mass", "Масса, кг" },
            { "MaxSpeed", "Максимальная скорость, км/ч" },
            { "Dimensions", "Габаритные размеры, мм" },
            { "PersonName", "Владелец" },
            { "PersonAddress", "Адрес владельца" },
            { "SpecialNotes", "Особые отметки" }
        };

        private readonly CarView _carView = new CarView();
        private readonly DataGridView _grid = new DataGridView();

        public PrintPSMForm(CarView item)
        {
            // A shallow copy: reference-typed values are shared with item, but the corrections
            // later set properties on _carView only, never on item.
            foreach (var property in typeof(CarView).GetProperties())
                property.SetValue(_carView, property.GetValue(item));

            Text = "Печать ПСМ";
            Width = 700;
            Height = 650;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;

            _grid.Dock = DockStyle.Fill;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.RowHeadersVisible = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _grid.Columns.Add("Caption", "Поле");
            _grid.Columns.Add("Value", "Значение");
            // The caption column stays fixed; only value cells may be editable, and that is
            // decided per row below.
            _grid.Columns[0].ReadOnly = true;
            // GetLength(0) is the number of property and caption pairs, so each of the 27 entries
            // gets one row.
            for (int i = 0; i < Fields.GetLength(0); i++)
            {
                var property = typeof(CarView).GetProperty(Fields[i, 0]);
                var value = property.GetValue(_carView);
                // Rows.Add returns the new row's index. Dates are shown as day.month.year, and
                // Convert.ToString turns a null value into an empty string.
                var row = _grid.Rows[_grid.Rows.Add(Fields[i, 1], value is DateTime ? ((DateTime)value).ToString("dd.MM.yyyy") : Convert.ToString(value))];
                // The row keeps its PropertyInfo so OnPrint can write the value back without
                // looking up the name again.
                row.Tag = property;
                // Only texts are corrected here; numbers and dates are shown as they are.
                row.Cells[1].ReadOnly = property.PropertyType != typeof(string);
            }

            var print = new Button { Text = "Печать", AutoSize = true };
            print.Click += OnPrint;
            var cancel = new Button { Text = "Отмена", AutoSize = true, DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            // The panel flows right to left, so cancel, added first, sits at the right edge with
            // print to its left.
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(print);
            Controls.Add(_grid);
            // The panel is added last, so it is docked first and takes the bottom strip before the
            // grid fills the rest.
            Controls.Add(buttons);
            // Enter presses "Печать" and Esc presses "Отмена".
            AcceptButton = print;
            CancelButton = cancel;
        }

        /// <summary>Called on "Печать" before the window closes, to take the checked CarView (GetCarView).</summary>
        public Func<CarView> GetCarViewForPrintMethod { get; set; }

        /// <summary>The copy of the car's data with the corrections made in the window.</summary>
        public CarView GetCarView
        {
            get { return _carView; }
        }

        private void OnPrint(object sender, EventArgs e)
        {
            // Commits a cell still in edit mode; otherwise its typed text would be missing from
            // the loop below.
            _grid.EndEdit();
            foreach (DataGridViewRow row in _grid.Rows)
            {
                var property = (PropertyInfo)row.Tag;
                // Only string rows are written back, because the other cells hold display text
                // such as a formatted date that would not fit their property type.
                if (property.PropertyType == typeof(string))
                    property.SetValue(_carView, row.Cells[1].Value as string);
            }
            // Runs before DialogResult is set, while the window is still open, so the handler can
            // read GetCarView with the corrections in it.
            GetCarViewForPrintMethod?.Invoke();
            DialogResult = DialogResult.Yes;
        }
    }
}
