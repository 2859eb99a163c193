using System.Drawing;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Resource
{
    /// <summary>
    /// The program's texts, looked up by id, and the font its dialogs show them in.
    /// </summary>
    public class StringResource
    {
        public static StringResource Instance { get; } = new StringResource();

        public string GetString(GXW3StringID id)
        {
            return GXW3StringTable.Texts[id];
        }

        /// <summary>
        /// Sets the control's font, which its child controls take over.
        /// </summary>
        public void ChangeFontInControl(Control control)
        {
            control.Font = SystemFonts.MessageBoxFont;
        }
    }
}
