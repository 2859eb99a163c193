/*
 * Tests the condition-data editor by driving it as a shown window. Each test builds the editor
 * from "key=value" lines through Program.ReadInputData and checks grid cells, the title, buttons,
 * or the packed entries read back with GetOutputData. The Delete and Edit buttons open modal
 * windows, which block the click. A timer answers those windows from inside their own message
 * loop. Parallel runs are disabled for the assembly because the timer takes the first modal form
 * in Application.OpenForms, so one test could otherwise pick up another test's window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Mileria.GXW3.Example;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mileria.GXW3.Tests
{
    /// <summary>
    /// Each test opens its own editor in a using block, so no form outlives the test that made it.
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// The first ten keys are the grid rows. Their first value is the target and the second the
        /// op id, so "1,1,…" shows as "T1 Constant". IN11 and IN12 make up the title. Rows 1, 2 and
        /// 4 hold conditions, while the empty IN3 and IN5–IN10 give empty rows.
        /// </summary>
        private static readonly string[] Sample =
        {
            "IN1=1,1,100,25,0", "IN2=2,7,0,3,0", "IN3=", "IN4=5,48,0,196613,0", "IN5=", "IN6=", "IN7=", "IN8=", "IN9=", "IN10=",
            "IN11=TOP01", "IN12=UnitA", "IN13=1",
        };

        // Opens the editor as the start program does, shown so that its buttons work.
        private static ConditionDataEditorFXV Open(IEnumerable<string> lines, bool readOnly = false)
        {
            // ReadOnly is set in the initializer, so it is already in place when Initialize and
            // Show run.
            ConditionDataEditorFXV editor = new ConditionDataEditorFXV { ReadOnly = readOnly };
            editor.Initialize(Program.ReadInputData(lines));
            editor.Show();
            return editor;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // The search covers all child controls. Single makes a test fail at once if the name
            // is missing or appears twice.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static C1FlexGrid Grid(Form editor)
        {
            // The grid is indexed as grid[row, column], with row 1 holding IN1, column 1 the item
            // and column 2 the content.
            return Find<C1FlexGrid>(editor, "ParameterGrid");
        }

        private static string Output(ConditionDataEditorFXV editor, string key)
        {
            // Joins the entry's values with commas. An empty or cleared entry therefore comes back
            // as ",,,,", which is five empty values.
            return String.Join(",", editor.GetOutputData()[key]);
        }

        private static void SelectRows(Form editor, int r1, int r2)
        {
            DataGridView view = Grid(editor);
            // r1 and r2 are the same 1-based row numbers the grid indexer uses, and Rows is
            // 0-based, hence the minus one. The current cell moves to the first row, then every
            // row from r1 to r2 is selected, so r1 == r2 selects a single row.
            view.CurrentCell = view.Rows[r1 - 1].Cells[0];
            for (int row = r1; row <= r2; row++)
            {
                view.Rows[row - 1].Selected = true;
            }
        }

        // Clicks the editor's button while a timer hands the modal window it opens to answer;
        // gives back that window's message (a message box's) or null when none opened.
        private static string ClickAndAnswer(Form editor, string buttonName, Action<Form> answer)
        {
            string message = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                // PerformClick below does not return while a modal window runs. Ticks every 50 ms
                // still arrive in that window's loop, and each tick simply returns until a modal
                // form exists.
                timer.Tick += (sender, e) =>
                {
                    Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                    if (null == modal)
                    {
                        return;
                    }
                    // The timer stops before answering so a later tick cannot answer the same
                    // window again.
                    timer.Stop();
                    // A message box keeps its shown text in the non-public field msgbox_text. Any
                    // other modal form, such as the edit dialog, gives its Text instead.
                    FieldInfo text = modal.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    message = null == text ? modal.Text : (string)text.GetValue(modal);
                    answer(modal);
                };
                timer.Start();
                Find<Button>(editor, buttonName).PerformClick();
            }
            // If the click opened no modal window, it returns at once and the timer is disposed
            // unfired, so the result stays null.
            return message;
        }

        private static Action<Form> Press(string buttonText)
        {
            // Clicks the one button whose caption matches exactly. Single throws if the window has
            // no such button or several.
            return modal => modal.Controls.OfType<Button>().Single(button => button.Text == buttonText).PerformClick();
        }

        [Fact]
        public void Open_FillsTitleRowsAndButtons_ShowingASignalByName()
        {
            using (ConditionDataEditorFXV editor = Open(Sample))
            {
                C1FlexGrid grid = Grid(editor);
                Assert.Equal("Condition Data TOP01:UnitA", editor.Text);
                Assert.Equal("T1 Constant", grid[1, 1]);
                Assert.Equal("Address 100, value 25", grid[1, 2]);
                Assert.Equal("Signal Stop", grid[2, 2]);
                // The fourth value 196613 is 3×65536+5. The low 16 bits are shown as P1 5 and the
                // high bits as P2 3.
                Assert.Equal("P1 5, P2 3", grid[4, 2]);
                Assert.Null(grid[3, 1]);
                Assert.Equal("Delete", Find<Button>(editor, "delButton").Text);
                Assert.True(Find<Button>(editor, "editButton").Enabled);
            }

            // A list too short to hold the op id is an empty row; a longer one is read up to five.
            string[] odd = Sample.Select(line => line.Replace("IN1=1,1,100,25,0", "IN1=1,1,100,25,0,9").Replace("IN3=", "IN3=2")).ToArray();
            using (ConditionDataEditorFXV editor = Open(odd))
            {
                Assert.Equal("Address 100, value 25", Grid(editor)[1, 2]);
                Assert.Null(Grid(editor)[3, 1]);
                Assert.Equal(",,,,", Output(editor, "IN3"));
                Assert.Equal("P1 5, P2 3", Grid(editor)[4, 2]);
            }
        }

        [Fact]
        public void GetOutputData_GivesBackEveryOpIdsPackingUnchanged()
        {
            string[] entries =
            {
                "1,1,100,25,0", "2,2,7,8,0", "3,3,9,10,0", "4,4,11,12,0", "1,5,40,2,9", "2,6,8,1,2", "3,7,0,2,0", "4,8,0,3,0",
                "5,16,0,70000,0", "5,32,0,458752,0", "5,48,0,196613,0", "5,64,0,0,70000", "5,80,0,5,6", "5,96,0,327680,6",
                "5,112,0,196613,9", "5,128,0,0,327680", "5,144,0,5,196608", "5,160,0,327680,196608", "5,176,0,196613,131072",
                "5,192,0,0,196613", "5,208,0,12,131079", "5,224,0,786432,131079",
            };
            for (int first = 0; first < entries.Length; first += 10)
            {
                // Checks the entries ten at a time. The third pass holds entries 20 and 21,
                // followed by eight ",,,," fillers.
                string[] expected = Enumerable.Range(first, 10).Select(i => i < entries.Length ? entries[i] : ",,,,").ToArray();
                // Trim(',') turns a filler into an empty value, as in "IN9=", so empty rows are
                // checked too.
                string[] lines = expected.Select((entry, i) => "IN" + (i + 1) + "=" + entry.Trim(','))
                    .Concat(new[] { "IN11=T", "IN12=U", "IN13=0" }).ToArray();
                using (ConditionDataEditorFXV editor = Open(lines))
                {
                    // Every one of the ten outputs must equal its input entry character for
                    // character.
                    Assert.Equal(expected, Enumerable.Range(1, 10).Select(i => Output(editor, "IN" + i)));
                }
            }
        }

        [Fact]
        public void PrmKeyedInput_IsReadAndHandedBackUnderPrmKeys()
        {
            // Replace turns "IN1=…" into "Prm1=…". The name and unit then come from TOPXY and
            // UnitName instead of IN11 and IN12.
            string[] lines = Sample.Take(10).Select(line => line.Replace("IN", "Prm"))
                .Concat(new[] { "TOPXY=TOP02", "UnitName=UnitB", "Prm11=2" }).ToArray();
            using (ConditionDataEditorFXV editor = Open(lines))
            {
                Assert.Equal("Condition Data TOP02:UnitB", editor.Text);
                Assert.Equal("2,7,0,3,0", Output(editor, "Prm2"));
                Assert.False(editor.GetOutputData().ContainsKey("IN1"));
            }
        }

        [Fact]
        public void BadInput_FailsTheParse_LeavingTheEntriesAfterItEmpty()
        {
            ConditionDataEditorFXV editor = new ConditionDataEditorFXV();
            // With IN12 missing, the parse reports failure.
            Assert.False(editor.AnalysisInputData(Program.ReadInputData(Sample.Where(line => !line.StartsWith("IN12")))));

            // Target 2 with op id 9 is not a known pair, and a non-numeric target also fails.
            string[] unknownPair = Sample.Select(line => line.Replace("IN2=2,7,", "IN2=2,9,")).ToArray();
            Assert.False(editor.AnalysisInputData(Program.ReadInputData(unknownPair)));
            Assert.False(editor.AnalysisInputData(Program.ReadInputData(Sample.Select(line => line.Replace("IN2=2,", "IN2=x,")))));

            using (ConditionDataEditorFXV opened = Open(unknownPair))
            {
                // The editor still opens. IN1, which comes before the bad IN2, is shown, while IN4
                // after it stays empty in both grid and output.
                Assert.Equal("T1 Constant", Grid(opened)[1, 1]);
                Assert.Null(Grid(opened)[4, 1]);
                Assert.Equal(",,,,", Output(opened, "IN4"));
            }
        }

        [Fact]
        public void DeleteOneRow_AsksWithItsContent_AndClearsItOnYesOnly()
        {
            using (ConditionDataEditorFXV editor = Open(Sample))
            {
                SelectRows(editor, 1, 1);
                // A single row's question quotes that row's content. Answering No keeps the entry.
                Assert.Equal("Delete the condition \"Address 100, value 25\"?", ClickAndAnswer(editor, "delButton", Press("No")));
                Assert.Equal("1,1,100,25,0", Output(editor, "IN1"));

                ClickAndAnswer(editor, "delButton", Press("Yes"));
                // A cleared cell holds an empty string rather than null. Its neighbour IN2 is
                // untouched.
                Assert.Equal("", Grid(editor)[1, 1]);
                Assert.Equal(",,,,", Output(editor, "IN1"));
                Assert.Equal("2,7,0,3,0", Output(editor, "IN2"));
            }
        }

        [Fact]
        public void DeleteARange_AsksOnce_AndClearsEveryRowInIt()
        {
            using (ConditionDataEditorFXV editor = Open(Sample))
            {
                SelectRows(editor, 2, 4);
                // The range 2–4 includes the empty row 3, yet the question is asked once and
                // clears both filled rows.
                Assert.Equal("Delete the conditions of the selected rows?", ClickAndAnswer(editor, "delButton", Press("Yes")));
                Assert.Equal(",,,,", Output(editor, "IN2"));
                Assert.Equal(",,,,", Output(editor, "IN4"));
                Assert.Equal("1,1,100,25,0", Output(editor, "IN1"));
            }
        }

        [Fact]
        public void DeleteWithNothingSelected_ShowsTheMessage_ForAnEmptyRowOrRange()
        {
            using (ConditionDataEditorFXV editor = Open(Sample))
            {
                SelectRows(editor, 3, 3);
                // A selection holding no condition, whether one empty row or the empty range 5–7,
                // gets only this message and changes nothing.
                Assert.Equal("No condition is selected.", ClickAndAnswer(editor, "delButton", Press("OK")));
                SelectRows(editor, 5, 7);
                Assert.Equal("No condition is selected.", ClickAndAnswer(editor, "delButton", Press("OK")));
                Assert.Equal("1,1,100,25,0", Output(editor, "IN1"));
            }
        }

        [Fact]
        public void ViewOnly_TakesTheConfirmTitle_AndDisablesEditAndDelete()
        {
            using (ConditionDataEditorFXV editor = Open(Sample, readOnly: true))
            {
                Assert.Equal("Condition Data (Confirm) TOP01:UnitA", editor.Text);
                Assert.False(Find<Button>(editor, "editButton").Enabled);
                Assert.False(Find<Button>(editor, "delButton").Enabled);
            }
        }

        [Fact]
        public void Edit_OkPutsTheEditedEntryIntoTheRow_NumbersOrASignal()
        {
            using (ConditionDataEditorFXV editor = Open(Sample))
            {
                SelectRows(editor, 3, 3);
                ClickAndAnswer(editor, "editButton", dialog =>
                {
                    // Row 3 starts empty, and choosing the item with op id 48 fills it.
                    Find<ComboBox>(dialog, "itemCombo").SelectedItem = ConditionDataEditDialogFXV.itemInfoTbl.Single(item => 48 == item.OpeId);
                    // Typed text, and a packed half held to 65535.
                    Find<NumericUpDown>(dialog, "paramNum1").Text = "70000";
                    Find<NumericUpDown>(dialog, "paramNum2").Text = "3";
                    Find<Button>(dialog, "okButton").PerformClick();
                });
                Assert.Equal("T5 CP low", Grid(editor)[3, 1]);
                Assert.Equal("P1 65535, P2 3", Grid(editor)[3, 2]);
                // P1 70000 is held to 65535, and with P2 3 the packed value is 3×65536+65535 =
                // 262143. Target 5 and op id 48 come from the chosen item.
                Assert.Equal("5,48,0,262143,0", Output(editor, "IN3"));

                SelectRows(editor, 1, 1);
                ClickAndAnswer(editor, "editButton", dialog =>
                {
                    Find<ComboBox>(dialog, "itemCombo").SelectedItem = ConditionDataEditDialogFXV.itemInfoTbl.Single(item => 1 == item.Target && 8 == item.OpeId);
                    // The test expects signal index 1 to be stored as 2 in the fourth value, shown
                    // as "Signal Speed".
                    Find<ComboBox>(dialog, "signalCombo").SelectedIndex = 1;
                    Find<Button>(dialog, "okButton").PerformClick();
                });
                Assert.Equal("Signal Speed", Grid(editor)[1, 2]);
                Assert.Equal("1,8,0,2,0", Output(editor, "IN1"));
            }
        }

        [Fact]
        public void Edit_CancelLeavesTheRowAsItWas()
        {
            using (ConditionDataEditorFXV editor = Open(Sample))
            {
                SelectRows(editor, 1, 1);
                ClickAndAnswer(editor, "editButton", dialog =>
                {
                    // The dialog opens preloaded with the row's address, 100.
                    Assert.Equal(100, Find<NumericUpDown>(dialog, "paramNum1").Value);
                    Find<NumericUpDown>(dialog, "paramNum1").Value = 7;
                    Find<Button>(dialog, "cancelButton").PerformClick();
                });
                Assert.Equal("Address 100, value 25", Grid(editor)[1, 2]);
                Assert.Equal("1,1,100,25,0", Output(editor, "IN1"));

                // With no row current, Edit opens nothing.
                Grid(editor).CurrentCell = null;
                // With no current row no window opens, so Press("OK") never runs and the message
                // is null.
                Assert.Null(ClickAndAnswer(editor, "editButton", Press("OK")));
            }
        }
    }
}
