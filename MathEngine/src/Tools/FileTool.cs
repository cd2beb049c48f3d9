using Microsoft.Win32;
using System.IO;
using System.Text;

namespace MathEngine.Tools
{
    public class FileTool
    {
        #region Open File Methods
        /// <summary>
        /// A method that provides a file dialog (like Word) for choosing a file.
        /// </summary>
        /// <returns>String array holding each seperate lines as index items.</returns>
        public static string[] OpenFile()
        {
            string fullFilePath = GetFullFilePath_OpenDialog();
            if (fullFilePath != null)
                return ReadFileIntoStringArray(fullFilePath);
            return null;
        }

        public static string GetFullFilePath_OpenDialog()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = ".txt"; // Default file extension
            dlg.Filter = "Text Files (*.txt)|*.txt"; // Filter files by extension
            // Show open file dialog box
            bool? result = dlg.ShowDialog();
            // Process open file dialog box results
            if (result == true)
                return dlg.FileName;
            return null;
        }
        #endregion

        #region Reading 
        /// <summary>
        /// Read a file indicated by full file path.
        /// </summary>
        /// <returns>String array holding each seperate lines as index items.</returns>
        public static string[] ReadFileIntoStringArray(string fullPath)
        {
            // Decodes the file as UTF-8.
            return File.ReadAllLines(fullPath, Encoding.UTF8);
        }

        public static string ReadFile(string fullPath)
        {
            return File.ReadAllText(fullPath, Encoding.UTF8);
        }

        public static string ReadFile2(string fullPath)
        {
            // Uses StreamReader's default decoding, unlike ReadFile, which passes UTF-8
            // explicitly.
            using (StreamReader sr = new StreamReader(
                new FileStream(fullPath, FileMode.Open, FileAccess.Read)))
            {
                return sr.ReadToEnd();
            }
        }

        #endregion

        #region Writing
        public static string CreateFullFilePath_SaveDialog()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog()
            {
                FileName = "Document",
                DefaultExt = ".txt",
                Filter = "Text documents (.txt)|*.txt"
            };

            // Get filename from dialog box
            if (saveFileDialog.ShowDialog() == true)
                return saveFileDialog.FileName;
            return null;
        }

        public static void WriteTextToFile(string text)
        {
            string path = CreateFullFilePath_SaveDialog();
            if (path != null)
                File.WriteAllText(path, text);
        }

        /// <summary>
        /// Throws if the file does not exist, because FileInfo.Length needs an existing file.
        /// </summary>
        public static bool IsFileEmpty(string path)
        {
            if (new FileInfo(path).Length == 0)
                return true;
            else
                return false;
        }

        public static void IfFileDoesNotExistCreateIt(string path)
        {
            if (!File.Exists(path))
            {
                // Create a file to write to.
                    File.Create(path).Close();
            }
        }
        #endregion
    }
}
