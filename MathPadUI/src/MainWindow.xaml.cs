/*
 * Runs the main calculator window: an editor text box (Page) and a results box (PageResults) are
 * kept in step with a CalcPad model that holds one or more pages, and PageNumber selects which
 * model page the editor shows. Every edit, once loading is over, sends the whole editor text to
 * that page for evaluation, writes the page's formatted output into the results box and then
 * recolours the editor from the freshly lexed tokens. Page navigation, file opening and the
 * line-editing commands work the other way: they change the model and copy its text back into the
 * editor before evaluating again. Startup order matters: the constructor routes the settings
 * classes through the portable provider, and Window_Loaded then builds the settings, applies them,
 * creates the model, restores the last session and starts the autosave timer before it clears
 * LoadLock. Closing the window writes the session file and the settings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using MyToolBox;
using MathEngine;
using MathEngine.CalcPadItems;
using MathEngine.Tools;
using MathEngine.Functions;
using MathEngine.Eval;
using MathPadUI.Code;
using MathPadUI.GUI;
using CodeBoxControl.Decorations;
using System.Windows.Threading;
using System.Diagnostics;
using System.Windows.Automation.Peers;
using CustomData = MathPadUI.GUI.CustomData;

namespace MathPadUI
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Stays null until Window_Loaded creates it, so every path that can run earlier
        /// (ColorPageText, called from SetColor during LoadSettings) has to check for null.
        /// </summary>
        public CalcPad MyCalcPad;
        public SettingsHQ MySettingsHQ;
        /// <summary>
        /// Zero-based index into MyCalcPad.Page. The combo box items show it plus one, so index 0
        /// appears as "1".
        /// </summary>
        public int PageNumber;

        /// <summary>
        /// Times only the model's Evaluate call in EvaluateFullPage. It is reset before every run,
        /// so the label always shows the most recent evaluation alone.
        /// </summary>
        private readonly Stopwatch Clock = new Stopwatch();
        /// <summary>
        /// Fires AutoSaveSession; its interval comes from the settings in Window_Loaded.
        /// </summary>
        public DispatcherTimer Timer = new DispatcherTimer();

        /// <summary>
        /// Null until a file is opened through OpenFile with set_filename true or a Save As returns
        /// a name. While it is null, both save commands fall back to their Save As variant.
        /// </summary>
        private string CurrentFileName;
        /// <summary>
        /// Set by the three line-editing commands just before they assign Page.Text. The next
        /// EvaluateFullPage reads it and resets it, so it affects exactly one evaluation.
        /// </summary>
        private bool JustUsedContextMenuToModifyText = false;

        /// <summary>
        /// Starts true so that TextChanged events raised during InitializeComponent and session
        /// loading do not evaluate before MyCalcPad exists. The last step of Window_Loaded sets it
        /// false.
        /// </summary>
        private bool LoadLock = true; // allows tempoary locking upon loading

        public MainWindow()
        {
            // The splash is shown before InitializeComponent so it covers window construction. It
            // is closed explicitly at the end of the constructor with a one-millisecond fade.
            SplashScreen ss = new SplashScreen("CalcPadSplash.png");
            ss.Show(true);
            InitializeComponent();
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Page.Focus();

            // Overriding the metadata on DependencyObject, the root type, gives this duration to
            // the tooltips of every element in the application, not just this window.
            ToolTipService.ShowDurationProperty.OverrideMetadata(typeof(DependencyObject),
            new FrameworkPropertyMetadata(8000)); // tool tip dissappearance is set to 8 seconds

            // Each settings group is routed through PortableSettingsProvider here, before
            // SettingsHQ reads any of them in Window_Loaded.
            PortableSettingsProvider.ApplyProvider(new ApplicationSettingsBase[] { Properties.Settings.Default });

            // Math resolves here to a settings class with a Default instance, not to System.Math.
            PortableSettingsProvider.ApplyProvider(new ApplicationSettingsBase[] { Math.Default });

            PortableSettingsProvider.ApplyProvider(new ApplicationSettingsBase[] { View.Default });

            PortableSettingsProvider.ApplyProvider(new ApplicationSettingsBase[] { Other.Default });

            ss.Close(TimeSpan.FromMilliseconds(1));
        }

        /// <summary>
        /// Adds one explicit decoration covering the range from start to start plus length,
        /// measured in the editor's absolute character offsets. Decorations pile up until
        /// ColorPageText clears the collection.
        /// </summary>
        public void DecorateText(int start, int length, SolidColorBrush brush, EDecorationType type)
        {
            ExplicitDecoration dec = new ExplicitDecoration {
                Start = start,
                Length = length,
                Brush = brush,
                DecorationType = type
            };
            Page.Decorations.Add(dec);
        }

        public void ColorText(int start, int length, SolidColorBrush brush)
        {
            DecorateText(start, length, brush, EDecorationType.Color);
        }

        /// <summary>
        /// Rebuilds every colour decoration for the current page from the lexed tokens of its model
        /// lines. The variable index holds the absolute offset of each line's first character in
        /// Page.Text, and adding it to a token's line-relative start gives the editor position. For
        /// example, if line one is "x=1" (3 characters), line two starts at 3 + 2 = 5, so a token
        /// at position 0 on line two is coloured from offset 5. Any exception ends the pass
        /// silently and keeps the decorations added before it.
        /// </summary>
        public void ColorPageText()
        {
            int pageMargins = 2;
            try
            {
                // Clearing happens before the null check, so while the model is still loading the
                // editor is left with no colouring at all, not with stale colouring.
                Page.Decorations.Clear();

                int index = 0;

                if(MyCalcPad == null) { return; } // meaning it is loading

                foreach (MathPageLine line in MyCalcPad.Page[PageNumber])
                {
                    // Lines with no lexed tokens still take up their text and the two-character
                    // line separator, so the offset must advance by both or every later line's
                    // colours land in the wrong place. A blank line has no text.
                    if (line.LexTokens == null) { index += (line.Text?.Length ?? 0) + pageMargins; continue; }

                    for(int j = 0; j < line.LexTokens.Count; j++)
                    {
                        // Turns the token's position within its line into an absolute editor
                        // offset by adding the running line offset.
                        int tokenStart = line.LexTokens.TokenStartPositions[j] + index;
                        int tokenLength = line.LexTokens.TokenLengths[j];
                        MajorType majorType = line.LexTokens[j].TypeMajor;
                        MinorType minorType = line.LexTokens[j].TypeMinor;
                        SpecificType specificType = line.LexTokens[j].Type;

                        //static function colors
                        SolidColorBrush otherColor = new SolidColorBrush(Colors.LightGray);
                        // This is an else-if chain, so the first test that matches wins. For
                        // example, a token whose specific type is FUNCTION_NAME gets SteelBlue
                        // even if its minor type is Statistics, because FUNCTION_NAME is tested
                        // first. In the theme checks, only the exact string "Light" selects the
                        // light-theme colour; any other theme name gets the other one.
                        if (specificType == SpecificType.STATIC_VARIABLE || majorType == MajorType.VARIABLE || specificType == SpecificType.IMPLIED_PRODUCT || specificType == SpecificType.UNDEFINED_WORD)
                        {
                            otherColor = MySettingsHQ.App.ColorTheme == "Light" ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.White); // defined and undefined variables
                        }
                        else if (specificType == SpecificType.FUNCTION_NAME)
                        {
                            otherColor = new SolidColorBrush(Colors.SteelBlue);
                        }
                        else if (specificType == SpecificType.LOGICAL_OPERATOR_NOT)
                        {
                            otherColor = new SolidColorBrush(Colors.Black);
                        }
                        else if (specificType == SpecificType.LOGICAL_OPERATOR_AND || specificType == SpecificType.LOGICAL_OPERATOR_OR || specificType == SpecificType.LOGICAL_OPERATOR_XOR || specificType == SpecificType.LOGICAL_OPERATOR_NOR)
                        {
                            otherColor = MySettingsHQ.App.ColorTheme == "Light" ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.White);
                        }
                        else if (minorType == MinorType.Commands || minorType == MinorType.Favorites || minorType == MinorType.Modes)
                        {
                            otherColor = MySettingsHQ.App.ColorTheme == "Light" ? new SolidColorBrush(Colors.SlateBlue) : new SolidColorBrush(Colors.CornflowerBlue);
                        }
                        else if (minorType == MinorType.Statistics)
                        {
                            otherColor = MySettingsHQ.App.ColorTheme == "Light" ? new SolidColorBrush(Colors.SaddleBrown) : new SolidColorBrush(Colors.RosyBrown);
                        }
                        else if (minorType == MinorType.QMath)
                        {
                            otherColor = (MySettingsHQ.App.ColorTheme == "Light") ? new SolidColorBrush(Colors.Blue) : new SolidColorBrush(Colors.LightBlue);
                        }
                        else if (majorType == MajorType.LIST)
                        {
                            otherColor = new SolidColorBrush(Colors.Green);
                        }
                        else if (specificType == SpecificType.HEXADECIMAL)
                        {
                            otherColor = (MySettingsHQ.App.ColorTheme == "Light") ? new SolidColorBrush(Colors.DarkSlateBlue) : new SolidColorBrush(Colors.SlateBlue);
                        }
                        else if (specificType == SpecificType.BINARY_NONDECIMAL || specificType == SpecificType.OCTAL_NONDECIMAL)
                        {
                            otherColor = new SolidColorBrush(Colors.Green);
                        }
                        else if (specificType == SpecificType.BOOLEAN)
                        {
                            otherColor = new SolidColorBrush(Colors.Purple);
                        }
                        else if(specificType == SpecificType.STRING)
                        {
                            otherColor = new SolidColorBrush(Colors.DarkGoldenrod);
                        }
                        else if (minorType == MinorType.CurrencyConversion)
                        {
                            otherColor = (MySettingsHQ.App.ColorTheme == "Light") ? new SolidColorBrush(Colors.Blue) : new SolidColorBrush(Colors.BlueViolet);
                        }
                        else if (minorType == MinorType.UnitConversion)
                        {
                            otherColor = new SolidColorBrush(Colors.Blue);
                        }
                        else if (specificType == SpecificType.WIDTH)
                        {
                            otherColor = new SolidColorBrush(Colors.Sienna);
                        }
                        else if (majorType == MajorType.SYSTEM_CONSTANT)
                        {
                            otherColor = MySettingsHQ.App.ColorTheme == "Light" ? new SolidColorBrush(Colors.Black) : new SolidColorBrush(Colors.White);
                        }
                        else if (specificType == SpecificType.PREV)
                        {
                            otherColor = new SolidColorBrush(Colors.Blue);
                        }
                        else if (specificType == SpecificType.COMMENT)
                        {
                            otherColor = new SolidColorBrush(Color.FromArgb(255,180,100,0));
                        }
                        // This check stands outside the chain, so NON_MATH overrides whatever
                        // colour the chain picked and sets black.
                        if (specificType == SpecificType.NON_MATH)
                        {
                            otherColor = new SolidColorBrush(Colors.Black);
                        }

                        // Error and Warning are tested last and override everything above,
                        // including NON_MATH. A variable token marked as an error turns orange,
                        // not black or white.
                        if (minorType == MinorType.Error)
                        {
                            otherColor = new SolidColorBrush(Colors.Orange);
                        }
                        else if (minorType == MinorType.Warning)
                        {
                            otherColor = new SolidColorBrush(Colors.MediumVioletRed);
                        }

                        ColorText(tokenStart, tokenLength, otherColor);
                        
                    }
                    // Moves index to the first character of the next line. It uses the same
                    // two-character step as the untokenised branch, so both paths keep index
                    // aligned with the editor text.
                    index += line.Text.Length + pageMargins;
                }
                // Forces a redraw so the new decorations appear without waiting for further input.
                Page.InvalidateVisual();
            }
            catch (Exception) { }
        }

        // ************ GUI secondary methods *************

        // input/display commands

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Settings exist before the model. LoadSettings reaches ColorPageText through
            // SetColor, and that call returns early because MyCalcPad is still null at this point.
            MySettingsHQ = new SettingsHQ();
            LoadSettings();

            Timer.Tick += new EventHandler(AutoSaveSession);
            // The TimeSpan arguments are hours, minutes and seconds, so AutoSaveTime is a number
            // of seconds; for example, 60 gives one autosave per minute.
            Timer.Interval = new TimeSpan(0, 0, MySettingsHQ.App.AutoSaveTime);

            MyCalcPad = new CalcPad();
            MyCalcPad.ViewSettings = MySettingsHQ.View; // automatically syncs
            // Restoring the session happens while LoadLock is still true, so OpenFile's
            // assignments to Page.Text do not trigger evaluation through TextChanged. OpenFile
            // evaluates explicitly instead.
            if (MySettingsHQ.App.AutoloadLastSession) { OpenLastSession(); }

            // The timer starts only after the session file has been read. An earlier tick could
            // overwrite session.txt with the still-empty model.
            Timer.Start();

            // A pad with a single page keeps the page selector in its XAML state.
            if (MyCalcPad.Page.Count > 1) { PageNumberComboBox.Visibility = Visibility.Visible; }

            // From this point on, every edit to the editor triggers evaluation and recolouring.
            LoadLock = false;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // The session file is written on every close, independent of whether the pages were
            // saved to a named file.
            SaveSession();
            SaveSettings();
        }

        /// <summary>
        /// Wraps EvaluateFullPage so that any exception only changes the status label. PageResults
        /// is assigned after Evaluate, so a failing evaluation leaves the previous output on
        /// screen.
        /// </summary>
        public void EvaluatePage()
        {
            try
            {
                // should be safe to assume that the page line exists since the text was updated
                EvaluateFullPage();
                LastResultLabel.Text = "Page Success";
            }
            catch (Exception) 
            { 
                LastResultLabel.Text = "Page Error(s)";
            }
        }

        /// <summary>
        /// Sends the whole editor text to the current model page, times that call, and replaces the
        /// results box with the model's formatted output for the page. Exceptions propagate to the
        /// caller.
        /// </summary>
        public void EvaluateFullPage()
        {
            string text = Page.Text;
            // Consumes the flag set by a line-editing command and strips one trailing line break.
            // For example, "a\r\nb\r\n" becomes "a\r\nb". A text shorter than 5 characters returns
            // before evaluation, so the results stay as they were for that one change.
            if (JustUsedContextMenuToModifyText) // fix a minor bug, not sure of a better way to do this. two \r\n are generated
            {
                JustUsedContextMenuToModifyText = false;
                if (text.Length < 5) { return; } // guess should be at least 5 characters right?
                if (text.Substring(text.Length - 2, 2) == "\r\n")
                {
                    text = text.Substring(0, text.Length - 2);
                }
            }
            
            // Reset, then Start, so the measurement excludes every earlier run.
            Clock.Reset();
            Clock.Start();

            MyCalcPad.Page[PageNumber].Evaluate(text);

            Clock.Stop();

            string outputStr = MyCalcPad.ToStringPageOutput(PageNumber);
            PageResults.Text = outputStr;
            StopWatchLabel.Text = $"{Clock.ElapsedMilliseconds.ToString()}ms";
        }

        public void Clear()
        {
            // The current input goes to the history file before the editor is emptied.
            FileReadWrite.SaveInputToHistoryFile(Page.Text);
            // Clearing the editor raises TextChanged, which evaluates the now-empty page once
            // LoadLock is false.
            Page.Clear();
            PageResults.Clear();
        }

        /// <summary>
        /// Re-evaluates the lines already stored on the model page, without reading Page.Text, so
        /// it reflects model state after a page switch or an angle-mode change. Recolouring runs
        /// whether evaluation succeeded or failed.
        /// </summary>
        public void RefreshEvaluation()
        {
            try
            {
                MyCalcPad.Page[PageNumber].RefreshEvaluation();
                string pageOutput = MyCalcPad.ToStringPageOutput(PageNumber);
                PageResults.Text = pageOutput;
                LastResultLabel.Text = "Page Success";
            }
            catch (Exception)
            {
                LastResultLabel.Text = "Page Error(s)";
            }
            ColorPageText();
        }

        /// <summary>
        /// Same effect as RefreshEvaluation; callers use this name after they replace the editor
        /// text.
        /// </summary>
        public void ForceEvaluation()
        {
            RefreshEvaluation();
        }

        // ************ Menu items ************
        //

        // file IO commands
        private void OpenFile(string fileName = null, bool set_filename = true)
        {
            List<string> txtLinesList = FileReadWrite.ReadSaveFileTXT(fileName);
            if (txtLinesList == null || txtLinesList.Count == 0) { return; }
            MyCalcPad.Page.Clear();
            MyCalcPad.LoadPageSourceTexts(txtLinesList);
            // Loading only sets the texts, so every page is evaluated here (a failing page keeps
            // the lines it reached, as in RefreshEvaluation); the file opens on page 1.
            foreach (MathPage aPage in MyCalcPad.Page)
            {
                try { aPage.RefreshEvaluation(); }
                catch (Exception) { }
            }
            PageNumber = 0;
            // Once LoadLock is false, this assignment fires TextChanged and evaluates page 1 from
            // the editor text before ForceEvaluation refreshes it and colours it.
            Page.Text = MyCalcPad.Page[0].Text;
            if (set_filename) { CurrentFileName = fileName; } // in case this is called to open a session file
            ForceEvaluation();
            RepopulateComboBox();
            PageNumberComboBox.SelectedIndex = 0;
            MyCalcPad.Page[0].RemoveBottomLineIfEmpty();
            // The selector is only made visible here; opening a one-page file leaves its
            // visibility unchanged.
            if (PageNumberComboBox.Items.Count > 1) { PageNumberComboBox.Visibility = Visibility.Visible; }
        }

        /// <summary>
        /// A null name opens the file dialog. A null from the dialog means the user cancelled, and
        /// nothing is opened.
        /// </summary>
        private void OpenPagesFileDialog(string fileName = null)
        {
            if (fileName == null)
            {
                fileName = FileReadWrite.OpenFileDialog();
            }
            if(fileName == null) { return; } // user canceled out of dialog
            OpenFile(fileName, true);
        }

        /// <summary>
        /// Every page is evaluated from its own stored text before writing, so the saved outputs
        /// match the saved inputs. The name the dialog returns becomes CurrentFileName for later
        /// saves.
        /// </summary>
        private void SavePagesToTXT_As()
        {
            foreach (MathPage aPage in MyCalcPad.Page)
            {
                aPage.EvaluateFullPage(aPage.Text); // just to make sure everything is updated
            }
            CurrentFileName = FileReadWrite.SaveAs_AllPagesToTXT(MyCalcPad.Page);
        }

        /// <summary>
        /// Without a current file name, this falls back to Save As and returns, so the direct write
        /// below always has a name.
        /// </summary>
        private void SavePagesToTXT()
        {
            if (CurrentFileName == null) { SavePagesToTXT_As(); return; }
            foreach (MathPage aPage in MyCalcPad.Page)
            {
                aPage.EvaluateFullPage(aPage.Text); // just to make sure everything is updated
            }
            FileReadWrite.Save_AllPagesToTXT(MyCalcPad.Page, CurrentFileName);
        }

        /// <summary>
        /// Writes only the page at PageNumber. The chosen name becomes CurrentFileName, so a later
        /// Ctrl+S writes to the same file.
        /// </summary>
        private void SaveSinglePageToTXT_As()
        {
            foreach (MathPage aPage in MyCalcPad.Page)
            {
                aPage.EvaluateFullPage(aPage.Text); // just to make sure everything is updated
            }
            CurrentFileName = FileReadWrite.SaveAs_PageToTXT(MyCalcPad.Page[PageNumber]);
        }

        /// <summary>
        /// Ctrl+S lands here: it saves only the current page to CurrentFileName, or asks for a name
        /// when there is none.
        /// </summary>
        private void SavePageToTXT()
        {
            if (CurrentFileName == null) { SaveSinglePageToTXT_As(); return; }
            foreach (MathPage aPage in MyCalcPad.Page)
            {
                aPage.EvaluateFullPage(aPage.Text); // just to make sure everything is updated
            }
            FileReadWrite.Save_SinglePageToTXT(MyCalcPad.Page[PageNumber], CurrentFileName);
        }

        /// <summary>
        /// Shows the current save target in a message box, or a notice that nothing has been saved
        /// yet.
        /// </summary>
        private void SaveInfo()
        {
            string str;
            if (CurrentFileName == null) { str = "File not saved!";  }
            else { str = CurrentFileName;  }
            _ = MessageBox.Show(str);
        }

        // page manipulation commands
        private void AddPage()
        {
            if(PageNumberComboBox.Visibility == Visibility.Hidden) { PageNumberComboBox.Visibility = Visibility.Visible; }
            MyCalcPad.AddPage();
            PageNumber = MyCalcPad.Page.Count - 1;
            PageNumberComboBox.Items.Add(new ComboBoxItem { Content = $"{PageNumber + 1}" });
            PageNumberComboBox.SelectedIndex = PageNumber;
            // The trailing empty line is removed from the model before its text is copied into the
            // editor.
            MyCalcPad.Page[PageNumber].RemoveBottomLineIfEmpty();
            Page.Text = MyCalcPad.Page[PageNumber].Text;
        }

        /// <summary>
        /// With only one page, this clears it instead. Otherwise the page is removed and PageNumber
        /// steps back one. The only caller passes PageNumber, so with 3 pages on index 2, removal
        /// shows index 1; removing index 0 stays at 0, which is now the former second page.
        /// </summary>
        private void RemovePage(int pageNumber)
        {
            if(MyCalcPad.Page.Count == 1) { Clear();  return; } // can't remove last page so just clear instead.
            MyCalcPad.Page.RemoveAt(pageNumber);
            if(PageNumber != 0) { PageNumber--; }
            RepopulateComboBox();
            PageNumberComboBox.SelectedIndex = PageNumber;
            Page.Text = MyCalcPad.Page[PageNumber].Text;
            ForceEvaluation();
            Page.SetCursorPositionToEndOfText();
        }

        /// <summary>
        /// Keeps the editor's current text as the only page, discards the rest, and hides the
        /// selector.
        /// </summary>
        private void RemoveAllOtherPages_Click(object sender, RoutedEventArgs e)
        {
            string currentText = Page.Text;
            MyCalcPad.Page.Clear();
            MyCalcPad.AddPage();
            PageNumber = 0;
            RepopulateComboBox();
            PageNumberComboBox.SelectedIndex = 0;
            Page.Text = currentText;
            // The text is also stored on the page model before evaluation so the page keeps it.
            MyCalcPad.Page[0].Text = currentText;
            ForceEvaluation();
            PageNumberComboBox.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// n is the combo box's zero-based SelectedIndex. The model's text replaces the editor
        /// text, and then the stored lines are re-evaluated.
        /// </summary>
        private void ChangePageNumber(int n)
        {
            PageNumber = n;
            Page.Text = MyCalcPad.Page[PageNumber].Text;
            ForceEvaluation();
            Page.SetCursorPositionToEndOfText();
        }

        /// <summary>
        /// Rebuilds the labels 1 to Count so they match the model after a page is removed or a file
        /// is loaded.
        /// </summary>
        private void RepopulateComboBox()
        {
            PageNumberComboBox.Items.Clear();
            for (int i = 1; i < MyCalcPad.Page.Count + 1; i++)
            {
                PageNumberComboBox.Items.Add(new ComboBoxItem { Content = $"{i}" });
            }
        }

        /// <summary>
        /// Does nothing on the first page, so PageNumber never goes below 0.
        /// </summary>
        private void PrevPage()
        {
            if(PageNumber == 0) { return; }
            PageNumber--;
            PageNumberComboBox.SelectedIndex = PageNumber;
            Page.Text = MyCalcPad.Page[PageNumber].Text;
            ForceEvaluation();
            Page.SetCursorPositionToEndOfText();
        }

        /// <summary>
        /// Does nothing on the last page, so PageNumber stays a valid index.
        /// </summary>
        private void NextPage()
        {
            if(PageNumber == MyCalcPad.Page.Count - 1) { return; }
            PageNumber++;
            PageNumberComboBox.SelectedIndex = PageNumber;
            Page.Text = MyCalcPad.Page[PageNumber].Text;
            ForceEvaluation();
            Page.SetCursorPositionToEndOfText();
        }

        // session saving
        private void SaveSession()
        {
            // The relative path resolves against the process's working directory, so the session
            // file lives wherever the program is started from.
            FileReadWrite.Save_AllPagesToTXT(MyCalcPad.Page, "session.txt");
            // do not save settings all the time.... screws up portable program mode
        }

        /// <summary>
        /// Timer handler: every tick writes the session file.
        /// </summary>
        private void AutoSaveSession(object sender, EventArgs e)
        {
            SaveSession();
        }
        /// <summary>
        /// Reopens session.txt when it exists, without changing CurrentFileName, and then puts the
        /// caret at the end of the text.
        /// </summary>
        private void OpenLastSession()
        {
            if(!System.IO.File.Exists("session.txt") ) { return; }
            OpenFile("session.txt", false);
            Page.Focus();
            Page.SelectionStart = Page.Text.Length;
            Page.SelectionLength = 0;
            ForceEvaluation();
        }

        private void MathDictionaryManager()
        {
            // The dialog gets the model's internal dictionary.
            OpenWindow(new GUI.MathDictionaryManager(MyCalcPad.InternalDictionary));
        }

        // settings commands
        private void LoadSettings()
        {
            MySettingsHQ.LoadSettings();
            ApplyViewSettings();
        }

        /// <summary>
        /// Pushes the stored values onto the controls. SetColor and SetWindowMinWidth also write
        /// their argument back into the settings, which is the same value here. It is also used
        /// after a reset to defaults.
        /// </summary>
        private void ApplyViewSettings()
        {
            SetColor(MySettingsHQ.App.ColorTheme);
            SetWindowMinWidth(MySettingsHQ.App.MinWindowSize);
            Page.FontSize = MySettingsHQ.App.FontSize;
            PageResults.FontSize = MySettingsHQ.App.FontSize;
            Topmost = MySettingsHQ.App.Topmost;
            MainMenu.Visibility = SettingsHQ.VisiblitySettingFromBool(MySettingsHQ.App.ShowMainMenu);
            MPStatusBar.Visibility = SettingsHQ.VisiblitySettingFromBool(MySettingsHQ.App.ShowStatusBar);
            // SizeToContent is set before Height, so the explicit initial height is the last value
            // assigned.
            SizeToContent = SettingsHQ.SizeToContentFromBool(MySettingsHQ.App.AutoSize);
            Height = MySettingsHQ.App.InitialHeight;
        }

        private void SaveSettings()
        {
            MySettingsHQ.SaveSettings();
        }
        // view/display settings
        public void SetColor(string color)
        {
            string hexColor = color == "Light" ? "#f9f9ff" : "#000000";
            MySettingsHQ.App.ColorTheme = color;
            BrushConverter converter = new BrushConverter();
            MainGrid.Background = (Brush)converter.ConvertFrom(hexColor); // the window frame
            if (hexColor == "#000000") { Page.CaretBrush = (Brush)converter.ConvertFrom("#ffffff"); }
            else { Page.CaretBrush = (Brush)converter.ConvertFrom("#000000"); }


            if (color == "Light") { PageResults.Foreground = (Brush)converter.ConvertFrom("#000"); }
            else if (color == "Dark") { PageResults.Foreground = (Brush)converter.ConvertFrom("#fff"); }

            if (MySettingsHQ.App.IsTwoColors) // if two toned colors
            {
                Set2ndColor(color);
            }
            else
            {
                PageResults.Background = new SolidColorBrush(Colors.Transparent);  
            }

            ColorPageText();
            Page.InvalidateVisual();
        }

        /// <summary>
        /// Sets the results box's background to a shade derived from the theme's base colour. Any
        /// string other than "Light" or "Dark" leaves the background unchanged.
        /// </summary>
        public void Set2ndColor(string color)
        {
            BrushConverter converter = new BrushConverter();
            if (color == "Light")
            {
                PageResults.Background = (Brush)converter.ConvertFrom(ColorDrawTool.HexColorToDarkerShade("#f9f9ff"));
                return;
            }
            if (color == "Dark")
            {
                PageResults.Background = (Brush)converter.ConvertFrom(ColorDrawTool.HexBrightness("#000000", 10));
            }
        }

        public void AddTwoTone()
        {
            string hex = SettingsHQ.ColorNameToHex(MySettingsHQ.App.ColorTheme);
            Set2ndColor(hex);
        }

        /// <summary>
        /// Copies the editor's background, so both boxes look like one surface.
        /// </summary>
        public void RemoveTwoTone()
        {
            PageResults.Background = Page.Background;
        }

        /// <summary>
        /// Changes both boxes and the stored setting, so the size survives a restart.
        /// </summary>
        public void SetFontSize(int size)
        {
            MySettingsHQ.App.FontSize = size;
            Page.FontSize = size;
            PageResults.FontSize = size;
        }

        /// <summary>
        /// Ctrl plus the mouse wheel uses this, so zooming lasts only for the current run.
        /// </summary>
        public void SetTempFontSize(int size) // careful - this does not affect saved setting
        {
            Page.FontSize = size;
            PageResults.FontSize = size;
        }

        /// <summary>
        /// Setting Width as well as MinWidth resizes the window immediately to the new minimum.
        /// </summary>
        public void SetWindowMinWidth(string size)
        {
            int width = SettingsHQ.WindowSizeStringToInt(size);
            MySettingsHQ.App.MinWindowSize = size;
            MinWidth = width;
            Width = width;
        }

        public void ToggleMainMenu()
        {
            SetMainMenuVisibility(!MySettingsHQ.App.ShowMainMenu);
        }

        public void SetMainMenuVisibility(bool setting)
        {
            MySettingsHQ.App.ShowMainMenu = setting;
            if(setting) { MainMenu.Visibility = Visibility.Visible; }
            else { MainMenu.Visibility = Visibility.Collapsed; }
        }

        public void SetStatusBarVisibility(Visibility setting)
        {
            MPStatusBar.Visibility = setting;
        }

        /// <summary>
        /// A static setting, so it applies to every decimal-to-fraction conversion in the process.
        /// </summary>
        public void SetDecimalToFractionPrecision(double x)
        {
            ConvertToFraction.AllowableError = x;
        }

        /// <summary>
        /// Colouring runs after evaluation because the token positions it uses come from the lexing
        /// done during that evaluation.
        /// </summary>
        private void Page_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (LoadLock) return;
            EvaluatePage();
            ColorPageText();
        }

        private void Page_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // The two scroll handlers mirror each other's vertical offset, so input lines stay
            // level with their results.
            PageResults.ScrollToVerticalOffset(e.VerticalOffset); // shift down
        }

        private void PageResults_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            Page.ScrollToVerticalOffset(e.VerticalOffset); // shift up
        }

        /// <summary>
        /// Only the left Ctrl key is checked, on key release. With Ctrl+Alt, only U does anything;
        /// all other keys return there. Ctrl with a digit inserts the matching superscript digit.
        /// </summary>
        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                if (Keyboard.IsKeyDown(Key.LeftAlt))
                {
                    if (e.Key == Key.U) { Page.AddText('μ'.ToString()); }
                    return;
                }

                if (e.Key == Key.D) { DuplicateLineCursorIsOn(); return; }
                if (e.Key == Key.E) { EncloseLineWithBrackets(); return; }
                if (e.Key == Key.F) { OpenPagesFileDialog(); return; }
                if (e.Key == Key.H) { Documentation(); return; }
                if (e.Key == Key.I) { MathDictionaryManager(); return; }
                if (e.Key == Key.K) { KeyboardShortcutsHelp(); return; }
                if (e.Key == Key.M) { ToggleMainMenu(); return; }
                // Opens Settings with a plain Show, not through OpenWindow, so it is neither
                // centred nor made topmost.
                if (e.Key == Key.O) { new Settings(this).Show(); return; }
                if (e.Key == Key.Q) { Close(); return; }
                if (e.Key == Key.R) { RemoveLineCursorIsOn(); return; }
                if (e.Key == Key.S) { SavePageToTXT(); return; }
                if (e.Key == Key.Left) { PrevPage(); return; }
                if (e.Key == Key.Up) { PrevPage(); return; }
                if (e.Key == Key.Right) { NextPage(); return; }
                if (e.Key == Key.Down) { NextPage(); return; }
                if (e.Key == Key.D1) { Page.AddText("¹");  return; }
                if (e.Key == Key.D2) { Page.AddText("²");  return; }
                if (e.Key == Key.D3) { Page.AddText("³");  return; }
                if (e.Key == Key.D4) { Page.AddText("⁴");  return; }
                if (e.Key == Key.D5) { Page.AddText("⁵");  return; }
                if (e.Key == Key.D6) { Page.AddText("⁶");  return; }
                if (e.Key == Key.D7) { Page.AddText("⁷");  return; }
                if (e.Key == Key.D8) { Page.AddText("⁸");  return; }
                if (e.Key == Key.D9) { Page.AddText("⁹");  return; }
                if (e.Key == Key.D0) { Page.AddText("⁰");  return; }
            }
        }

        /// <summary>
        /// The configured replacement strings are inserted for * and /, and marking the event
        /// handled stops the original character. With InsertAns on, a "-" typed as a line's first
        /// character becomes "ans - "; typing "-3" on an empty line gives "ans - 3".
        /// </summary>
        private void Page_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if(e.Text == "*") { Page.AddText(MySettingsHQ.View.AsteriskKey); e.Handled = true; }
            else if(e.Text == "/") { Page.AddText(MySettingsHQ.View.ForwardSlashKey); e.Handled = true; }
            
            if( OtherSettings.InsertAns && e.Text == "-") // only if the character is the first on the line.
            {
                if(Page.CheckIfFirstCharacterOnCurrentLine())
                {
                    Page.AddText("ans - "); e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Ctrl plus the wheel changes the font size by 1 per event, up for a positive delta, and
        /// does not change the saved setting.
        /// </summary>
        private void Window_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                if (e.Delta > 0) { SetTempFontSize((int)Page.FontSize + 1); return; }
                SetTempFontSize((int)Page.FontSize - 1);
            }
        }

        // secondary methods
        private void OpenWindow(System.Windows.Window w)
        {
            w.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            if(Topmost) { w.Topmost = true; }
            w.Show();
        }

        // ***** context menu methods
        private void AddMenuHeaderToInputBox_Click(object sender, RoutedEventArgs e)
        {
            // Inserts the clicked menu item's header text at the caret.
            string command = (sender as MenuItem).Header.ToString();
            Page.AddText(command);
        }

        private void ToggleMainMenu_Click(object sender, RoutedEventArgs e)
        {
            ToggleMainMenu();
        }

        private void RemoveLineCursorIsOn_Click(object sender, RoutedEventArgs e)
        {
            RemoveLineCursorIsOn();
        }

        private void DuplicateLineCursorIsOn_Click(object sender, RoutedEventArgs e)
        {
            DuplicateLineCursorIsOn();
        }
        private void EncloseLineWithBrackets_Click(object sender, RoutedEventArgs e)
        {
            EncloseLineWithBrackets();
        }
        /// <summary>
        /// GetCurrentLineIndex is one-based here, hence the minus one for the model index. The
        /// caret offset is taken before removal, so the caret lands at the start of the line that
        /// moves up. The flag is set first because assigning Page.Text triggers evaluation with a
        /// trailing line break.
        /// </summary>
        private void RemoveLineCursorIsOn()
        {
            JustUsedContextMenuToModifyText = true;
            int lineIndex = Page.GetCurrentLineIndex() - 1;
            int charIndex = Page.GetCharacterIndexFromLineIndex(lineIndex);

            // Returns when the caret line has no matching model line.
            if(lineIndex > MyCalcPad.Page[PageNumber].Count - 1) { return; } // cursor postion fix has this happiing
            MyCalcPad.Page[PageNumber].RemoveLineAt(lineIndex);
            Page.Text = MyCalcPad.Page[PageNumber].ToStringInput();
            Page.CaretIndex = charIndex;
        }

        /// <summary>
        /// Inserts the current model line again directly below itself and rebuilds the editor text
        /// from the model. The caret is then placed near the start of the copy.
        /// </summary>
        private void DuplicateLineCursorIsOn()
        {
            JustUsedContextMenuToModifyText = true;
            int lineIndex = Page.GetCurrentLineIndex() - 1;
            MyCalcPad.Page[PageNumber].Insert(lineIndex + 1, MyCalcPad.Page[PageNumber][lineIndex]);
            Page.Text = MyCalcPad.Page[PageNumber].ToStringInput();
            int charIndex = Page.GetCharacterIndexFromLineIndex(lineIndex + 2); // +2 for 1 based and next line
            Page.CaretIndex = charIndex - 2; // -2 for page ToString process and this method got 2 characters ahead??
        }

        /// <summary>
        /// Wraps the current line's model text in brackets, so "a+b" becomes "(a+b)". The editor
        /// text is rebuilt from the model and the caret placed relative to the next line's start.
        /// </summary>
        private void EncloseLineWithBrackets()
        {
            JustUsedContextMenuToModifyText = true;
            int lineIndex = Page.GetCurrentLineIndex() - 1;

            string line = MyCalcPad.Page[PageNumber][lineIndex].Text;
            line = line.Insert(0, "(");
            line = line.Insert(line.Length, ")");

            MyCalcPad.Page[PageNumber][lineIndex].Text = line;

            Page.Text = MyCalcPad.Page[PageNumber].ToStringInput();
            int charIndex = Page.GetCharacterIndexFromLineIndex(lineIndex + 1); // +1 for next line
            Page.CaretIndex = charIndex - 2;
        }

        // ***** file menu methods
        private void OpenPageFile_Click(object sender, RoutedEventArgs e)
        {
            OpenPagesFileDialog();
        }

        private void OpenSessionFile_Click(object sender, RoutedEventArgs e)
        {
            // Opens the session file from the File menu, with the same effect as at startup.
            OpenLastSession();
        }

        private void SaveSinglePageToTxtAs_Click(object sender, RoutedEventArgs e)
        {
            SaveSinglePageToTXT_As();
        }

        private void SaveInfo_Click(object sender, RoutedEventArgs e)
        {
            SaveInfo();
        }

        // ***** page menu methodss
        private void RemoveCurrentPage_Click(object sender, RoutedEventArgs e)
        {
            // Removes the page being shown.
            RemovePage(PageNumber);
        }

        // ***** edit menu methods
        private void Clear_Click(object sender, RoutedEventArgs e)
        {
            Clear();
        }

        private void History_Click(object sender, RoutedEventArgs e)
        {
            // The history window gets this window as its argument.
            OpenWindow(new ClearHistory(this));
        }

        private void SaveToTxt_Click(object sender, RoutedEventArgs e)
        {
            SavePagesToTXT();
        }

        private void SaveToTxtAs_Click(object sender, RoutedEventArgs e)
        {
            SavePagesToTXT_As();
        }

        // ***** view menu methods
        private void GraphingCalculator_Click(object sender, RoutedEventArgs e)
        {
            OpenWindow(new GraphPad.MainWindow());
        }

        private void SineWaveCalculator_Click(object sender, RoutedEventArgs e)
        {
            OpenWindow(new SineWaveCalculator.MainWindow());
        }

        private void NumberRootsCalculator_Click(object sender, RoutedEventArgs e)
        {
            OpenWindow(new RootsCalculator.MainWindow());
        }

        private void EquationRootCalculator_Click(object sender, RoutedEventArgs e)
        {
            OpenWindow(new EquationRootCalculator.EquationRootWindow());
        }

        private void BaseConverter_Click(object sender, RoutedEventArgs e)
        {
            OpenWindow(new NumberBaseConverter.MainWindow());
        }

        private void UnitConverter_Click(object sender, RoutedEventArgs e)
        {
            OpenWindow(new UnitConverter.MainWindow());
        }

        private void PercentageCalculator_Click(object sender, RoutedEventArgs e)
        {
            OpenWindow(new PercentageCalculator.MainWindow());
        }

        private void ColorCalculator_Click(object sender, RoutedEventArgs e)
        {
            OpenWindow(new ColorCalculator.MainWindow());
        }

        private void PeriodicTable_Click(object sender, RoutedEventArgs e)
        {
            OpenWindow(new PeriodicTable.MainWindow());
        }

        // formulas
        private void ElectricityFormulaCircle_Click(object sender, RoutedEventArgs e)
        {
            OpenWindow(new PVCR_Circle());
        }

        private void CircleFormulas_Click(object sender, RoutedEventArgs e)
        {
            OpenWindow(new Circle_Formulas());
        }

        // custom code
        private void MathDictionaryManager_Click(object sender, RoutedEventArgs e)
        {
            MathDictionaryManager();
        }

        private void CustomFunctions_Click(object sender, RoutedEventArgs e)
        {
            // Each custom-data window gets the model object.
            OpenWindow(new CustomData.CustomFunctionsWindow(MyCalcPad));
        }

        private void CustomConstants_Click(object sender, RoutedEventArgs e)
        {
            OpenWindow(new CustomData.CustomConstantsWindow(MyCalcPad));
        }

        private void CustomUnits_Click(object sender, RoutedEventArgs e)
        {
            OpenWindow(new CustomData.CustomUnitsWindow(MyCalcPad));
        }

        private void ConstantsFile_Click(object sender, RoutedEventArgs e)
        {
            // Shell execution opens the data file with whatever program the system associates with
            // its type.
            Process.Start(new ProcessStartInfo(TextLoader.Constants1AbsolutePath) { UseShellExecute = true });
        }
        private void ConstantsFile2_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(new ProcessStartInfo(TextLoader.Constants2AbsolutePath) { UseShellExecute = true });
        }

        private void UnitsFile_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(new ProcessStartInfo(TextLoader.UnitsAbsolutePath) { UseShellExecute = true });
        }

        // help methods
        private void OpenDocs_Click(object sender, RoutedEventArgs e)
        {
            Documentation();
        }

        private void Contact_Click(object sender, RoutedEventArgs e)
        {
            // Opens the contact web page in the default browser.
            Process.Start(new ProcessStartInfo("http://obmenia.example") { UseShellExecute = true });
        }

        private void Donate_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(new ProcessStartInfo("http://obmenia.example/donate.html") { UseShellExecute = true });
        }

        private void KeyboardShortcuts_Click(object sender, RoutedEventArgs e)
        {
            KeyboardShortcutsHelp();
        }

        private void Documentation()
        {
            // Looks for the documentation folder under the current working directory, not next to
            // the executable.
            Process.Start(new ProcessStartInfo(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "docs", "index.html")) { UseShellExecute = true });
        }

        private void KeyboardShortcutsHelp()
        {
            OpenWindow(new KeyboardShortcuts());
        }

        private void Example_Click(object sender, RoutedEventArgs e)
        {
            OpenWindow(new ExamplesView(this));
        }

        private void About_Click(object sender, RoutedEventArgs e)
        {
            OpenWindow(new AboutBox());
        }

        // settings methods
        private void Settings_Click(object sender, RoutedEventArgs e)
        {
            OpenWindow(new Settings(this));
        }

        private void PresetSm_Click(object sender, RoutedEventArgs e)
        {
            // Small and medium presets share the small window width and differ only in font size.
            SetWindowMinWidth("Small");
            SetFontSize(14);
        }

        private void PresetMed_Click(object sender, RoutedEventArgs e)
        {
            SetWindowMinWidth("Small");
            SetFontSize(16);
        }

        private void PresetBig_Click(object sender, RoutedEventArgs e)
        {
            SetWindowMinWidth("Large");
            SetFontSize(40);
        }

        private void ModeRadians_Click(object sender, RoutedEventArgs e)
        {
            // The angle mode is static on Evaluator. Only the current page is re-evaluated now;
            // other pages pick up the mode when ForceEvaluation runs on a page switch.
            Evaluator.Mode = AngleUnit.Radians;
            RefreshEvaluation();
        }

        private void ModeDegrees_Click(object sender, RoutedEventArgs e)
        {
            Evaluator.Mode = AngleUnit.Degrees;
            RefreshEvaluation();
        }

        private void ModeGrads_Click(object sender, RoutedEventArgs e)
        {
            Evaluator.Mode = AngleUnit.Grads;
            RefreshEvaluation();
        }

        private void ModeTurns_Click(object sender, RoutedEventArgs e)
        {
            Evaluator.Mode = AngleUnit.Turns;
            RefreshEvaluation();
        }

        private void ModePi_Click(object sender, RoutedEventArgs e)
        {
            Evaluator.Mode = AngleUnit.Pi;
            RefreshEvaluation();
        }

        private void ResetSettings_Click(object sender, RoutedEventArgs e)
        {
            // Resets the stored values, then pushes them onto the controls so the window matches.
            MySettingsHQ.ResetToDefault();
            ApplyViewSettings();
        }

        // button events
        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            Clear();
            Page.Focus();
        }

        private void AddAsPage_Click(object sender, RoutedEventArgs e)
        {
            AddPage();
        }


        // comboboxes
        private void PageNumberComboBox_DropDownClosed(object sender, EventArgs e)
        {
            ChangePageNumber(PageNumberComboBox.SelectedIndex);
        }

        /// <summary>
        /// Selects a whole results line and copies it to the clipboard in one click.
        /// </summary>
        private void PageResults_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PageResults.SelectFullLine(PageResults.GetCurrentLineIndex() - 1);
            Clipboard.SetText(PageResults.SelectedText);
        }

        private void PageResults_MouseEnter(object sender, MouseEventArgs e)
        {
            // The hand cursor override is process-wide until the mouse leaves and it is reset to
            // null.
            Mouse.OverrideCursor = Cursors.Hand;
        }

        private void PageResults_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
        }
    }
}
