/*
 * Defines the grid columns for editing a record's aggregate documents. The constructor passes the
 * collection name to the base class. For each column, Columns returns a caption, a width and a
 * function that builds and binds an editor for a document d. The two lookup lists are read from
 * the context once per Columns call and are captured by those functions.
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
    /// The documents of the numbered aggregates, of the view model's AggregateDocumentCollection:
    /// aggregate (one of AggregateTypeList), document type (one of AggregateDocumentTypeList),
    /// number, issuer and date.
    /// </summary>
    public class AggregateDocumentItemsControl : DocumentItemsControl<AggregateDocument>
    {
        public AggregateDocumentItemsControl()
            : base("AggregateDocumentCollection")
        {
        }

        protected override IEnumerable<Column> Columns()
        {
            // The as casts give null when the context lacks the list or holds another type. That
            // null then flows through ?., so the aggregate lookup gets no data source and types
            // stays null instead of throwing.
            var aggregates = ContextProperty("AggregateTypeList") as IEnumerable<AggregateType>;
            // Only the names are kept, because the document type is stored on the document as text
            // in AggregateDocumentTypeName, not as an id. Select is deferred, so the list is
            // enumerated again each time types is read.
            var types = (ContextProperty("AggregateDocumentTypeList") as IEnumerable<AggregateDocumentType>)?.Select(x => x.Name);
            return new[]
            {
                new Column("Агрегат", 130, d =>
                {
                    // Each row gets its own LookUpEdit with its own copy of the list from ToList.
                    // It shows Name, while the picked Id is what goes into AggregateType_Id.
                    var editor = new LookUpEdit();
                    editor.Properties.DataSource = aggregates?.ToList();
                    editor.Properties.DisplayMember = "Name";
                    editor.Properties.ValueMember = "Id";
                    return BindDropDown(editor, d, "AggregateType_Id");
                }),
                new Column("Тип документа", 170, d => BindNames(d, "AggregateDocumentTypeName", types)),
                new Column("Номер", 100, d => Bind(new TextEdit(), d, "Number")),
                new Column("Кем выдан", 170, d => BindDropDown(new AutoCompleteEdit { AutoCompleteTypeCode = AutoCompleteTypeConsts.IssuedAggregateDocument }, d, "Issued")),
                new Column("Дата выдачи", 100, d => BindDropDown(new DateEdit(), d, "IssueDate"))
            };
        }
    }
}
