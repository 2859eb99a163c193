/*
 * Shows up to ten condition entries in a grid, lets the user edit or delete them, and hands them
 * back. Initialize passes the input dictionary to AnalysisInputData, which decodes each entry's
 * target, op id and three numbers into a ConditionParam in m_Params, then fills grid rows 1 to 10
 * from it. The edit button, double-click and Enter open ConditionDataEditDialogFXV on a clone of
 * the current row's entry, and the delete button clears rows. GetOutputData packs every entry back
 * into five strings, joining 16-bit halves by op id, under the same key family as the input.
 * ReadOnly is read by Initialize for the title and buttons, and again on each edit attempt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Standard.Dialog;
using Mileria.GXW3.Resource;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public partial class ConditionDataEditorFXV : Form, ISpecialToolDialog
    {
        /// <summary>
        /// Keys for the numbered input style. Indexes 0 to 9 hold the ten condition entries, shown
        /// in grid rows 1 to 10, and indexes 10, 11 and 12 hold TOPXY, the unit name and the
        /// channel/axis. Each index pairs with the same index of InputKey2, and AnalysisInputData
        /// tries this array first.
        /// </summary>
        private string[] InputKey1 = { "IN1","IN2","IN3","IN4","IN5","IN6","IN7","IN8","IN9","IN10","IN11","IN12","IN13" };

        /// <summary>
        /// Label-style keys, tried when the InputKey1 key at the same index is absent. The tail is
        /// ordered differently from the numbers: index 10 is TOPXY, 11 is UnitName and 12 is Prm11,
        /// which carries the channel/axis.
        /// </summary>
        private string[] InputKey2 = { "Prm1", "Prm2", "Prm3", "Prm4", "Prm5","Prm6", "Prm7", "Prm8", "Prm9", "Prm10","TOPXY", "UnitName", "Prm11"  };
        
        // 関数引数の最大数
        private const int iMaxDataCount = 10;
        // グリッドの最大行数
        private const int iMaxRowCount = 11;
        // グリッドの最大列数
        private const int iMaxColCount = 3;

        // 0列目
        private const int iColNo = 0;
        // 1列目
        private const int iColCondition = 1;
        // 2列目
        private const int iColContent = 2;

        // 条件データ
        private ConditionParam[] m_Params = new ConditionParam[iMaxDataCount];
        // TOPXY値
        private string m_szTopXY;
        // 単位名
        private string m_szUnitName;
        // チャンネル/軸
        private int m_iChannelAxis;
        // タイトルバー文字列
        private string m_szTitle;
        // 読み取り専用フラグ
        private bool m_bReadOnly;

        // Prm1～Prm10,UnitName,TOPXYの入力かIN1～IN11,IN12,IN13かを示すフラグ
        private bool m_bReturnLabelFlg;

        /// <summary>
        /// 条件データ編集画面クラスのコンストラクタ
        /// </summary>
        public ConditionDataEditorFXV()
        {
            // Called before InitializeComponent, at a point when the form has not yet created its
            // grid, buttons or panel.
            StringResource.Instance.ChangeFontInControl(this);
            InitializeComponent();
            // Must follow InitializeComponent, which creates mainGrid; it replaces the designer's
            // 50 rows with the 11 this form uses.
            InitializeMainGrid();
            m_iChannelAxis = 0;
            // Holds the designer caption only until Initialize replaces it with the localized
            // title.
            m_szTitle = this.Text;

            // Every slot gets an object, so later code reads m_Params[i].ItemInfo without a null
            // check; an entry whose ItemInfo is null counts as an empty row.
            for (int i = 0; i < m_Params.Count(); i++)
            {
                m_Params[i] = new ConditionParam();
            }

            // Makes Esc close the form through the same button as a click.
            CancelButton = closeButton;
            m_bReadOnly = false;
            // Cleared only here; AnalysisInputData can set it to true but never back to false.
            m_bReturnLabelFlg = false;
        }

        /// <summary>
        /// View-only (confirm) mode, which the host sets before Initialize.
        /// </summary>
        public bool ReadOnly
        {
            get { return m_bReadOnly; }
            set { m_bReadOnly = value; }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="szInputDataDic">入力データ</param>
        /// <returns>初期化に成功したか</returns>
        public bool Initialize(Dictionary<string, List<string>> szInputDataDic)
        {
            // The localized title replaces the caption the constructor stored, before the caption
            // is rebuilt below.
            m_szTitle = StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_EDIT);

            // The grid is filled below even when this returns false; entries decoded before the
            // failure stay in m_Params and are shown, and the remaining slots stay empty.
            bool bRes = AnalysisInputData(szInputDataDic);

            string szReadOnly = "";
            if (m_bReadOnly)
            {
                szReadOnly = StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_CONFIRM);
            }
            
            // Example: title "T", read-only suffix "S", TOPXY "X1" and unit "U" give "TS X1:U".
            // Without read-only mode the suffix adds nothing, so the title is followed directly by
            // the space.
            this.Text = m_szTitle + szReadOnly + " " + m_szTopXY + ":" + m_szUnitName;
            // Entry i goes to grid row i + 1 because row 0 is the header.
            for (int i = 0; i < m_Params.Count(); i++)
            {
                if (m_Params[i].ItemInfo != null)
                {
                    mainGrid[i + 1, iColCondition] = m_Params[i].ItemInfo.Operater;

                    String szMonCtrl = GetMonCtrlString(m_Params[i]);
                    // ItemInfo.Content is the format string: {0} gets the monitor/control name or
                    // Param1 from GetMonCtrlString, and {1} to {3} get Param2 to Param4.
                    mainGrid[i + 1, iColContent] = String.Format(m_Params[i].ItemInfo.Content, szMonCtrl, m_Params[i].Param2, m_Params[i].Param3, m_Params[i].Param4);
                }
            }
            // Deletes are blocked in view-only mode only by disabling this button; the edit paths
            // also check m_bReadOnly themselves each time.
            if (m_bReadOnly)
            {
                editButton.Enabled = false;
                delButton.Enabled = false;
            }
            else
            {
                editButton.Enabled = true;
                delButton.Enabled = true;
            }
            // Captions are set on every Initialize call and replace the designer's placeholder
            // texts.
            closeButton.Text = StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_BTN_CLOSE);
            delButton.Text = StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_BTN_DELETE);
            editButton.Text = StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_BTN_EDIT);

            return bRes;
        }

        /// <summary>
        /// グリッドを初期化する
        /// </summary>
        private void InitializeMainGrid()
        {
            // One header row plus iMaxDataCount (10) data rows, and three columns: number,
            // condition and content.
            mainGrid.Rows.Count = iMaxRowCount;
            mainGrid.Cols.Count = iMaxColCount;

            mainGrid.Cols[iColNo].Width = 40;
            mainGrid.Cols[iColCondition].Width = 120;
            mainGrid.Cols[iColContent].Width = 440;

            mainGrid[0, iColNo] = StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_COLUMN0);
            mainGrid[0, iColCondition] = StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_COLUMN1);
            mainGrid[0, iColContent] = StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_COLUMN2);

            // Column 0 shows the row number 1 to 10, which is the entry index plus one.
            for (int i = 1; i < mainGrid.Rows.Count; i++)
            {
                mainGrid[i, iColNo] = i;
            }

            mainGrid.Styles.Add("CenterAlign");
            mainGrid.Styles["CenterAlign"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            mainGrid.Styles.Add("LeftAlign");
            mainGrid.Styles["LeftAlign"].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;

            mainGrid.SetCellStyle(0, iColNo, "CenterAlign");
            mainGrid.SetCellStyle(0, iColCondition, "CenterAlign");
            mainGrid.SetCellStyle(0, iColContent, "CenterAlign");

            for (int i = 1; i < mainGrid.Rows.Count; i++)
            {
                mainGrid.SetCellStyle(i, iColNo, "CenterAlign");
                mainGrid.SetCellStyle(i, iColCondition, "LeftAlign");
                mainGrid.SetCellStyle(i, iColContent, "LeftAlign");
            }
            // Cells can't be typed into; the edit dialog and the delete button are the only ways
            // to change a row.
            mainGrid.AllowEditing = false;
        }

        /// <summary>
        /// 「編集」ボタンのクリックイベント
        /// </summary>
        private void editButton_Click(Object sender, EventArgs e)
        {
            // Shares the double-click path, so the read-only check and the row check are the same
            // for both.
            mainGrid_DoubleClick(sender, e);
        }

        /// <summary>
        /// 「削除」ボタンのクリックイベント
        /// </summary>
        private void delButton_Click(Object sender, EventArgs e)
        {
            // The current row decides the entry; rows outside 1 to 10 have no entry, and the
            // header row is rejected the same way as no current row.
            int iRow = mainGrid.Row;
            if (1 > iRow || iMaxDataCount < iRow)
            {
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_MSG_005),
                    StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_MSGTITLE_000),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A one-row selection deletes the current row; a taller selection deletes every row
            // from r1 to r2.
            C1.Win.C1FlexGrid.CellRange rng = mainGrid.Selection;

            if (rng.r1 == rng.r2)
            {
                // An empty condition cell marks an empty entry, so there is nothing to delete.
                if (mainGrid[iRow, iColCondition] == null || String.IsNullOrEmpty(mainGrid[iRow, iColCondition].ToString()))
                {
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_MSG_005),
                        StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_MSGTITLE_000),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The confirmation text quotes the row's content cell.
                string szMessageText = String.Format(StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_MSG_004), mainGrid[iRow, iColContent].ToString());
                DialogResult diaRes = MessageBox.Show(szMessageText,
                    StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_MSGTITLE_000),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (System.Windows.Forms.DialogResult.Yes == diaRes)
                {
                    mainGrid[iRow, iColCondition] = "";
                    mainGrid[iRow, iColContent] = "";
                    // Grid row n maps to m_Params[n - 1]; the cells and the entry are cleared
                    // together so the display and GetOutputData stay in step.
                    m_Params[iRow - 1].Clear();
                }
            }
            else
            {
                // The multi-row delete goes ahead if at least one row in the range has a
                // condition; empty rows inside the range are cleared as well.
                bool isOpedRow = false;
                for (int iDelRow = rng.r1; iDelRow <= rng.r2; iDelRow++)
                {
                    if (!String.IsNullOrEmpty((string)mainGrid.GetData(iDelRow, iColCondition)))
                    {
                        isOpedRow = true;
                    }
                }

                if (!isOpedRow)
                {
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_MSG_005),
                        StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_MSGTITLE_000),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                DialogResult diaRes = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_MSG_006),
                    StringResource.Instance.GetString(GXW3StringID.STRID_PARAMETER_CONDDIALOG_COND_MSGTITLE_000),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (System.Windows.Forms.DialogResult.Yes == diaRes)
                {
                    // Each row n in the range clears m_Params[n - 1], the same pairing as the
                    // one-row branch.
                    for (int iDelRow = rng.r1; iDelRow <= rng.r2; iDelRow++)
                    {
                        mainGrid[iDelRow, iColCondition] = "";
                        mainGrid[iDelRow, iColContent] = "";
                        m_Params[iDelRow - 1].Clear();
                    }
                }
            }
        }

        /// <summary>
        /// 「閉じる」ボタンのクリックイベント
        /// </summary>
        private void closeButton_Click(Object sender, EventArgs e)
        {
            // Closing leaves m_Params as it is, so GetOutputData still returns the entries as last
            // edited.
            this.Close();
        }

        /// <summary>
        /// 入力データを解析する
        /// </summary>
        /// <param name="szInputDataDic">入力データ</param>
        /// <returns>成功したか</returns>
        public bool AnalysisInputData(Dictionary<string, List<string>> szInputDataDic)
        {
            // Stays true unless a number parse fails; every other failure returns early with
            // false.
            bool bRes = true;
            // Every call starts from ten fresh entries, so nothing decoded by an earlier call
            // survives.
            for (int i = 0; i < m_Params.Count(); i++)
            {
                m_Params[i] = new ConditionParam();
            }

            //キーの取得
            List<List<string>> entryLists = new List<List<string>>();
            // For each of the ten entries the IN key wins over the Prm key, and a missing pair
            // aborts the whole decode with false. Keys may mix, such as IN1 with Prm2; any Prm hit
            // sets m_bReturnLabelFlg, and GetOutputData then writes all ten under Prm keys.
            for (int i = 0; i < iMaxDataCount; i++)
            {
                if (szInputDataDic.ContainsKey(InputKey1[i]))
                {
                    entryLists.Add(szInputDataDic[InputKey1[i]]);
                }
                else if (szInputDataDic.ContainsKey(InputKey2[i]))
                {
                    entryLists.Add(szInputDataDic[InputKey2[i]]);
                    m_bReturnLabelFlg = true;   //ラベルでの登録
                }
                else
                {
                    return false;   //エラー処理
                }
            }
            List<string> szTopXYList;
            List<string> szUnitNameList;
            List<string> szChannelAxisList;
            // Index 10, 11 and 12 of both key arrays hold TOPXY, the unit name and the
            // channel/axis. Here iMaxDataCount and iMaxRowCount serve only as the numbers 10
            // and 11. The values are read from these three lists further down.
            if (szInputDataDic.ContainsKey(InputKey1[iMaxDataCount]))
            {
                szTopXYList = szInputDataDic[InputKey1[iMaxDataCount]];
            }
            else if (szInputDataDic.ContainsKey(InputKey2[iMaxDataCount]))
            {
                szTopXYList = szInputDataDic[InputKey2[iMaxDataCount]];
            }
            else
            {
                return false;
            }

            if (szInputDataDic.ContainsKey(InputKey1[iMaxRowCount]))
            {
                szUnitNameList = szInputDataDic[InputKey1[iMaxRowCount]];
            }
            else if (szInputDataDic.ContainsKey(InputKey2[iMaxRowCount]))
            {
                szUnitNameList = szInputDataDic[InputKey2[iMaxRowCount]];
            }
            else
            {
                return false;
            }

            if (szInputDataDic.ContainsKey(InputKey1[12]))
            {
                szChannelAxisList = szInputDataDic[InputKey1[12]];
            }
            else if (szInputDataDic.ContainsKey(InputKey2[12]))
            {
                szChannelAxisList = szInputDataDic[InputKey2[12]];
            }
            else
            {
                return false;
            }

            // Table of known (target, op id) pairs; the first row matching both becomes the
            // entry's ItemInfo.
            ItemInfomation[] oItemInfoTable = ConditionDataEditDialogFXV.itemInfoTbl;
            int iIndex = 0;

            // Each list is read as target number, op id, address, param 1 and param 2, all as
            // decimal strings.
            foreach (List<string> listRow in entryLists)
            {
                // Empty or unfilled lists, and lists too short to hold the op id, still advance
                // iIndex. This keeps entry n in grid row n + 1 and under the same key index on
                // output.
                if (2 > listRow.Count)
                {
                    iIndex++;   // リストが登録されていない場合は、空の行とみなして次へ
                    continue;
                }

                // 処理対象Noと操作NoのListに要素がない場合、その行は未記入とみなす
                if (String.IsNullOrEmpty(listRow[0]) || String.IsNullOrEmpty(listRow[1]))
                {
                    iIndex++;
                    continue;
                }

                int iListTargetNo = 0;
                int iListOpeId = 0;

                // A non-numeric target or op id fails the whole decode, unlike the three value
                // fields, whose parse failures become 0 inside ParseInParam1 to ParseInParam4.
                bRes = Int32.TryParse(listRow[0], out iListTargetNo);

                if (!bRes)
                {
                    return false;
                }

                bRes = Int32.TryParse(listRow[1], out iListOpeId);

                if (!bRes)
                {
                    return false;
                }

                for (int j = 0; j < oItemInfoTable.Count(); j++)
                {
                    if (oItemInfoTable[j].Target == iListTargetNo
                     && oItemInfoTable[j].OpeId == iListOpeId)
                    {
                        m_Params[iIndex].ItemInfo = oItemInfoTable[j];
                        break;
                    }
                }

                // A (target, op id) pair missing from the table also fails the decode.
                if (null == m_Params[iIndex].ItemInfo)
                {
                    return false;
                }

                // OIndex and IIndex come from the raw strings, not from ItemInfo; GetMonCtrlString
                // later uses them to choose how Param1 is shown.
                m_Params[iIndex].OIndex = ParseInParamO(listRow[0], listRow[1]);
                m_Params[iIndex].IIndex = ParseInParamI(listRow[0], listRow[1]);
                // Missing value fields are padded with "0" so indexes 2 to 4 exist. The padding is
                // appended to the list object held in the caller's dictionary.
                while (5 > listRow.Count)
                {
                    listRow.Add("0");
                }

                // The four Param values are unpacked from the three strings by op id;
                // MakeOutAddressString, MakeOutParam1String and MakeOutParam2String pack them back
                // the other way.
                m_Params[iIndex].Param1 = ParseInParam1(m_Params[iIndex].ItemInfo.OpeId, listRow[2], listRow[3], listRow[4]);
                m_Params[iIndex].Param2 = ParseInParam2(m_Params[iIndex].ItemInfo.OpeId, listRow[2], listRow[3], listRow[4]);
                m_Params[iIndex].Param3 = ParseInParam3(m_Params[iIndex].ItemInfo.OpeId, listRow[2], listRow[3], listRow[4]);
                m_Params[iIndex].Param4 = ParseInParam4(m_Params[iIndex].ItemInfo.OpeId, listRow[2], listRow[3], listRow[4]);

                iIndex++;
            }

            // The lists found under IN11 to IN13 or TOPXY, UnitName and Prm11 fill m_szTopXY,
            // m_szUnitName and m_iChannelAxis. An empty list keeps the field's previous value.
            if (0 < szTopXYList.Count)
            {
                m_szTopXY = szTopXYList[0];
            }
            if (0 < szUnitNameList.Count)
            {
                m_szUnitName = szUnitNameList[0];
            }
            if (0 < szChannelAxisList.Count)
            {
                // Every earlier failure has already returned, so when the channel/axis holds a
                // value the result reflects only this parse.
                bRes = Int32.TryParse(szChannelAxisList[0], out m_iChannelAxis);
            }

            return bRes;
        }

        /// <summary>
        /// 出力データを取得する
        /// </summary>
        /// <returns>出力データ</returns>
        public Dictionary<string,List<string>> GetOutputData()
        {
            // Builds ten five-string entries in the layout AnalysisInputData reads. Only keys 1 to
            // 10 are written; TOPXY, unit name and channel/axis are not returned.
            Dictionary<string,List<string>> szOutputDataDic = new Dictionary<string,List<string>>();
            // Each call returns ten strings, one per entry, so index i in all five lists refers to
            // the same entry.
            List<string> targetNoList = SetDataGridData(0);
            List<string> opeIdList = SetDataGridData(1);
            List<string> addressList = SetDataGridData(2);
            List<string> param1List = SetDataGridData(3);
            List<string> param2List = SetDataGridData(4);

            List<List<string>> entryLists = new List<List<string>>();

            //ひとまとめにする
            for (int i = 0; i < iMaxDataCount; i++)
            {
                List<string> entryList = new List<string>();
                entryList.Add(targetNoList[i]);
                entryList.Add(opeIdList[i]);
                entryList.Add(addressList[i]);
                entryList.Add(param1List[i]);
                entryList.Add(param2List[i]);
                entryLists.Add(entryList);
            }
            //ディクショナリに入れる
            if (m_bReturnLabelFlg)  //ラベルでの登録
            {
                // Any Prm key on input switches all ten output keys to Prm1 to Prm10; otherwise
                // IN1 to IN10 are used. The keys are distinct, so Add never meets a duplicate.
                for (int i = 0; i < iMaxDataCount; i++)
                {
                    szOutputDataDic.Add(InputKey2[i], entryLists[i]);
                }
            }
            else
            {
                for (int i = 0; i < iMaxDataCount; i++)
                {
                    szOutputDataDic.Add(InputKey1[i], entryLists[i]);
                }
            }
            return szOutputDataDic;
        }

        /// <summary>
        /// データグリッドのデータを登録
        /// </summary>
        /// <param name="iGetNum">0～4</param>
        /// <returns></returns>
        private List<string> SetDataGridData(int iGetNum)
        {
            // Called only with 0 to 4. An entry without ItemInfo gives "" for every field, so each
            // list stays ten long and an empty row goes out as five empty strings.
            List<string> rtnList = new List<string>();
            for (int iCnt = 0; iCnt < iMaxDataCount; iCnt++)
            {
                if (null == m_Params[iCnt] || null == m_Params[iCnt].ItemInfo)
                {
                    rtnList.Add("");
                    continue;
                }
                switch (iGetNum)
                {
                    case 0: //処理対象No
                        rtnList.Add(m_Params[iCnt].ItemInfo.Target.ToString());
                        break;
                    case 1: //操作No
                        rtnList.Add(m_Params[iCnt].ItemInfo.OpeId.ToString());
                        break;
                    case 2: //アドレスMODE
                        rtnList.Add(MakeOutAddressString(m_Params[iCnt]));
                        break;
                    case 3: //アドレス、定数、入力、指令、タスク
                        rtnList.Add(MakeOutParam1String(m_Params[iCnt]));
                        break;
                    case 4: //システム監視/制御
                        rtnList.Add(MakeOutParam2String(m_Params[iCnt]));
                        break;
                    default:
                        break;

                }
            }
            return rtnList;
        }


        /// <summary>
        /// 出力データのアドレスモードの値を作成する
        /// </summary>
        /// <param name="param">パラメーター</param>
        /// <returns>出力データのアドレスモードの値</returns>
        private string MakeOutAddressString(ConditionParam param)
        {
            string rtnStr = "";

            // Inverse of the address parsing: op ids 1 to 4 and 6 stored the address in Param1,
            // and op id 5 stored it in Param2 (see ParseInParam1 and ParseInParam2). Other op ids
            // carry no address and write "0".
            switch (param.ItemInfo.OpeId)
            {
                //Address=Param1
                //処理対象が一定値、チャンネル変数、軸変数の場合
                case 1://一定値
                case 2://チャンネル
                case 3://軸
                case 4://システム
                case 6:
                    rtnStr = param.Param1.ToString();
                    break;
                case 5:
                    //Address=Param2
                    rtnStr = param.Param2.ToString();
                    break;
                default:
                    rtnStr = "0";
                    break;
            }

            return rtnStr;

        }
        /// <summary>
        /// 出力データのアドレスの値を作成する
        /// </summary>
        /// <param name="param">パラメーター</param>
        /// <returns>出力データのアドレスの値</returns>
        private string MakeOutParam1String(ConditionParam param)
        {
            //iWork1 と iWork2 を足して16ビットずらして出力とする
            long iWork1 = 0;
            long iWork2 = 0;

            // Rebuilds the param1 string. Op ids 1 to 4 and 6 use Param2, and 5, 7, 8 and 16, 80,
            // 144, 208 use Param1 whole. For 32, 96, 160, 224 Param1 held the upper bits and is
            // shifted back; for 48, 112, 176 Param1 is the low half and Param2 the high half. Op
            // ids not listed, such as 64, 128 and 192, give "0".
            switch (param.ItemInfo.OpeId)
            {
                //Address=Param1
                case 1: //一定値
                case 2: //チャンネル
                case 3: //軸
                case 4: //システム
                case 6: //rcus
                    iWork1 = param.Param2;
                    break;
                case 5: //処理対象が定数
                case 7: //処理対象が変数
                case 8: //処理対象が変数外
                    iWork1 = param.Param1;
                    break;
                case 16://CP
                case 80:
                case 144:
                case 208:
                    iWork1 = param.Param1;
                    break;
                case 32://CP上位
                case 96:
                case 160:
                case 224:
                    iWork2 = param.Param1;
                    break;
                case 48://CP下位
                case 112:
                case 176:
                    iWork1 = param.Param1;
                    iWork2 = param.Param2;
                    break;
            }

            // Example for op id 48: an input param1 of 196613 (0x30005) was split into Param1 = 5
            // and Param2 = 3, so this gives 5 + (3 << 16) = 196613. For op id 32 with input
            // 0x50007, Param1 was 5 and the result is 0x50000 (327680), since only the upper part
            // was kept.
            string rtnStr = (iWork1 + (iWork2 << 16)).ToString();

            return rtnStr;

        }
        /// <summary>
        /// 出力データの定数、入力ビット番号、指令番号の値を作成する
        /// </summary>
        /// <param name="param">パラメーター</param>
        /// <returns>出力データの定数、入力ビット番号、指令番号の値</returns>
        private string MakeOutParam2String(ConditionParam param)
        {
            long iWork1 = 0;
            long iWork2 = 0;

            string rtnStr;

            // Rebuilds the param2 string. Low-half parts go to iWork1 and high-half parts to
            // iWork2, which is shifted left 16 before the sum; ParseInParam1 to ParseInParam3 show
            // where each Param came from. Op ids 1 to 4, 7, 8, 16, 32 and 48 fall to default and
            // give "0".
            switch (param.ItemInfo.OpeId)
            {
                case 5:
                case 6:
                    iWork1 = param.Param3;
                    break;
                case 64:
                    iWork1 = param.Param1;
                    break;
                case 80:
                case 96:
                    iWork1 = param.Param2;
                    break;
                case 112:
                    iWork1 = param.Param3;
                    break;
                case 128:
                    iWork2 = param.Param1;
                    break;
                case 144:
                case 160:
                    iWork2 = param.Param2;
                    break;
                case 176:
                    iWork2 = param.Param3;
                    break;
                case 192:
                    iWork1 = param.Param1;
                    iWork2 = param.Param2;
                    break;
                case 208:
                case 224:
                    iWork1 = param.Param2;
                    iWork2 = param.Param3;
                    break;
                default:
                    break;
            }

            // Example for op id 192: an input param2 of 131079 (0x20007) was split into Param1 = 7
            // and Param2 = 2, giving 7 + (2 << 16) = 131079 again.
            rtnStr = (iWork1 + (iWork2 << 16)).ToString();
            return rtnStr;
        }

        /// <summary>
        /// InputDataの解析を行う objC
        /// </summary>
        /// <returns></returns>
        internal static int ParseInParamO(string strTargetNo, string strOpeId)
        {
            int iUserArea = 0;
            int iOpeId=0;
            Int32.TryParse(strOpeId, out iOpeId);

            // Op ids 1 to 8 map to 0 to 7, and the multiples of 16 from 16 to 224 map to 8.
            // Anything else, including an op id that fails to parse, gives 0, the same as op id 1.
            // strTargetNo is not read.
            switch (iOpeId)
            {
                case 1://一定値処理
                    iUserArea = 0;
                    break;
                case 2:
                    iUserArea = 1;
                    break;
                case 3:
                    iUserArea = 2;
                    break;
                case 4:
                    iUserArea = 3;
                    break;
                case 5:
                    iUserArea = 4;
                    break;
                case 6:
                    iUserArea = 5;
                    break;
                case 7:
                    iUserArea = 6;
                    break;
                case 8:
                    iUserArea = 7;
                    break;
                case 16:
                case 32:
                case 48:
                case 64:
                case 80:
                case 96:
                case 112:
                case 128:
                case 144:
                case 160:
                case 176:
                case 192:
                case 208:
                case 224:
                    iUserArea = 8;
                    break;
                default:
                    break;
            }

            // AnalysisInputData stores this as OIndex; values 6 and 7, from op ids 7 and 8, make
            // GetMonCtrlString show Param1 as a monitor/control name.
            return iUserArea;
        }

        /// <summary>
        /// InputDataの解析を行う iMonCtrlIndex
        /// </summary>
        /// <returns></returns>
        internal static int ParseInParamI(string strTargetNo, string strOpeId)
        {
            int iUserInArea = 0;

            int iTargetNo = 0;
            int iOpeId = 0;
            Int32.TryParse(strTargetNo, out iTargetNo);
            Int32.TryParse(strOpeId, out iOpeId);
            // Targets 1 and 3 give 0, and 2 and 4 give 1. Target 5 uses the op id's place in the
            // 16 to 224 series: op id 16n gives n - 1, so 112 gives 6. Other targets, unparsable
            // strings and other op ids give 0.
            switch (iTargetNo)
            {
                case 1:
                case 3:
                    iUserInArea = 0;
                    break;
                case 2:
                case 4:
                    iUserInArea = 1;
                    break;
                case 5:
                    // Op ids 7 and 8, the ones that make GetMonCtrlString read IIndex, reach
                    // default here, so with target 5 they give 0.
                    switch (iOpeId)
                    {
                        //20150319 IIndex [MoniCtrlItem]
                        //処理対象 #RefVar# もしくは #MNT# 内 Index
                        case 16: iUserInArea = 0; break;
                        case 32: iUserInArea = 1; break;
                        case 48: iUserInArea = 2; break;
                        case 64: iUserInArea = 3; break;
                        case 80: iUserInArea = 4; break;
                        case 96: iUserInArea = 5; break;
                        case 112: iUserInArea = 6; break;
                        case 128: iUserInArea = 7; break;
                        case 144: iUserInArea = 8; break;
                        case 160: iUserInArea = 9; break;
                        case 176: iUserInArea = 10; break;
                        case 192: iUserInArea = 11; break;
                        case 208: iUserInArea = 12; break;
                        case 224: iUserInArea = 13; break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            // Stored as IIndex; GetMonCtrlString uses 0 to pick the monitor items and any other
            // value the control items.
            return iUserInArea;
        }

        /// <summary>
        /// param1
        /// 
        /// 上位16ビット、下位16ビットに分割する
        /// </summary>
        /// <param name="iOpe"></param>
        /// <param name="strAddr"></param>
        /// <param name="strParam1"></param>
        /// <param name="strParam2"></param>
        /// <returns></returns>
        private long ParseInParam1(int iOpe, string strAddr, string strParam1, string strParam2)
        {
            long iWork1 = 0;
            long iAddr = 0;
            long iParam1 = 0;
            long iParam2 = 0;

            // TryParse leaves 0 on failure, so a non-numeric field reads as 0; op ids not in the
            // switch also give 0.
            Int64.TryParse(strAddr, out iAddr);
            Int64.TryParse(strParam1, out iParam1);
            Int64.TryParse(strParam2, out iParam2);

            // Param1 is the address for op ids 1 to 4 and 6, param1 whole for 5, 7, 8 and 16, 80,
            // 144, 208, its upper bits for 32, 96, 160, 224 and its lower 16 bits for 48, 112,
            // 176. For 64 it is param2 whole, for 128 param2's upper bits, and for 192 param2's
            // lower 16 bits.
            switch (iOpe)
            {
                //Address=Param1
                case 1: //一定値
                case 2: //チャンネル
                case 3: //軸
                case 4: //システム
                case 6: //rcus                    
                    iWork1 = iAddr;
                    break;
                case 5: //処理対象が定数
                case 7: //処理対象が変数
                case 8: //処理対象が変数外
                    iWork1 = iParam1;
                    break;

                case 16://CP

                    iWork1 = iParam1;
                    break;
                case 32://CP上位

                    // Example: 0x50007 (327687) gives 5.
                    iWork1 = iParam1 >> 16;
                    break;
                case 48://CP下位

                    // Keeps bits 0 to 15: 0x30005 gives 5.
                    iWork1 = iParam1 & 0x0000ffff;
                    break;
                case 64://指令

                    iWork1 = iParam2;
                    break;
                    
                case 80:

                    iWork1 = iParam1;
                    break;
                case 96:

                    iWork1 = iParam1 >> 16;
                    break;
                case 112:

                    iWork1 = iParam1 & 0x0000ffff;
                    break;
                case 128:

                    iWork1 = iParam2 >> 16;
                    break;

                case 144:

                    iWork1 = iParam1;
                    break;
                case 160:

                    iWork1 = iParam1 >> 16;
                    break;
                case 176:

                    iWork1 = iParam1 & 0x0000ffff;
                    break;
                case 192://入力

                    iWork1 = iParam2 & 0x0000ffff;
                    break;
                case 208:

                    iWork1 = iParam1;
                    break;
                case 224:

                    iWork1 = iParam1 >> 16;
                    break;
            }
            return iWork1;
        }
       
        /// <summary>
        /// param2
        /// </summary>
        /// <param name="iOpe"></param>
        /// <param name="strAddr"></param>
        /// <param name="strParam1"></param>
        /// <param name="strParam2"></param>
        /// <returns></returns>
        private long ParseInParam2(int iOpe, string strAddr, string strParam1, string strParam2)
        {
            long iWork1 = 0;
            long iAddr = 0;
            long iParam1 = 0;
            long iParam2 = 0;

            Int64.TryParse(strAddr, out iAddr);
            Int64.TryParse(strParam1, out iParam1);
            Int64.TryParse(strParam2, out iParam2);

            // Param2 gets param1 whole for op ids 1 to 4 and 6, the address for 5, param1's high
            // half for 48, 112, 176, param2 whole for 80 and 96, param2's upper bits for 144 and
            // 160, param2's high half for 192 and param2's low 16 bits for 208 and 224. Other op
            // ids give 0.
            switch (iOpe)
            {
                //Address=Param1
                case 1: //一定値
                case 2: //チャンネル
                case 3: //軸
                case 4: //システム
                case 6: //rcus                    
                    iWork1 = iParam1;
                    break;
                case 5: //処理対象が定数
                    iWork1 = iAddr;
                    break;
 
                case 48://CP下位

                    // 0xffff0000 is a uint literal and widens to a long mask with only bits 16 to
                    // 31 set, so the result is 0 to 65535; 0x30005 gives 3.
                    iWork1 = (iParam1 & 0xffff0000) >> 16;
                    break;
 
                case 80://数値演算

                    iWork1 = iParam2;
                    break;
                case 96://数値演算

                    iWork1 = iParam2;
                    break;
                case 112://数値演算

                    iWork1 = (iParam1 & 0xffff0000) >> 16;
                    break;

                case 144://処理
                    // A plain shift, unlike the masked 176 and 192 cases, so any bits of param2
                    // above bit 31 stay in the result.
                    iWork1 = iParam2 >> 16;
                    break;
                case 160://処理

                    iWork1 = iParam2 >> 16;
                    break;
                case 176://処理
                    iWork1 = (iParam1 & 0xffff0000) >> 16;
                    break;
                case 192://処理
                    iWork1 = (iParam2 & 0xffff0000) >> 16;
                    break;
                case 208://処理
                    iWork1 = iParam2 & 0x0000ffff;
                    break;
                case 224://処理
                    iWork1 = iParam2 & 0x0000ffff;
                    break;
            }
            return iWork1;
        }

        /// <summary>
        /// param3
        /// </summary>
        /// <param name="iOpe"></param>
        /// <param name="strAddr"></param>
        /// <param name="strParam1"></param>
        /// <param name="strParam2"></param>
        /// <returns></returns>
        private long ParseInParam3(int iOpe, string strAddr, string strParam1, string strParam2)
        {
            long iWork1 = 0;
            long iParam2 = 0;

            Int64.TryParse(strParam2, out iParam2);

            // Only param2 is read. Param3 gets it whole for op ids 5, 6 and 112 and its upper bits
            // for 176, 208 and 224; other op ids give 0.
            switch (iOpe)
            {
                //Address=Param1
                case 5: //処理対象が定数
                    iWork1 = iParam2;
                    break;
                case 6: //処理対象が変数
                    iWork1 = iParam2;
                    break;
                case 112://数値演算

                    iWork1 = iParam2;
                    break;
                case 176://処理
                    iWork1 = iParam2 >> 16;
                    break;
                case 208://処理
                    iWork1 = iParam2 >> 16;
                    break;
                case 224://処理
                    iWork1 = iParam2 >> 16;
                    break;

            }
            return iWork1;
        }

        /// <summary>
        /// param4
        /// </summary>
        /// <param name="iOpe"></param>
        /// <param name="strAddr"></param>
        /// <param name="strParam1"></param>
        /// <param name="strParam2"></param>
        /// <returns></returns>
        private long ParseInParam4(int iOpe, string strAddr, string strParam1, string strParam2)
        {
            long iAddr = 0;
            long iWork1 = 0;

            Int64.TryParse(strAddr, out iAddr);

            // Only op id 6 sets Param4, to the address, so for that op id it equals Param1; every
            // other op id gives 0.
            switch (iOpe)
            {
                //Address=Param1
                case 6: //処理対象が変数                    
                    iWork1 = iAddr;
                    break;
            }
            return iWork1;
        }

        /// <summary>
        /// ダブルクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainGrid_DoubleClick(object sender, EventArgs e)
        {
            // View-only mode opens nothing, whether the call comes from double-click, Enter or the
            // edit button.
            if (this.m_bReadOnly)
            {
                return;
            }

            int iRow = mainGrid.Row;

            // Grid row n edits m_Params[n - 1] because row 0 is the header. With the header or no
            // row current, there is nothing to edit.
            if (1 > iRow || iMaxDataCount < iRow)
            {
                return;
            }

            ConditionParam oCondition = m_Params[iRow - 1];
            // A null slot opens the dialog with a fresh entry instead of passing null.
            if (null == oCondition)
            {
                oCondition = new ConditionParam();
            }

            ConditionDataEditDialogFXV oConDataEditDialog = new ConditionDataEditDialogFXV();
            oConDataEditDialog.StartPosition = FormStartPosition.CenterParent;
            oConDataEditDialog.TopXY = m_szTopXY;
            oConDataEditDialog.UnitName = m_szUnitName;
            // The dialog gets a clone, so Cancel or closing the dialog leaves m_Params and the
            // grid untouched.
            oConDataEditDialog.Condition = (ConditionParam)oCondition.Clone();
            oConDataEditDialog.ChannelAxis = m_iChannelAxis;
            oConDataEditDialog.ResetControls();
            DialogResult dialogResult = oConDataEditDialog.ShowDialog(this);
            if (System.Windows.Forms.DialogResult.OK == dialogResult)
            {
                ConditionParam editParam = oConDataEditDialog.Condition;

                // On OK the dialog's object replaces the slot, and the row's two cells are rebuilt
                // the same way Initialize builds them.
                m_Params[iRow - 1] = editParam;
                ItemInfomation editItemInfo = editParam.ItemInfo;
                mainGrid[iRow, iColCondition] = editItemInfo.Operater;

                String szMonCtrl = GetMonCtrlString(editParam);
                mainGrid[iRow, iColContent] = String.Format(editItemInfo.Content, szMonCtrl, editParam.Param2, editParam.Param3, editParam.Param4);

            }
        }

        /// <summary>
        /// データグリッドの名前を取得
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private string GetMonCtrlString(ConditionParam param)
        {
            MoniCtrlComboItem[] itemInfoCombo;
            string szMonCtrl = "";

            //処理対象によってComboに値が代入される
            if ((6 == param.OIndex) || (7 == param.OIndex))
            {
                if (0 == param.IIndex)
                {
                    itemInfoCombo = ConditionDataEditDialogFXV.comboMonitorItems;
                }
                else
                {
                    itemInfoCombo = ConditionDataEditDialogFXV.comboControlItems;
                }

                // The first item whose SigId equals Param1 wins; with no match the name stays
                // empty.
                for (int i = 0; i < itemInfoCombo.Count(); i++)
                {
                    if (param.Param1 == itemInfoCombo[i].SigId)
                    {
                        szMonCtrl = itemInfoCombo[i].DispItem.ToString();
                        break;
                    }
                }
            }
            else
            {
                // Other entries show Param1 as a plain decimal number.
                szMonCtrl = param.Param1.ToString();
            }

            return szMonCtrl;

        }

        /// <summary>
        /// DataGridEnter時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mainGrid_KeyPressEdit(object sender, KeyPressEventArgs e)
        {
            // Enter opens the edit dialog for the current row; Handled keeps the grid from acting
            // on the key itself.
            if ('\r' == e.KeyChar)
            {
                mainGrid_DoubleClick(sender, e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Has nothing to release, and calling it leaves the form unchanged.
        /// </summary>
        public void Terminate()
        {
            // 何もすることがない
        }
    }
}
