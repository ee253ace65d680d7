using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;

namespace IS.DaldeNia.UI.Common
{
    /// <summary>
    /// How the registers show the owner of a record: the person card on the page of the record's
    /// operations. The program's start (Program.CreateMainForm) sets the handler to open the
    /// person card; without it the owner is named in a message.
    /// </summary>
    public static class ShowPersonCallback
    {
        /// <summary>Shows the person on the page of the person card.</summary>
        public static Action<PersonView, PersonOperationPage> CallbackEventHandler = (person, page) =>
            MdiManager.ShowMessage("Карточка лица недоступна: модуль лиц не подключен." + Environment.NewLine
                + "Владелец: " + (person == null ? "не найден" : person.Name));
    }
}
