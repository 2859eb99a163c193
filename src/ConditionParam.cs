using System;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// One condition entry: its item, the combo indexes from ParseInParamO/ParseInParamI and
    /// the parameters that the item's op id packs.
    /// </summary>
    public class ConditionParam : ICloneable
    {
        public ItemInfomation ItemInfo { get; set; }
        public int OIndex { get; set; }
        public int IIndex { get; set; }
        public long Param1 { get; set; }
        public long Param2 { get; set; }
        public long Param3 { get; set; }
        public long Param4 { get; set; }

        /// <summary>
        /// Empties the entry.
        /// </summary>
        public void Clear()
        {
            ItemInfo = null;
            OIndex = 0;
            IIndex = 0;
            Param1 = 0;
            Param2 = 0;
            Param3 = 0;
            Param4 = 0;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
