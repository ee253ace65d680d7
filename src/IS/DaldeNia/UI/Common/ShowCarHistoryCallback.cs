using System;

namespace IS.DaldeNia.UI.Common
{
    /// <summary>
    /// How the owner's cars show the history of a car (by its work number and issue year): the
    /// car history window, which sets the handler when it is there; until then a message says so.
    /// </summary>
    public static class ShowCarHistoryCallback
    {
        /// <summary>Shows the history of the car of the work number (and issue year, where known).</summary>
        public static Action<string, int?> CallbackEventHandler = (workNumber, issueYear) =>
            MdiManager.ShowMessage("История ТС недоступна: окно истории не подключено." + Environment.NewLine
                + "Заводской номер: " + workNumber);
    }
}
