using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Mileria.GXW3.Resource;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public partial class ConditionDataEditDialogFXV : Form
    {
        // Targets 1 to 4 take op ids 1 to 8: the operation name and the content format of each.
        // Op ids 1 to 6 show the numbers they pack, op ids 7 and 8 the signal named by Param1.
        private static readonly string[,] s_TargetOperations =
        {
            { "Constant", "Address {0}, value {1}" },
            { "Channel", "Address {0}, value {1}" },
            { "Axis", "Address {0}, value {1}" },
            { "System", "Address {0}, value {1}" },
            { "Const", "Value {0}, address {1}, data {2}" },
            { "RCUS", "Address {0}, value {1}, data {2}" },
            { "Variable", "Signal {0}" },
            { "Non-var", "Signal {0}" },
        };

        // Target 5 takes op ids 16, 32, ... 224, in this order.
        private static readonly string[,] s_Target5Operations =
        {
            { "CP", "P1 {0}" },
            { "CP high", "P1 {0}" },
            { "CP low", "P1 {0}, P2 {1}" },
            { "Command", "P1 {0}" },
            { "Calc", "P1 {0}, P2 {1}" },
            { "Calc high", "P1 {0}, P2 {1}" },
            { "Calc low", "P1 {0}, P2 {1}, P3 {2}" },
            { "Process", "P1 {0}" },
            { "Process 2", "P1 {0}, P2 {1}" },
            { "Process 3", "P1 {0}, P2 {1}" },
            { "Process 4", "P1 {0}, P2 {1}, P3 {2}" },
            { "Input", "P1 {0}, P2 {1}" },
            { "Process 5", "P1 {0}, P2 {1}, P3 {2}" },
            { "Process 6", "P1 {0}, P2 {1}, P3 {2}" },
        };

        /// <summary>
        /// Every (target, op id) pair that the editor reads and writes.
        /// </summary>
        public static readonly ItemInfomation[] itemInfoTbl = MakeItemInfoTable();

        /// <summary>
        /// The monitor signals (IIndex 0) that Param1 of op ids 7 and 8 names.
        /// </summary>
        public static readonly MoniCtrlComboItem[] comboMonitorItems =
        {
            new MoniCtrlComboItem(1, "Position"),
            new MoniCtrlComboItem(2, "Speed"),
            new MoniCtrlComboItem(3, "Torque"),
            new MoniCtrlComboItem(4, "Alarm"),
        };

        /// <summary>
        /// The control signals (IIndex 1) that Param1 of op ids 7 and 8 names.
        /// </summary>
        public static readonly MoniCtrlComboItem[] comboControlItems =
        {
            new MoniCtrlComboItem(1, "Servo ON"),
            new MoniCtrlComboItem(2, "Start"),
            new MoniCtrlComboItem(3, "Stop"),
            new MoniCtrlComboItem(4, "Reset"),
        };

        private readonly NumericUpDown[] m_ParamNums;

        public string TopXY { get; set; }
        public string UnitName { get; set; }
        public int ChannelAxis { get; set; }
        public ConditionParam Condition { get; set; }

        public ConditionDataEditDialogFXV()
        {
            StringResource.Instance.ChangeFontInControl(this);
            InitializeComponent();
            m_ParamNums = new NumericUpDown[] { paramNum1, paramNum2, paramNum3, paramNum4 };
            Label[] paramLabels = { paramLabel1, paramLabel2, paramLabel3, paramLabel4 };
            for (int i = 0; i < paramLabels.Length; i++)
            {
                paramLabels[i].Text = String.Format(StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_EDIT_PARAM), i + 1);
            }
            this.Text = StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_EDIT_TITLE);
            itemLabel.Text = StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_EDIT_ITEM);
            okButton.Text = StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_EDIT_BTN_OK);
            cancelButton.Text = StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_EDIT_BTN_CANCEL);

            itemCombo.DisplayMember = "Operater";
            itemCombo.Items.AddRange(itemInfoTbl);
            signalCombo.DisplayMember = "DispItem";
        }

        /// <summary>
        /// Shows Condition; an empty one opens on the first item.
        /// </summary>
        public void ResetControls()
        {
            infoLabel.Text = String.Format(StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_EDIT_INFO), TopXY, UnitName, ChannelAxis);
            itemCombo.SelectedItem = Condition.ItemInfo ?? itemInfoTbl[0];

            long[] values = { Condition.Param1, Condition.Param2, Condition.Param3, Condition.Param4 };
            for (int i = 0; i < m_ParamNums.Length; i++)
            {
                m_ParamNums[i].Value = Bounded(m_ParamNums[i], values[i]);
            }
            // A signal item has its first signal chosen already; an id from the list replaces it.
            MoniCtrlComboItem signal = signalCombo.Items.Cast<MoniCtrlComboItem>().FirstOrDefault(item => item.SigId == Condition.Param1);
            if (null != signal)
            {
                signalCombo.SelectedItem = signal;
            }
        }

        /// <summary>
        /// The value, held within the number box's limits.
        /// </summary>
        private static decimal Bounded(NumericUpDown num, decimal value)
        {
            return Math.Max(num.Minimum, Math.Min(num.Maximum, value));
        }

        /// <summary>
        /// Makes one entry for each (target, op id) pair.
        /// </summary>
        private static ItemInfomation[] MakeItemInfoTable()
        {
            List<ItemInfomation> items = new List<ItemInfomation>();
            for (int iTarget = 1; iTarget <= 4; iTarget++)
            {
                for (int i = 0; i < s_TargetOperations.GetLength(0); i++)
                {
                    items.Add(new ItemInfomation(iTarget, i + 1, "T" + iTarget + " " + s_TargetOperations[i, 0], s_TargetOperations[i, 1]));
                }
            }
            for (int i = 0; i < s_Target5Operations.GetLength(0); i++)
            {
                items.Add(new ItemInfomation(5, (i + 1) * 16, "T5 " + s_Target5Operations[i, 0], s_Target5Operations[i, 1]));
            }
            return items.ToArray();
        }

        /// <summary>
        /// Whether parameter iParam (0 to 3) of an op id is packed as a 16-bit half. Op ids 16 to
        /// 224 pack the third string by op id &amp; 48 (16: one whole value, 32: one upper half, 48:
        /// two halves), then the fourth string by op id &amp; 192 in the same way (64, 128, 192).
        /// </summary>
        private static bool IsPackedHalf(int iOpeId, int iParam)
        {
            if (16 > iOpeId)
            {
                return false;
            }
            int iThird = (iOpeId >> 4) & 3;
            int iFourth = (iOpeId >> 6) & 3;
            int iThirdCount = (3 == iThird) ? 2 : Math.Min(iThird, 1);
            return 1 != (iParam < iThirdCount ? iThird : iFourth);
        }

        /// <summary>
        /// Gives the OIndex and IIndex of the item's pair and whether its Param1 names a signal.
        /// </summary>
        private static bool IsSignalItem(ItemInfomation item, out int iOIndex, out int iIIndex)
        {
            // As in GetMonCtrlString: OIndex 6 and 7 (op ids 7 and 8) name a signal, from the
            // monitor list for IIndex 0 and from the control list otherwise.
            iOIndex = ConditionDataEditorFXV.ParseInParamO(item.Target.ToString(), item.OpeId.ToString());
            iIIndex = ConditionDataEditorFXV.ParseInParamI(item.Target.ToString(), item.OpeId.ToString());
            return 6 == iOIndex || 7 == iOIndex;
        }

        /// <summary>
        /// Enables the parameters that the chosen item's content shows, each bounded by what its
        /// packing holds.
        /// </summary>
        private void itemCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            ItemInfomation item = (ItemInfomation)itemCombo.SelectedItem;
            int iOIndex;
            int iIIndex;
            bool bSignal = IsSignalItem(item, out iOIndex, out iIIndex);

            signalCombo.Items.Clear();
            if (bSignal)
            {
                signalCombo.Items.AddRange(0 == iIIndex ? comboMonitorItems : comboControlItems);
                signalCombo.SelectedIndex = 0;
            }
            signalCombo.Visible = bSignal;
            paramNum1.Visible = !bSignal;

            for (int i = 0; i < m_ParamNums.Length; i++)
            {
                m_ParamNums[i].Enabled = item.Content.Contains("{" + i + "}");
                m_ParamNums[i].Minimum = IsPackedHalf(item.OpeId, i) ? 0 : Int32.MinValue;
                m_ParamNums[i].Maximum = IsPackedHalf(item.OpeId, i) ? UInt16.MaxValue : Int32.MaxValue;
            }
        }

        /// <summary>
        /// Writes the chosen item and its parameters into Condition; unused parameters become 0.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            ItemInfomation item = (ItemInfomation)itemCombo.SelectedItem;
            int iOIndex;
            int iIIndex;
            bool bSignal = IsSignalItem(item, out iOIndex, out iIIndex);

            Condition.ItemInfo = item;
            Condition.OIndex = iOIndex;
            Condition.IIndex = iIIndex;
            // The typed text counts: Mono's number box may not have taken it in as its Value.
            decimal typed;
            long[] values = m_ParamNums.Select(num => num.Enabled ? (long)Bounded(num, Decimal.TryParse(num.Text, out typed) ? typed : num.Value) : 0).ToArray();
            Condition.Param1 = bSignal ? ((MoniCtrlComboItem)signalCombo.SelectedItem).SigId : values[0];
            Condition.Param2 = values[1];
            Condition.Param3 = values[2];
            Condition.Param4 = values[3];
            DialogResult = DialogResult.OK;
        }
    }
}
