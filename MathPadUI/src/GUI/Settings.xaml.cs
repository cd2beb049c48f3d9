/*
 * Settings dialog that shows the current values of the main window's app settings, the calc pad's
 * view settings and several static engine settings. Each change is written straight back as soon
 * as its control changes; there is no separate apply or cancel step. Window_Loaded copies the
 * values into the controls and only then sets SettingsLoaded, and two handlers check that flag to
 * ignore events raised during this fill. Changes that affect results call EvaluatePage,
 * EvaluateFullPage or RefreshEvaluation on the main window. The currency option enables or
 * disables the download buttons, and a successful download reloads the calc pad's dictionary and
 * forces an evaluation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MathPadUI.Code;
using MathEngine.UnitModule;
using MathEngine;
using MathEngine.Functions;

namespace MathPadUI.GUI;

/// <summary>
/// Interaction logic for Settings.xaml
/// </summary>
public partial class Settings : Window
{
    /// <summary>
    /// Main window whose app settings, menu, status bar, size and calc pad this dialog edits
    /// directly.
    /// </summary>
    private MainWindow MathPadWindow;
    /// <summary>
    /// False until Window_Loaded has filled every control. MinimumSizeComboBox and
    /// DecimalToFractionPrecisionBox handlers check it so they do nothing while values are being
    /// loaded.
    /// </summary>
    private bool SettingsLoaded;


    public Settings(MainWindow mathpadWindow)
    {
        InitializeComponent();
        MathPadWindow = mathpadWindow; // MainWindow
        // Copies the main window's topmost state, so an always-on-top main window does not hide
        // the dialog.
        Topmost = MathPadWindow.Topmost;
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        // Places the dialog's left edge at the main window's horizontal middle, 40 units below its
        // top. For example, a main window at Left 100 with Width 400 puts the dialog at Left 300.
        Left = MathPadWindow.Left + (MathPadWindow.Width / 2);
        Top = MathPadWindow.Top + 40;

        this.AutoLoadLastSessionCheckBox.IsChecked = MathPadWindow.MySettingsHQ.App.AutoloadLastSession;

        this.ColorSelectBox.Text = MathPadWindow.MySettingsHQ.App.ColorTheme;
        this.IsTwoColorsCheckBox.IsChecked = MathPadWindow.MySettingsHQ.App.IsTwoColors;
        this.MinimumSizeComboBox.Text = MathPadWindow.MySettingsHQ.App.MinWindowSize;
        this.HeightComboBox.Text = MathPadWindow.MySettingsHQ.App.InitialHeight.ToString();
        this.FontSizeSelectBox.Text = MathPadWindow.MySettingsHQ.App.FontSize.ToString();
        this.ShowMainMenuCheckBox.IsChecked = MathPadWindow.MySettingsHQ.App.ShowMainMenu;
        this.ShowStatusBarCheckBox.IsChecked = MathPadWindow.MySettingsHQ.App.ShowStatusBar;
        this.AutoSizeCheckBox.IsChecked = MathPadWindow.MySettingsHQ.App.AutoSize;
        this.TopmostCheckBox.IsChecked = MathPadWindow.MySettingsHQ.App.Topmost;


        // Maps the enum to a list position: None→0, Round→1, Chop→2. Any other value leaves the
        // selection as it is. RoundModeList_SelectionChanged maps the item texts "off", "round"
        // and "chop" back, so the list order must match this mapping.
        if (MathPadWindow.MyCalcPad.ViewSettings.RoundMode == RoundMode.None)
            RoundModeList.SelectedIndex = 0;
        else if (MathPadWindow.MyCalcPad.ViewSettings.RoundMode == RoundMode.Round)
            RoundModeList.SelectedIndex = 1;
        else if (MathPadWindow.MyCalcPad.ViewSettings.RoundMode == RoundMode.Chop)
            RoundModeList.SelectedIndex = 2;

        // The precision is used directly as an index, while RoundingList_SelectionChanged parses
        // the item text. Item n must therefore read n for loading and saving to agree.
        RoundingList.SelectedIndex = MathPadWindow.MyCalcPad.ViewSettings.RoundPrecision;
        outputOptionCommas.IsChecked = MathPadWindow.MyCalcPad.ViewSettings.UseCommas;
        DecimalToFractionPrecisionBox.Text = ConvertToFraction.AllowableError.ToString();

        SimplifyOutputUnitNameCheckBox.IsChecked = QuantityTool.DoSimplifyOutputUnitName;

        // The view settings turn the stored key strings into list positions, and the two key
        // handlers store the selected item text back.
        var asteriskIndex = MathPadWindow.MyCalcPad.ViewSettings.GetAsteriskKeyOptionsIndex(MathPadWindow.MyCalcPad.ViewSettings.AsteriskKey);
        var forwardSlashIndex = MathPadWindow.MyCalcPad.ViewSettings.GetForwardSlashKeyOptionsIndex(MathPadWindow.MyCalcPad.ViewSettings.ForwardSlashKey);
        AsteriskCombobox.SelectedIndex = asteriskIndex;
        ForwardSlashCombobox.SelectedIndex = forwardSlashIndex;

        PrioritizeImplicitMultiplication.IsChecked = MathSettings.PrioritizeImplicitMultiplication;
        PrioritizeDivision.IsChecked = MathSettings.PrioritizeDivision;
        NegationOperatorAsSuffix.IsChecked = MathSettings.PrioritizeNegation;
        // A checked box means downwards scope, matching ScopeDirectionCheckBox_Click.
        ScopeDirectionCheckBox.IsChecked = SettingsHQ.IsScopeDirectionSetToDownwards(MathSettings.ScopeDirection);
        XorCheckBox.IsChecked = MathEngine.Eval.Lex1.CaretSymbolIsXor;

        InsertAnsCheckBox.IsChecked = OtherSettings.InsertAns;

        EnableCurrencyUnits.IsChecked = DataSettings.EnableCurrencyUnits;
        SetIsEnabledForDownloadForexButtons();
        SetForexLastDownloadTimes();

        // Set last so the guarded handlers ignore selection and text events raised by the
        // assignments above.
        SettingsLoaded = true;
    }

    private void AutoLoadLastSessionCheckBox_Click(Object sender, RoutedEventArgs e)
    {
        MathPadWindow.MySettingsHQ.App.AutoloadLastSession = AutoLoadLastSessionCheckBox.IsChecked.Value;
    }

    private void ColorComboBox_SelectionChanged(Object sender, SelectionChangedEventArgs e)
    {
        var color = ((sender as ComboBox).SelectedItem as ComboBoxItem).Content.ToString();
        MathPadWindow.SetColor(color);
    }

    private void IsTwoColorsCheckBox_Click(Object sender, RoutedEventArgs e)
    {
        MathPadWindow.MySettingsHQ.App.IsTwoColors = IsTwoColorsCheckBox.IsChecked.Value;
        // Reapplies the current color so switching between one and two colors shows immediately.
        var color = ColorSelectBox.Text;
        MathPadWindow.SetColor(color);
    }

    private void MinimumSizeComboBox_SelectionChanged(Object sender, SelectionChangedEventArgs e)
    {
        var minsize = ((sender as ComboBox).SelectedItem as ComboBoxItem).Content.ToString();
        // While loading, this keeps the stored minimum size from being applied again.
        if (SettingsLoaded == true)
        {
            MathPadWindow.SetWindowMinWidth(minsize);
        }
    }

    private void HeightComboBox_SelectionChanged(Object sender, SelectionChangedEventArgs e)
    {
        // The item text is parsed as an integer, for example "600" gives 600. The value becomes
        // both the saved initial height and the main window's current height.
        var height = int.Parse(((sender as ComboBox).SelectedItem as ComboBoxItem).Content.ToString());
        MathPadWindow.MySettingsHQ.App.InitialHeight = height;
        MathPadWindow.Height = height;
    }

    private void FontSizeComboBox_SelectionChanged(Object sender, SelectionChangedEventArgs e)
    {
        var fontSize = int.Parse(((sender as ComboBox).SelectedItem as ComboBoxItem).Content.ToString());
        MathPadWindow.SetFontSize(fontSize);
    }

    private void ShowMainMenuCheckBox_Click(Object sender, RoutedEventArgs e)
    {
        var b = (sender as CheckBox).IsChecked.Value;
        if (b == true)
        {
            MathPadWindow.MainMenu.Visibility = Visibility.Visible;
        }
        else
        {
            MathPadWindow.MainMenu.Visibility = Visibility.Collapsed;
        }
        MathPadWindow.MySettingsHQ.App.ShowMainMenu = b;
    }

    private void ShowStatusBarCheckBox_Click(Object sender, RoutedEventArgs e)
    {
        var b = (sender as CheckBox).IsChecked.Value;
        if (b == true)
        {
            MathPadWindow.MPStatusBar.Visibility = Visibility.Visible;
        }
        else
        {
            MathPadWindow.MPStatusBar.Visibility = Visibility.Collapsed;
        }
        MathPadWindow.MySettingsHQ.App.ShowStatusBar = b;
    }

    private void AutoSizeCheckBox_Click(Object sender, RoutedEventArgs e)
    {
        var b = (sender as CheckBox).IsChecked.Value;
        if (b == true)
        {
            // Only the width follows the content; the height stays as set.
            MathPadWindow.SizeToContent = SizeToContent.Width;
        }
        else
        {
            MathPadWindow.SizeToContent = SizeToContent.Manual;
        }
        MathPadWindow.MySettingsHQ.App.AutoSize = b;
    }

    private void ToggleAlwaysOnTop(Object sender, RoutedEventArgs e)
    {
        var b = (sender as CheckBox).IsChecked.Value;
        MathPadWindow.Topmost = b;
        MathPadWindow.MySettingsHQ.App.Topmost = b;
    }

    private void RoundingList_SelectionChanged(Object sender, SelectionChangedEventArgs e)
    {
        // The parsed item text becomes the rounding precision, and the page is evaluated again so
        // results show it.
        var round = int.Parse(((sender as ComboBox).SelectedItem as ComboBoxItem).Content.ToString());
        MathPadWindow.MyCalcPad.ViewSettings.RoundPrecision = round;
        MathPadWindow.EvaluatePage();
    }

    private void RoundModeList_SelectionChanged(Object sender, SelectionChangedEventArgs e)
    {
        var roundmode = ((sender as ComboBox).SelectedItem as ComboBoxItem).Content.ToString();
        // Text that matches none of the three leaves the mode unchanged, but the page is still
        // evaluated again.
        if (roundmode == "off")
            MathPadWindow.MyCalcPad.ViewSettings.RoundMode = RoundMode.None;
        else if (roundmode == "round")
            MathPadWindow.MyCalcPad.ViewSettings.RoundMode = RoundMode.Round;
        else if (roundmode == "chop")
            MathPadWindow.MyCalcPad.ViewSettings.RoundMode = RoundMode.Chop;
        MathPadWindow.EvaluatePage();
    }

    private void UseCommasComboBox_Click(Object sender, RoutedEventArgs e)
    {
        MathPadWindow.MyCalcPad.ViewSettings.UseCommas = outputOptionCommas.IsChecked.Value;
        MathPadWindow.EvaluateFullPage();
    }

    private void DecimalToFractionPrecisionBox_TextChanged(Object sender, TextChangedEventArgs e)
    {
        if (!SettingsLoaded)
            return;

        double valWithinLimits;
        // A value is accepted only if it parses and lies strictly between 0 and 1. For example,
        // "0.001" is applied and shown in black, while "0", "1" or "abc" turn the text red and
        // leave the precision unchanged.
        if (double.TryParse(DecimalToFractionPrecisionBox.Text, out valWithinLimits) && (valWithinLimits < 1) && (valWithinLimits > 0))
        {
            MathPadWindow.SetDecimalToFractionPrecision(valWithinLimits);
            DecimalToFractionPrecisionBox.Foreground = new System.Windows.Media.SolidColorBrush(AppCore.ColorMediaTool.Black);
            MathPadWindow.RefreshEvaluation();
        }
        else
        {
            DecimalToFractionPrecisionBox.Foreground = new System.Windows.Media.SolidColorBrush(AppCore.ColorMediaTool.Red);
        }
    }

    private void SimplifyOutputUnitNameCheckBox_Click(Object sender, RoutedEventArgs e)
    {
        // This is a static engine setting, so it takes effect on the next evaluation, which is
        // triggered right away.
        QuantityTool.DoSimplifyOutputUnitName = SimplifyOutputUnitNameCheckBox.IsChecked.Value;
        MathPadWindow.RefreshEvaluation();
    }

    private void AsteriskComboBox_SelectionChanged(Object sender, SelectionChangedEventArgs e)
    {
        var item = ExtractComboBoxText(sender);
        // Only the chosen key mapping is stored; nothing is evaluated again here.
        MathPadWindow.MyCalcPad.ViewSettings.AsteriskKey = item;
    }

    private void ForwardSlashComboBox_SelectionChanged(Object sender, SelectionChangedEventArgs e)
    {
        var item = ExtractComboBoxText(sender);
        MathPadWindow.MyCalcPad.ViewSettings.ForwardSlashKey = item;
    }

    private void XorCheckBox_Click(Object sender, RoutedEventArgs e)
    {
        bool caretIsXor = XorCheckBox.IsChecked.Value;
        // The lexer's static flag decides how "^" is read, so the page is evaluated again under
        // the new meaning.
        MathEngine.Eval.Lex1.CaretSymbolIsXor = caretIsXor;
        MathPadWindow.RefreshEvaluation();
    }

    private void ImplicitMultiplicationPriority_Click(Object sender, RoutedEventArgs e)
    {
        MathSettings.PrioritizeImplicitMultiplication = PrioritizeImplicitMultiplication.IsChecked.Value;
        MathPadWindow.RefreshEvaluation();
    }

    private void PrioritizeDivision_Click(Object sender, RoutedEventArgs e)
    {
        MathSettings.PrioritizeDivision = PrioritizeDivision.IsChecked.Value;
        MathPadWindow.RefreshEvaluation();
    }

    private void NegationOperatorAsSuffix_Click(Object sender, RoutedEventArgs e)
    {
        MathSettings.PrioritizeNegation = NegationOperatorAsSuffix.IsChecked.Value;
        MathPadWindow.RefreshEvaluation();
    }

    private void ScopeDirectionCheckBox_Click(Object sender, RoutedEventArgs e)
    {
        // Checked maps to Downwards and unchecked to Upwards, the reverse of the check in
        // Window_Loaded.
        MathSettings.ScopeDirection = ScopeDirectionCheckBox.IsChecked.Value ?
                                      MathEngine.Eval.ScopeDirection.Downwards :
                                      MathEngine.Eval.ScopeDirection.Upwards;
        MathPadWindow.RefreshEvaluation();
    }


    private void InsertAnsCheckBox_Click(Object sender, RoutedEventArgs e)
    {
        // Only the flag is stored; no evaluation follows.
        OtherSettings.InsertAns = InsertAnsCheckBox.IsChecked.Value;
    }

    private void EnableCurrencyUnits_Click(Object sender, RoutedEventArgs e)
    {
        // Toggles the stored flag instead of reading the checkbox. This stays in step only because
        // Window_Loaded set the checkbox from this same flag. Neither the dictionary nor the page
        // is refreshed here.
        if (DataSettings.EnableCurrencyUnits == true)
        {
            DataSettings.EnableCurrencyUnits = false;
        }
        else
        {
            DataSettings.EnableCurrencyUnits = true;
        }
        SetIsEnabledForDownloadForexButtons();
    }

    private void DownloadExRates_Click(Object sender, RoutedEventArgs e)
    {
        // On success the dictionary is reloaded before the evaluation is forced, so the new rates
        // are used, and the shown download times are then refreshed. On failure nothing is
        // reloaded.
        if (JsonLoader.DownloadRegularExchangeRates() == true)
        {
            MathPadWindow.MyCalcPad.ReloadDictionary();
            MessageBox.Show("Download complete.", "Currency Update", MessageBoxButton.OK, MessageBoxImage.Information);
            MathPadWindow.ForceEvaluation();
            SetForexLastDownloadTimes();
        }
        else
        {
            MessageBox.Show("Download failed.", "Currency Update", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    private void DownloadCryptoExRates_Click(Object sender, RoutedEventArgs e)
    {
        // Same flow as DownloadExRates_Click for the crypto rates. Both time labels are refreshed.
        if (JsonLoader.DownloadCryptoExchangeRates() == true)
        {
            MathPadWindow.MyCalcPad.ReloadDictionary();
            MessageBox.Show("Download complete.", "Currency Update", MessageBoxButton.OK, MessageBoxImage.Information);
            MathPadWindow.ForceEvaluation();
            SetForexLastDownloadTimes();
        }
        else
        {
            MessageBox.Show("Download failed.", "Currency Update", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    private void SetIsEnabledForDownloadForexButtons()
    {
        // The download buttons are usable only while currency units are enabled.
        if (DataSettings.EnableCurrencyUnits == true)
        {
            DownloadExRates.IsEnabled = true;
            DownloadCryptoExRates.IsEnabled = true;
        }
        else
        {
            DownloadExRates.IsEnabled = false;
            DownloadCryptoExRates.IsEnabled = false;
        }
    }

    private void SetForexLastDownloadTimes()
    {
        // A null time shows "Never"; any other value is shown as the label content as it is.
        if (DataSettings.LastForexFileDownloadTime != null)
        {
            LastDownloadedTime_ExRates.Content = DataSettings.LastForexFileDownloadTime;
        }
        else
        {
            LastDownloadedTime_ExRates.Content = "Never";
        }

        if (DataSettings.LastCryptoFileDownloadTime != null)
        {
            LastDownloadedTime_CryptoExRates.Content = DataSettings.LastCryptoFileDownloadTime;
        }
        else
        {
            LastDownloadedTime_CryptoExRates.Content = "Never";
        }
    }

    private void Window_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
    {
        // Escape only closes the window, because every change has already been applied as it was
        // made.
        if (e.Key == System.Windows.Input.Key.Escape)
        {
            Close();
        }
    }

    /// <summary>
    /// Returns the content text of the selected item. It expects the combo box items to be
    /// ComboBoxItem instances; the two key handlers use it.
    /// </summary>
    private string ExtractComboBoxText(Object sender)
    {
        return ((sender as ComboBox).SelectedItem as ComboBoxItem).Content.ToString();
    }
}
