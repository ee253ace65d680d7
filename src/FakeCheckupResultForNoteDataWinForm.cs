/*
 * Provides a data view for CheckupResultForNote whose only own behaviour is giving out an edit
 * form. View-model creation is left to AbstractDataWinForm.
 */
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms.Car;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Registration.WinForms;

namespace IS.DaldeNia.UI.Registration
{
    public class FakeCheckupResultForNoteDataWinForm : AbstractDataWinForm<CheckupResultForNote>, IDataView<CheckupResultForNote>
    {
        public FakeCheckupResultForNoteDataWinForm() : base()
        {
        }

        /// <summary>
        /// Reachable only through an IDataView&lt;CheckupResultForNote&gt; reference, and each read
        /// returns a new CheckupResultForNoteEditWinForm.
        /// </summary>
        IExecutableForm<CheckupResultForNote> IDataView<CheckupResultForNote>.EditForm => new CheckupResultForNoteEditWinForm();
    }
}
