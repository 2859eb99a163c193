using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;

namespace Mileria.GXW3.Example
{
    /// <summary>
    /// Does the host program's part: reads a data file (one key a line, `IN1=1,7,5,0,0`, an
    /// empty list as `IN2=`), opens the editor on it and prints what it hands back.
    /// Usage: Example.exe DATAFILE [--readonly]
    /// </summary>
    public static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            ConditionDataEditorFXV editor = new ConditionDataEditorFXV();
            editor.ReadOnly = args.Contains("--readonly");
            editor.Initialize(ReadInputData(File.ReadAllLines(args[0])));
            editor.ShowDialog();
            foreach (KeyValuePair<string, List<string>> entry in editor.GetOutputData())
            {
                Console.WriteLine(entry.Key + "=" + String.Join(",", entry.Value));
            }
            editor.Terminate();
        }

        /// <summary>
        /// Reads the data lines into the dictionary that the host hands to Initialize.
        /// </summary>
        public static Dictionary<string, List<string>> ReadInputData(IEnumerable<string> lines)
        {
            Dictionary<string, List<string>> inputData = new Dictionary<string, List<string>>();
            foreach (string line in lines.Where(line => line.Contains('=')))
            {
                string value = line.Substring(line.IndexOf('=') + 1);
                inputData[line.Substring(0, line.IndexOf('='))] = 0 == value.Length ? new List<string>() : value.Split(',').ToList();
            }
            return inputData;
        }
    }
}
