using System;

namespace IS.DaldeNia.UI.Common.Helpers
{
    /// <summary>Messages of the printing of blanks.</summary>
    public static class PrintHelper
    {
        /// <summary>
        /// Tells that the OpenOffice template could not be loaded: a service gets an exception (no
        /// user can see a message), the desktop user a message.
        /// </summary>
        public static void NotLoadTemplateInOpenOffice(bool isService)
        {
            const string message = "Включена печать в Open Office. Не удалось загрузить шаблон!";
            if (isService)
                throw new Exception(message);
            MdiManager.ShowMessage(message);
        }
    }
}
