/*
 * Replaces the DevExpress editors' OK and Cancel captions with the application's resource strings.
 * Every other string is left to the base localizer.
 */
#region using directives


using Teldalia.Client.Shared.Properties;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

namespace Teldalia.Client.Shared.Generic
{
    public class DateEditorLocalizer : Localizer
    {
        public override string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.OK:
                    return Resources.OK;

                case StringId.Cancel:
                    return Resources.Cancel;

                default:
                    return base.GetLocalizedString(id);
            }
        }
    }
}
