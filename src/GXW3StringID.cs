/*
 * Gives each text that the condition dialogs show an id, and holds the English text for each id in
 * a dictionary that StringResource.GetString reads by id. Some texts carry numbered placeholders
 * that the edit dialog fills with String.Format, so a translated text must keep the same
 * placeholders.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Resource.StringTable.Managed
{
    /// <summary>
    /// The ids of the string table that the condition dialogs read.
    /// </summary>
    public enum GXW3StringID
    {
        STRID_PARAMETER_CONDDIALOG_COND_EDIT,
        STRID_PARAMETER_CONDDIALOG_COND_CONFIRM,
        STRID_PARAMETER_CONDDIALOG_COND_COLUMN0,
        STRID_PARAMETER_CONDDIALOG_COND_COLUMN1,
        STRID_PARAMETER_CONDDIALOG_COND_COLUMN2,
        STRID_PARAMETER_CONDDIALOG_COND_BTN_EDIT,
        STRID_PARAMETER_CONDDIALOG_COND_BTN_DELETE,
        STRID_PARAMETER_CONDDIALOG_COND_BTN_CLOSE,
        STRID_PARAMETER_CONDDIALOG_COND_MSGTITLE_000,
        /// <summary>
        /// The {0} here takes one value when the text is formatted.
        /// </summary>
        STRID_PARAMETER_CONDDIALOG_COND_MSG_004,
        STRID_PARAMETER_CONDDIALOG_COND_MSG_005,
        STRID_PARAMETER_CONDDIALOG_COND_MSG_006,
        STRID_PARAMETER_CONDDIALOG_EDIT_TITLE,
        /// <summary>
        /// ResetControls fills {0} with TopXY, {1} with UnitName and {2} with ChannelAxis.
        /// </summary>
        STRID_PARAMETER_CONDDIALOG_EDIT_INFO,
        STRID_PARAMETER_CONDDIALOG_EDIT_ITEM,
        /// <summary>
        /// The edit dialog's constructor formats this text with i + 1 for each of its four labels,
        /// so the label at index 1 reads "Param2".
        /// </summary>
        STRID_PARAMETER_CONDDIALOG_EDIT_PARAM,
        STRID_PARAMETER_CONDDIALOG_EDIT_BTN_OK,
        STRID_PARAMETER_CONDDIALOG_EDIT_BTN_CANCEL,
    }

    /// <summary>
    /// The texts of the string table.
    /// </summary>
    internal static class GXW3StringTable
    {
        /// <summary>
        /// Every enum member has one entry here. GetString indexes this dictionary directly, so an
        /// id added to the enum without a text here makes GetString throw KeyNotFoundException.
        /// </summary>
        internal static readonly Dictionary<GXW3StringID, string> Texts = new Dictionary<GXW3StringID, string>
        {
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_EDIT, "Condition Data" },
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_CONFIRM, " (Confirm)" },
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_COLUMN0, "No." },
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_COLUMN1, "Operation" },
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_COLUMN2, "Content" },
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_BTN_EDIT, "Edit..." },
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_BTN_DELETE, "Delete" },
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_BTN_CLOSE, "Close" },
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_MSGTITLE_000, "Condition Data" },
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_MSG_004, "Delete the condition \"{0}\"?" },
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_MSG_005, "No condition is selected." },
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_MSG_006, "Delete the conditions of the selected rows?" },
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_EDIT_TITLE, "Edit Condition" },
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_EDIT_INFO, "TOPXY: {0}   Unit: {1}   Channel/Axis: {2}" },
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_EDIT_ITEM, "Item" },
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_EDIT_PARAM, "Param{0}" },
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_EDIT_BTN_OK, "OK" },
            { GXW3StringID.STRID_PARAMETER_CONDDIALOG_EDIT_BTN_CANCEL, "Cancel" },
        };
    }
}
