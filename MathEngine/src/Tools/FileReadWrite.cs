using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using MathEngine.CalcPadItems;

namespace MathEngine.Tools
{
    /// <summary>
    /// Saves pages as "PAGE n" blocks of input and output columns, and keeps a history file with
    /// the newest entry first.
    /// </summary>
    public class FileReadWrite
    {
        #region General Helpers
        /// <summary>
        /// A relative path, so the history file lives in the current working directory.
        /// </summary>
        static string HistoryFileName = "clear_history.txt";
        public static string SaveFileDialog(string fileName = "Document")
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog()
            {
                FileName = fileName,
                DefaultExt = ".txt",
                Filter = "Text documents (.txt)|*.txt"
            };

            // Get filename from dialog box
            if (saveFileDialog.ShowDialog() == true)
            {
                return saveFileDialog.FileName;                
            }
            return null;
        }

        public static string SaveAs_AllPagesToTXT(List<MathPage> pages)
        {
            string fileName = SaveFileDialog();
            if (fileName == null)
                return null;
            Save_AllPagesToTXT(pages, fileName);
            return fileName;
        }
        public static string SaveAs_PageToTXT(MathPage page)
        {
            string fileName = SaveFileDialog();
            if (fileName == null)
                return null;
            Save_SinglePageToTXT(page, fileName);
            return fileName;
        }

        /// <summary>
        /// Open file
        /// </summary>
        public static string OpenFileDialog()
        {
            // Configure open file dialog box
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = ".txt"; // Default file extension
            dlg.Filter = "Text Files (*.txt)|*.txt"; // Filter files by extension

            // Show open file dialog box
            bool? result = dlg.ShowDialog();

            // Process open file dialog box results
            if (result == true)
            {
                return dlg.FileName;
            }
            return null;
        }

        /// <summary>
        /// This will get text/pages/cells out of the saved file.
        /// </summary>
        public static List<string> ReadSavedFile()
        {
            string fileName = OpenFileDialog();
            if (fileName == null) return null;
            return ReadSaveFileTXT(fileName);
        }
        #endregion

        #region Writing

        public static void Save_SinglePageToTXT(MathPage page, string fileName)
        {
            // https://stackoverflow.com/questions/3262342/how-to-write-to-a-file-using-c
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                // 50 is passed straight to ToStringSpacedInputOutput; the readers split input from
                // output at any run of three or more whitespace characters.
                writer.Write(page.ToStringSpacedInputOutput(50)); 
            }
        }

        public static void Save_AllPagesToTXT(List<MathPage> pages, string fileName)
        {
            // https://stackoverflow.com/questions/3262342/how-to-write-to-a-file-using-c
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                for (int i = 0; i < pages.Count; i++)
                {
                    writer.WriteLine("PAGE {0}", i + 1);
                    writer.Write(pages[i].ToStringSpacedInputOutput(50));
                }                       
            }
        }

        #endregion
        #region Reading/Saves

        /// <summary>
        /// This will read a file and return a list of strings.
        /// Strings split by the file syntax "PAGE" - appearing at the beginning of a line.
        /// If no PAGE syntax is found the list holds the lines of the file.
        /// </summary>
        public static List<string> ReadSaveFileTXT(string fileName)
        {
            List<string> cells = new List<string>();
            List<string> allPages = new List<string>();
            using (StreamReader reader = new StreamReader(fileName))
            {
                // Read first line
                string firstLine = reader.ReadLine();

                // An empty file returns null, not an empty list.
                if (firstLine == null)
                    return null;

                // Checks if file isn't a multi-page file
                if (firstLine.Length <= 3 || firstLine.Substring(0, 4) != "PAGE")
                {
                    // Check if text is input on first line (will have a multispace demarcation betweeen output)
                    var linePair = Regex.Split(firstLine, @"\s{3,}");
                    cells.Add(linePair[0] + Environment.NewLine);
                    // The other lines will be empty meaning the user had text but no results
                }

                // Read the rest of the file till the end
                while (reader.Peek() >= 0)
                {
                    string line = reader.ReadLine();

                    // Each PAGE line closes the page before it; the cells gathered so far become
                    // one joined string.
                    if (line.Length > 3 && line.Substring(0, 4) == "PAGE")
                    {
                        string strCells = cells.ToStringAllContents();
                        allPages.Add(strCells);
                        cells.Clear();
                    } // The last line is a single line without newline at end
                    else if (reader.EndOfStream)
                    {
                        var linePair = Regex.Split(line, @"\s{3,}");
                        cells.Add(linePair[0] + Environment.NewLine);

                        string strCells = cells.ToStringAllContents();
                        allPages.Add(strCells);
                        cells.Clear();
                    }
                    else
                    {
                        var linePair = Regex.Split(line, @"\s{3,}");
                        cells.Add(linePair[0] + Environment.NewLine);
                    }
                }
            }
            // A file with no PAGE markers returns one entry per line instead of pages.
            if (allPages.Count == 0)
                return cells;
            return allPages;
        }
        #endregion
        #region Save History/Clear

        public static string GetDateTime()
        {
            // Fields are not zero-padded, e.g. 3.7 - 9:5 for 9:05 on 7 March.
            return String.Format("{0}.{1} - {2}:{3}",
                DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute);
        }

        /// <summary>
        /// The whole file is read and then rewritten so the new entry goes on top; every save costs
        /// time in proportion to the file size.
        /// </summary>
        public static void SaveInputToHistoryFile(string text)
        {
            FileTool.IfFileDoesNotExistCreateIt(HistoryFileName);

            // Read all lines into buffer
            string contents = string.Empty;
            using (StreamReader sr = new StreamReader(HistoryFileName))
            {
                contents = sr.ReadToEnd();
            }
            // Write buffer plus new thing at end
            using (StreamWriter writer = new StreamWriter(HistoryFileName))
            {
                // ReadHeadersFromHistoryFile extracts the text between "***|" and "|***" from this
                // header.
                writer.WriteLine("***|" + GetDateTime() + "|***");
                writer.Write(text + Environment.NewLine + contents);
            }
        }

        /// <summary>
        /// This will read the history file and return a list of strings.
        /// Strings split by the header syntax "***|" - appearing at the beginning of a line.
        /// If no header syntax is found the list holds the lines of the file.
        /// </summary>
        public static List<string> ReadInputFromHistoryFile()
        {
            FileTool.IfFileDoesNotExistCreateIt(HistoryFileName);

            List<string> cells = new List<string>();
            List<string> allPages = new List<string>();
            using (StreamReader reader = new StreamReader(HistoryFileName))
            {
                // Read first line
                string firstLine = reader.ReadLine();

                if (firstLine == null)
                    return null;

                // Checks if file isn't a multi-page file
                if (firstLine.Length <= 3 || firstLine.Substring(0, 4) != "***|")
                {
                    // Check if text is input on first line (will have a multispace demarcation betweeen output)
                    var linePair = Regex.Split(firstLine, @"\s{3,}");
                    cells.Add(linePair[0] + Environment.NewLine);
                    // The other lines will be empty meaning the user had text but no results
                }
                // Read the rest of the file till the end
                while (reader.Peek() >= 0)
                {
                    string line = reader.ReadLine();

                    if (line.Length > 3 && line.Substring(0, 4) == "***|")
                    {
                        string strCells = cells.ToStringAllContents();
                        allPages.Add(strCells);
                        cells.Clear();
                    } // The last line is a single line without newline at end
                    else if (reader.EndOfStream)
                    {
                        var linePair = Regex.Split(line, @"\s{3,}");
                        cells.Add(linePair[0] + Environment.NewLine);

                        string strCells = cells.ToStringAllContents();
                        allPages.Add(strCells);
                        cells.Clear();
                    }
                    else
                    {
                        var linePair = Regex.Split(line, @"\s{3,}");
                        cells.Add(linePair[0] + Environment.NewLine);
                    }
                }
            }
            if (allPages.Count == 0)
                return cells;
            return allPages;
        }

        public static List<string> ReadHeadersFromHistoryFile()
        {
            FileTool.IfFileDoesNotExistCreateIt(HistoryFileName);

            List<string> headers = new List<string>();

            using (StreamReader reader = new StreamReader(HistoryFileName))
            {
                while (reader.Peek() >= 0)
                {
                    var line = reader.ReadLine();
                    // Shortcircuit eval
                    if (line.Length > 3 && line.Substring(0, 4) == "***|")
                    {
                        // The lookarounds return only the timestamp between the markers, e.g. "3.7
                        // - 9:5".
                        string ret = Regex.Match(line, @"(?<=\*\*\*\|).*(?=\|\*\*\*)").ToString();
                        headers.Add(ret);
                    }
                }
            }
            return headers;
        }

        #endregion
    }
}
