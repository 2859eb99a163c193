namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// One condition item: the (target, op id) pair, its operation name and its content format,
    /// which shows Param1 as {0} and Param2 to Param4 as {1} to {3}.
    /// </summary>
    public class ItemInfomation
    {
        public ItemInfomation(int target, int opeId, string operater, string content)
        {
            Target = target;
            OpeId = opeId;
            Operater = operater;
            Content = content;
        }

        public int Target { get; private set; }
        public int OpeId { get; private set; }
        public string Operater { get; private set; }
        public string Content { get; private set; }
    }
}
