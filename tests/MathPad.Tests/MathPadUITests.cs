/*
 * Checks parts the calculator window relies on: settings kept in a file and reset to defaults,
 * number base conversion, saving and reopening pages, the π and degree inserts, the input history
 * and the angle mode. The settings test behaves like two runs of the program. It saves through one
 * SettingsHQ, reloads every settings group, then reads through a new SettingsHQ. The culture and
 * angle mode it changes are set back before the test ends.
 */
using System.Configuration;
using System.Globalization;
using System.IO;
using MathEngine;
using MathEngine.CalcPadItems;
using MathEngine.Calculators;
using MathEngine.Eval;
using MathEngine.Tools;
using MathPadUI.Code;
using MathPadUI;
using Xunit;

namespace MathPad.Tests
{
    public class MathPadUITests
    {
        [Fact]
        public void SettingsAreKeptAcrossRunsAndReset()
        {
            // As MainWindow applies the provider and SettingsHQ loads, saves and resets.
            var groups = new ApplicationSettingsBase[] { MathPadUI.Properties.Settings.Default, MathPadUI.Math.Default, View.Default, Other.Default };
            // Each group is given the portable provider before any settings load.
            foreach (var group in groups)
                PortableSettingsProvider.ApplyProvider(new[] { group });
            var settings = new SettingsHQ();
            settings.LoadSettings();
            // Chop is the round mode in effect before anything is changed.
            Assert.Equal(RoundMode.Chop, settings.View.RoundMode);
            settings.App.FontSize = 22;
            settings.View.RoundMode = RoundMode.Round;
            OtherSettings.InsertAns = true;
            // Saved under one regional format and read back under another.
            var downloaded = new System.DateTime(2026, 4, 5, 10, 0, 0);
            DataSettings.LastForexFileDownloadTime = downloaded;
            // Saving under German formatting and reading under US formatting checks that the
            // stored time does not depend on the culture's date and number formats.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            settings.SaveSettings();
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            Assert.True(File.Exists(PortableSettingsProvider.SettingsFilePath));

            // Reload discards the values held in memory, so the new SettingsHQ below sees only
            // what was saved.
            foreach (var group in groups)
                group.Reload(); // the next run reads the file
            var nextRun = new SettingsHQ();
            nextRun.LoadSettings();
            Assert.Equal(22, nextRun.App.FontSize);
            Assert.Equal(RoundMode.Round, nextRun.View.RoundMode);
            Assert.True(OtherSettings.InsertAns);
            Assert.Equal(downloaded, DataSettings.LastForexFileDownloadTime);
            // Restores the invariant culture for the rest of the run.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

            nextRun.ResetToDefault();
            // Reset brings font size 16 back both through SettingsHQ and in the View group itself.
            Assert.Equal(16, nextRun.App.FontSize);
            Assert.Equal(16, View.Default.FontSize);
            Assert.Equal(RoundMode.Chop, nextRun.View.RoundMode);
            Assert.False(OtherSettings.InsertAns);
        }

        [Fact]
        public void NumberBaseConverterConvertsBetweenBases()
        {
            // The converter window reads the value in the alphabet of its chosen base.
            string hex = NumberBaseCalc.GetNumberBaseAlphabet(16);
            // ff is 255, which is 11111111 in binary and 377 in octal.
            Assert.Equal("11111111", NumberBaseCalc.BaseToBase("ff", hex, NumberBaseCalc.Bin));
            Assert.Equal("377", NumberBaseCalc.BaseToBase("ff", hex, NumberBaseCalc.Oct));
            Assert.Equal("255", NumberBaseCalc.BaseToBase("ff", hex, NumberBaseCalc.Dec));
            // 4294967296 is 2^32, so in hex it is 1 followed by eight zeros.
            Assert.Equal("100000000", NumberBaseCalc.DeciToX(4294967296, hex));
        }
    
        [Fact]
        public void PagesFileKeepsEveryPageInput()
        {
            // Save, Save as and the session autosave write all pages; Open and the session autoload read them back.
            var pad = new CalcPad();
            // This makes the two pages that Page[0] and Page[1] refer to below.
            pad.AddPage();
            Engine.Eval("x = 5", pad.Page[0], pad.InternalDictionary);
            Engine.Eval("3x", pad.Page[0], pad.InternalDictionary);
            Engine.Eval("2+2", pad.Page[1], pad.InternalDictionary);
            string file = Path.GetTempFileName();
            try
            {
                FileReadWrite.Save_AllPagesToTXT(pad.Page, file);
                // The saved file holds the evaluated result 15 and the input.
                Assert.Contains("15", File.ReadAllText(file));

                var reopened = new CalcPad();
                reopened.LoadPageSourceTexts(FileReadWrite.ReadSaveFileTXT(file));
                Assert.Equal(2, reopened.Page.Count);
                // Only the input lines come back, each ending in a newline.
                Assert.Equal("x = 5" + System.Environment.NewLine + "3x" + System.Environment.NewLine, reopened.Page[0].Text);
                Assert.Equal("2+2" + System.Environment.NewLine, reopened.Page[1].Text);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ContextMenuPiAndDegreeEvaluate()
        {
            // The page's Insert items "π" and "°".
            Assert.Equal("6.283185307179586", Engine.Result("2π"));
            // The word pi evaluates the same as the π symbol.
            Assert.Equal("6.283185307179586", Engine.Result("2 pi"));
            // The degree sign reads 90 as degrees even though the mode is radians.
            Assert.Equal("1", Engine.Result("sin(90°)"));
        }

        [Fact]
        public void ClearSavesThePageToTheHistory()
        {
            // The newer of the two saves should come back at index 0.
            FileReadWrite.SaveInputToHistoryFile("1+1");
            FileReadWrite.SaveInputToHistoryFile("2+2");
            // Newest first, one header per entry.
            Assert.StartsWith("2+2", FileReadWrite.ReadInputFromHistoryFile()[0]);
            Assert.Equal(FileReadWrite.ReadInputFromHistoryFile().Count, FileReadWrite.ReadHeadersFromHistoryFile().Count);
        }

        [Fact]
        public void AngleModeChangesTrigFunctions()
        {
            try
            {
                // Mode is static, so every later Engine call reads trig arguments in degrees until
                // the finally block sets radians back.
                Evaluator.Mode = AngleUnit.Degrees;
                Assert.Equal("1", Engine.Result("sin(90)"));
                // Hyperbolic functions follow the mode too: 45 is read as π/4, and coth(π/4) ≈
                // 1.5249.
                Assert.Equal("1.5248686188", Engine.Result("coth(45)"));
            }
            finally
            {
                Evaluator.Mode = AngleUnit.Radians;
            }
        }
    }
}
