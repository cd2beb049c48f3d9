/*
 * Exercises the calculator computations without their windows: unit and metric-prefix conversion,
 * the percentage solvers, color conversions, and the sine wave's derived values with the graph
 * origin its window uses. Each test builds its own calculator or calls static procedures. The
 * constructor fixes the culture before any test runs, so numbers format and compare the same on
 * any machine.
 */
using System;
using System.Globalization;
using System.Linq;
using MathEngine;
using MathEngine.Calculators;
using MathEngine.Calculators.UnitConverterTool;
using MathEngine.DataTypes;
using MathEngine.Functions;
using MathEngine.Functions.Color;
using MathEngine.Tools;
using SineWaveCalculator.Code;
using Xunit;

namespace MathPad.Tests
{
    /// <summary>The computations behind the calculator windows, called as the windows call them.</summary>
    public class CalculatorsTests
    {
        public CalculatorsTests()
        {
            // Results such as "0,0.502,0.686,0" join numbers with commas, so a culture with a
            // decimal comma would change the text being compared.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void UnitConverterConvertsToEveryUnitOfTheCategory()
        {
            var calc = new UnitConverterCalc();
            Assert.Contains("Length", calc.GetUnitCategoryNames());
            var meter = calc.ConvertUnitToAllOtherUnits("Length", "foot", 2).First(r => r.UnitName == "meter");
            // 1 foot is 0.3048 m, so 2 feet give 0.6096; the last argument is the number of
            // decimal places compared.
            Assert.Equal(0.6096, meter.GetResultingValueAsDouble(), 10);
            var years = calc.ConvertUnitToAllOtherUnits("Time", "quindecennial", 1).First(r => r.UnitName == "year");
            Assert.Equal(15, years.GetResultingValueAsDouble(), 10);
            var fahrenheit = calc.ConvertTemperatureUnitToAllOtherUnits("celsius", 100).First(r => r.UnitName == "fahrenheit");
            Assert.Equal(212, fahrenheit.GetResultingValueAsDouble(), 6);
        }

        [Fact]
        public void MetricPrefixRowsExpressTheInputInThePrefixedUnit()
        {
            var calc = new UnitConverterCalc();
            var rows = calc.AddMetricPrefixConversions("Length", "meter", 3);
            // 3 m is 0.003 km and 300 cm.
            Assert.Equal(0.003, rows.First(r => r.UnitName == "kilo-meter").GetResultingValueAsDouble(), 12);
            Assert.Equal(300, rows.First(r => r.UnitName == "centi-meter").GetResultingValueAsDouble(), 9);
            rows = calc.AddMetricPrefixConversions("Area", "meter²", 3);
            // For an area unit the prefix factor is squared: 3 m² is 3 ÷ 1000² = 3e-6 km².
            Assert.Equal(3e-6, rows.First(r => r.UnitName == "kilo-meter²").GetResultingValueAsDouble(), 15);
        }

        [Fact]
        public void MassFluxDensityFactorsAreMasterUnitsPerUnit()
        {
            var rows = new UnitConverterCalc().ConvertUnitToAllOtherUnits("Mass Flux Density", "kilogram/second meter²", 1);
            // 1 kg per second per m² is 1000 g, and with 3600 seconds in an hour it is 3600 kg per
            // hour per m².
            Assert.Equal(1000, rows.First(r => r.UnitName == "gram/second meter²").GetResultingValueAsDouble(), 9);
            Assert.Equal(3600, rows.First(r => r.UnitName == "kilogram/hour meter²").GetResultingValueAsDouble(), 6);
        }

        [Fact]
        public void PercentageCalculatorSolvesTheEmptyBox()
        {
            // "A is B % of C", B as a fraction.
            Assert.Equal(10, PercentCalc.Proc(null, 0.2, 50));
            // The null argument is the unknown that is solved for: 10 = 0.2 × 50 gives whichever
            // of the three is missing.
            Assert.Equal(0.2, PercentCalc.Proc(10, null, 50));
            Assert.Equal(50, PercentCalc.Proc(10, 0.2, null));
            // From 50 to 75 is a change of 25, which is half of 50.
            Assert.Equal("50%", AmountOfChange.ChangedByInPercent(50, 75).ToString());
            // Off takes 20% of 50 away and On adds it: 50 − 10 = 40 and 50 + 10 = 60.
            Assert.Equal("40", Off.Proc((Number)0.2, (Number)50).ToString());
            Assert.Equal("60", On.Proc((Number)0.2, (Number)50).ToString());
        }

        [Fact]
        public void ColorConversionsChainAndMenuNamesResolve()
        {
            string rgb = Hex2RGB.Proc(ColorTool.GetColorHex("Coral"));
            Assert.Equal("255,127,80", rgb);
            Assert.Equal("ff7f50", RGB2Hex.Proc(rgb));
            Assert.Equal(rgb, CMY2RGB.ProcAndReturnString(RGB2CMY.ProcAndReturnString(rgb)));
            // K is 0 because the largest channel is 255; M = 1 − 127/255 ≈ 0.502 and Y = 1 −
            // 80/255 ≈ 0.686, shown to three places.
            Assert.Equal("0,0.502,0.686,0", RGB2CMYK.ProcAndReturnString(rgb));
            // The round trip through HSL does not return the exact input, and the expected text is
            // fixed at 255,128,82.
            Assert.Equal("255,128,82", HSL2RGB.ProcAndReturnString(RGB2HSL.ProcAndReturnString(rgb)));
            // Each menu color name must resolve to a six-character hex string.
            foreach (var name in new[] { "Lime", "Magenta", "Olive", "Teal", "Navy", "Crimson", "Indigo", "Khaki", "Salmon",
                                         "Tomato", "Plum", "Tan", "Ivory", "Chocolate", "Aqua", "Fuchsia", "Black", "Gray" })
                Assert.Equal(6, ColorTool.GetColorHex(name).Length);
        }

        [Fact]
        public void SineWaveDerivedPropertiesAndItsGraphOrigin()
        {
            var wave = new SineWave { A = -3, B = 2 };
            Assert.Equal(3, wave.GetAmplitude());
            // Period is 2π/B, so B = 2 gives π; SetFrequency(1) then sets the period to its
            // reciprocal, 1.
            Assert.Equal(Math.PI, wave.GetPeriod(), 10);
            wave.SetFrequency(1);
            Assert.Equal(1, wave.GetPeriod(), 10);
            // y = A sin(B(x + C)) + D is y = -3 sin(2(x + 1)): shifted by -1.
            wave.C = 1;
            Assert.Equal(-1, wave.GetPhaseShift());
            // Phase shift is −C, so setting it to 0.5 stores C = −0.5.
            wave.SetPhaseShift(0.5);
            Assert.Equal(-0.5, wave.C);

            // The sine window puts the origin at the bottom left, one grid step in from each edge.
            var model = new GraphModel(700, 420, 70, 2, 2);
            model.ChangeAxisLayout(AxisLayoutX.BottomAlign, AxisLayoutY.LeftAlign);
            Assert.Equal(70, model.X_Zero);
            // One grid step of 70 in from the left gives X_Zero 70, and 420 − 70 puts Y_Zero at
            // 350, one step above the bottom edge.
            Assert.Equal(350, model.Y_Zero);
        }
    }
}
