namespace Mileria.GXW3.WorkWindow.Common
{
    /// <summary>
    /// A monitor or control signal: its id and the name shown for it.
    /// </summary>
    public class MoniCtrlComboItem
    {
        public MoniCtrlComboItem(int sigId, string dispItem)
        {
            SigId = sigId;
            DispItem = dispItem;
        }

        public int SigId { get; private set; }
        public string DispItem { get; private set; }
    }
}
