using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using IS.DaldeNia.Platform.Core.Data.Enum;

namespace IS.DaldeNia.UI.Common.Helpers
{
    /// <summary>Switches an editor's buttons off where the window is opened only to look.</summary>
    public static class ButtonDisabler
    {
        /// <summary>The editor's buttons work unless the window shows the record read-only.</summary>
        public static void SetDisabledButtons(ExecuteType executeType, ButtonEdit edit)
        {
            foreach (EditorButton button in edit.Properties.Buttons)
                button.Enabled = executeType != ExecuteType.View;
        }
    }
}
