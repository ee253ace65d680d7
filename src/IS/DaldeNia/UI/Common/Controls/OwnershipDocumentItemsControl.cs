/*
 * Defines the grid columns for a record's ownership documents, built the same way as the aggregate
 * documents grid. The base class gets the collection name, and Columns returns a caption, a width
 * and an editor-binding function per column. The narrow first column is a check box bound to
 * IsMain.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.Common.WinControls;

namespace IS.DaldeNia.UI.Common.Controls
{
    /// <summary>
    /// The ownership documents of the view model's OwnershipDocumentCollection: main document flag,
    /// type (one of OwnershipDocumentTypeList), number, issuer and date.
    /// </summary>
    public class OwnershipDocumentItemsControl : DocumentItemsControl<OwnershipDocument>
    {
        public OwnershipDocumentItemsControl()
            : base("OwnershipDocumentCollection")
        {
        }

        protected override IEnumerable<Column> Columns()
        {
            // The type is stored by name in OwnershipDocumentTypeName. A missing or mistyped
            // OwnershipDocumentTypeList leaves types null. The issuer column autocompletes with
            // the IssuedOwnershipDocument code.
            var types = (ContextProperty("OwnershipDocumentTypeList") as IEnumerable<OwnershipDocumentType>)?.Select(x => x.Name);
            return new[]
            {
                new Column("Осн.", 35, d => Bind(new CheckEdit(), d, "IsMain")),
                new Column("Тип документа", 200, d => BindNames(d, "OwnershipDocumentTypeName", types)),
                new Column("Номер", 100, d => Bind(new TextEdit(), d, "Number")),
                new Column("Кем выдан", 200, d => BindDropDown(new AutoCompleteEdit { AutoCompleteTypeCode = AutoCompleteTypeConsts.IssuedOwnershipDocument }, d, "Issued")),
                new Column("Дата выдачи", 100, d => BindDropDown(new DateEdit(), d, "IssueDate"))
            };
        }
    }
}
