/*
 * Defines the grid columns for the documents submitted with an operation: the collection name for
 * the base class, then type by name, number, issuer and date.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Common.Controls
{
    /// <summary>
    /// The documents submitted for the operation, of the view model's SubmittedDocumentCollection:
    /// type (one of SubmittedDocumentTypeList), number, issuer and date.
    /// </summary>
    public class SubmittedDocumentItemsControl : DocumentItemsControl<SubmittedDocument>
    {
        public SubmittedDocumentItemsControl()
            : base("SubmittedDocumentCollection")
        {
        }

        protected override IEnumerable<Column> Columns()
        {
            // A missing or mistyped SubmittedDocumentTypeList leaves types null. Unlike the other
            // document grids, the issuer here is a plain TextEdit with no autocomplete code.
            var types = (ContextProperty("SubmittedDocumentTypeList") as IEnumerable<SubmittedDocumentType>)?.Select(x => x.Name);
            return new[]
            {
                new Column("Тип документа", 200, d => BindNames(d, "SubmittedDocumentTypeName", types)),
                new Column("Номер", 100, d => Bind(new TextEdit(), d, "Number")),
                new Column("Кем выдан", 200, d => Bind(new TextEdit(), d, "Issued")),
                new Column("Дата выдачи", 100, d => BindDropDown(new DateEdit(), d, "IssueDate"))
            };
        }
    }
}
