using System.Configuration;
using System.IO;
using MathEngine.Calculators;
using MathPadUI;
using Xunit;

namespace MathPad.Tests
{
    public class MathPadUITests
    {
        [Fact]
        public void PortableSettingsAreKeptBesideTheProgramAndReset()
        {
            // As MainWindow applies it, then as a later run reads the same file.
            PortableSettingsProvider.ApplyProvider(new ApplicationSettingsBase[] { View.Default });
            View.Default.FontSize = 22;
            View.Default.RoundMode = "Round";
            View.Default.Save();
            Assert.True(File.Exists(PortableSettingsProvider.SettingsFilePath));

            View.Default.Reload();
            Assert.Equal(22, View.Default.FontSize);
            Assert.Equal("Round", View.Default.RoundMode);

            View.Default.Reset();
            Assert.Equal(16, View.Default.FontSize);
            Assert.Equal("Chop", View.Default.RoundMode);
        }

        [Fact]
        public void NumberBaseConverterConvertsBetweenBases()
        {
            // The converter window reads the value in the alphabet of its chosen base.
            string hex = NumberBaseCalc.GetNumberBaseAlphabet(16);
            Assert.Equal("11111111", NumberBaseCalc.BaseToBase("ff", hex, NumberBaseCalc.Bin));
            Assert.Equal("377", NumberBaseCalc.BaseToBase("ff", hex, NumberBaseCalc.Oct));
            Assert.Equal("255", NumberBaseCalc.BaseToBase("ff", hex, NumberBaseCalc.Dec));
        }
    }
}
