/*
 * Runs expressions through the engine and checks the result text: precedence, functions,
 * percentages, modulo, vectors, units and constants from the data files, page variables, loop
 * lines, root finding and reloading of custom data. Most tests call Engine.Result or Engine.Eval
 * with the shared dictionary. Tests that change a static switch or the data files on disk put them
 * back in a finally block, so later tests see the defaults and the original data.
 */
using System;
using System.IO;
using System.Linq;
using MathEngine;
using MathEngine.CalcPadItems;
using MathEngine.Calculators.FindEquationRoots;
using MathEngine.Eval;
using MathEngine.Functions;
using MathEngine.Tokens.LiteralTokens;
using Xunit;

namespace MathPad.Tests
{
    public class MathEngineTests
    {
        [Fact]
        public void ArithmeticKeepsPrecedenceAndRightAssociativePowers()
        {
            // Multiplication binds tighter: 2 + 12 = 14.
            Assert.Equal("14", Engine.Result("2+3*4"));
            // Powers group from the right: 2^(3^2) = 2^9 = 512, where grouping from the left would
            // give 64.
            Assert.Equal("512", Engine.Result("2^3^2"));
        }

        [Fact]
        public void FunctionsOfOneAndTwoArguments()
        {
            Assert.Equal("4", Engine.Result("sqrt(16)"));
            // The sixth root of 64 is 2.
            Assert.Equal("2", Engine.Result("root6(64)"));
            Assert.Equal("10", Engine.Result("ncr(5,2)"));
            Assert.Equal("20", Engine.Result("npr(5,2)"));
            // 30! is about 2.65 × 10^32 and is printed in exponent notation.
            Assert.Equal("2.6525285981219107E+32", Engine.Result("30!"));
            // Negative and fractional numbers are not prime, so both give 0.
            Assert.Equal("0", Engine.Result("isprime(-9)"));
            Assert.Equal("0", Engine.Result("isprime(2.5)"));
            // ↓ is NOR: not (false or false) is True.
            Assert.Equal("True", Engine.Result("false ↓ false"));
            // −2 is all ones except the lowest bit; rotating left by one carries the top one round
            // into the lowest bit, giving −3.
            Assert.Equal("-3", Engine.Result("rotl(-2,1)"));
            // Bitwise operators read as logic: any nonzero operand is true.
            Function.UseBitwiseAsLogic = true;
            try
            {
                // 2 counts as true, so true NAND true is 0; 2 nor 0 is not (true or false), 0; and
                // not 2 is 0.
                Assert.Equal("0", Engine.Result("2 nand 2"));
                Assert.Equal("0", Engine.Result("2 nor 0"));
                Assert.Equal("0", Engine.Result("not 2"));
            }
            finally
            {
                // The switch is static, so it is put back even when an assertion fails.
                Function.UseBitwiseAsLogic = false;
            }
        }

        [Fact]
        public void PercentOfIsAPercentageNotAModulo()
        {
            // With "of", % means a share: 20% of 50 is 10.
            Assert.Equal("10", Engine.Result("20% of 50"));
            // Adding a percentage raises the value by that share and keeps the currency: 34 × 1.2
            // = 40.8.
            Assert.Equal("$40.8", Engine.Result("$34 + 20%"));
            Assert.Equal("20", Engine.Result("200 * 10%"));
            // Multiplying by a percentage scales the value and keeps its unit.
            Assert.Equal("20 m", Engine.Result("200 m * 10%"));
            // The change is relative to the first value: from 50% to 60% is 10 over 50, which is
            // 20%.
            Assert.Equal("20%", Engine.Result("change(50%,60%)"));
            // 16% is 0.16, whose square root 0.4 is shown as 40%.
            Assert.Equal("40%", Engine.Result("sqrt(16%)"));
        }

        [Fact]
        public void ModuloIsFloored()
        {
            // Floored modulo takes the divisor's sign: −7 = 3 × (−3) + 2, where truncation would
            // give −1.
            Assert.Equal("2", Engine.Result("-7 mod 3"));
        }

        [Fact]
        public void VectorsAddComponentwise()
        {
            Assert.Equal("<5,7,9>", Engine.Result("<1,2,3>+<4,5,6>"));
            Assert.Equal("<2,4,6>", Engine.Result("2*<1,2,3>"));
            // A percentage added to a vector scales each component, here by 1.5.
            Assert.Equal("<1.5,2.5>", Engine.Result("<1,2> + 50%"));
        }

        [Fact]
        public void UnitsFromTheDataFilesConvert()
        {
            Assert.Equal("5000 m", Engine.Result("5 km to m"));
            Assert.Equal("212 Fahrenheit", Engine.Result("100 Celsius to Fahrenheit"));
            // A gallon is 8 pints and 4 cups are 2 pints, so the sum is 10 pints.
            Assert.Equal("10 pints", Engine.Result("1 gallon + 4 cups in pints"));
            // The unit belongs to the 5, so dividing 1 by 5 m leaves inverse meters.
            Assert.Equal("0.2 m⁻¹", Engine.Result("1 / 5 m"));
            // m² divided by m cancels one meter.
            Assert.Equal("3 meter", Engine.Result("6 m² / 2 m"));
        }

        [Fact]
        public void ConstantsFromTheDataFiles()
        {
            Assert.Equal("299792458 meter per second", Engine.Result("speed of light"));
            Assert.Equal("9.80665 meter per second squared", Engine.Result("Earth.Gravity"));
        }

        [Fact]
        public void NumberBaseConversion()
        {
            Assert.Equal("1010 bin", Engine.Result("10 in bin"));
        }

        [Fact]
        public void VariablesOfThePageAreInScope()
        {
            var page = new MathPage(Engine.Dictionary);
            Engine.Eval("x = 5", page);
            // x = 5 is kept in the page, so 3x reads it as 3 × 5.
            Assert.Equal("15", Engine.Eval("3x", page).Result);
            // The right side is a comparison, and its True result is assigned to y.
            Assert.Equal("True", Engine.Eval("y = x == 5", page).Result);
            // Lexing against the page's scope marks total as a reserved variable.
            Assert.True(MathX.Lex("total + 1", Engine.Dictionary, Scoper.BuildScope(page)).HasReservedVariable());

            // A function whose argument shares a user variable's name leaves that variable as it was.
            var calc = new CalcX();
            calc.Scope.AddVariable_Number("x", "5");
            calc.EvaluateFunctionDefinition("f(x)=x^2");
            Assert.Equal("5", calc.EvaluateExpression("x").Result);
        }

        [Fact]
        public void SummationAndProductLoopLines()
        {
            // 2i over 1 to 100 is 2 × 5050 = 10100, and the product of 1 to 5 is 120.
            Assert.Equal("10100", MathX.EvalSummationAndReturnMathLine("summation(2i,1,100)", Engine.Dictionary).Result);
            Assert.Equal("120", MathX.EvalProductLoopAndReturnMathLine("productloop(i,1,5)", Engine.Dictionary).ToString());
            // max(i,2) for i = 1, 2, 3 adds 2 + 2 + 3 = 7.
            Assert.Equal("7", MathX.EvalSummationAndReturnMathLine("summation(max(i,2),1,3)", Engine.Dictionary).Result);
        }

        [Fact]
        public void LoopLineGivesGraphPoints()
        {
            var points = MathX.EvalLoopForGraphing("loop(x,x^2,0,5,1)", Engine.Dictionary);
            // The end of a loop line is exclusive.
            Assert.Equal(new[] { 0d, 1, 2, 3, 4 }, points.Select(p => p.X));
            // Each Y is the square of its X.
            Assert.Equal(new[] { 0d, 1, 4, 9, 16 }, points.Select(p => p.Y));

            // GraphPad's example page line.
            points = MathX.EvalLoopForGraphing("loop(x,sec(x),0,100,+0.1)", Engine.Dictionary);
            // Steps of 0.1 from 0 make points[5] the point at x = 0.5, where sec is 1/cos(0.5).
            Assert.Equal(1 / Math.Cos(0.5), points[5].Y, 6);
        }

        [Fact]
        public void SingleFunctionExpressionBecomesAGraphPoint()
        {
            // GraphPad's "Plot single-function expressions": sin(2) is drawn as the point (2, sin 2).
            var line = (ExpressionLine)MathX.EvalAndReturnMathLine_ConvertResultToVectorWhenAble("sin(2)", Engine.Dictionary, new MathPage(Engine.Dictionary));
            var point = Assert.IsType<Vector2DLiteralToken>(line.MathOutput.Result).Value;
            // The function's argument becomes X and its value becomes Y.
            Assert.Equal(2, point.X);
            Assert.Equal(Math.Sin(2), point.Y, 9);
        }

        [Fact]
        public void EquationRootByBisection()
        {
            var steps = new FindEquationRootMethod().Bisection(0, 2, "x^2-2");
            // Bisection on [0, 2] halves the interval around the sign change of x² − 2, and the
            // last midpoint m lies within 0.01 of √2.
            Assert.Equal(Math.Sqrt(2), steps.Last().m, 0.01);
        }

        [Fact]
        public void CustomDataFilesAreReadAfterAReload()
        {
            // Each line as the custom data editors append it: a new line, then name,value,quantity (spaces dropped).
            var files = new[] { ("custom_functions.txt", "sq(x)=x^2+1"), ("custom_constants.txt", "charge2,3,ElectricCharge"),
                                ("custom_units.txt", "furlong,201.168,Length") };
            // The current contents are read first, so the finally block can write them back and
            // the data files end as they began.
            var saved = files.Select(f => File.ReadAllText(Path.Combine("DataFileAddons", f.Item1))).ToArray();
            try
            {
                var pad = new CalcPad();
                foreach (var (name, line) in files)
                    File.AppendAllText(Path.Combine("DataFileAddons", name), Environment.NewLine + line);
                // The reload reads the appended lines into pad.InternalDictionary, which each Eval
                // below is given.
                pad.ReloadDictionary();
                // sq adds 1 to the square: 5 + 17 = 22.
                Assert.Equal("22", Engine.Eval("sq(2)+sq(4)", null, pad.InternalDictionary).Result);
                Assert.Equal("3 coulomb", Engine.Eval("charge2", null, pad.InternalDictionary).Result);
                // A furlong is 201.168 m, so two make 402.336 m.
                Assert.Equal("402.336 m", Engine.Eval("2 furlong to m", null, pad.InternalDictionary).Result);
            }
            finally
            {
                for (int i = 0; i < files.Length; i++)
                    File.WriteAllText(Path.Combine("DataFileAddons", files[i].Item1), saved[i]);
            }
        }

        [Fact]
        public void ExampleLinesFindTheirUnitsAndConstants()
        {
            // Lines of MathPadUI's Examples view that name units and constants of the data files.
            foreach (var line in new[] { "meter to foot", "pound in oz", "8 megabytes to bits", "5 meters + foot + 5 inches",
                                         "sin(1 degree)", "speed of light in mph", "Earth.Circumference in inches to words",
                                         "Moon.AverageDistanceFromEarth", "years in seconds", "8 nanometers" })
                Assert.NotEqual(MathLineType.Bad, Engine.Eval(line).Type);
            // A pound is 16 ounces.
            Assert.Equal("16 oz", Engine.Result("pound in oz"));
            Assert.StartsWith("1753.83", Engine.Result("180 pounds to megatons (tnt) in words"));
            Assert.StartsWith("99936305732", Engine.Result("15 megatons (tnt) in twinkies"));
        }

        [Fact]
        public void DictionarySearchFindsEntriesByPrefix()
        {
            // The Math Dictionary Manager's search box.
            Assert.Contains(Engine.Dictionary.Search("speed of"), token => token.Key == "speed of light");
        }

        [Fact]
        public void UnreadableExpressionIsABadLineNotACrash()
        {
            var line = Engine.Eval("#$%^&");
            // Unreadable input yields a Bad line instead of throwing.
            Assert.Equal(MathLineType.Bad, line.Type);
            // Refreshing a page that has not been evaluated yet.
            new MathPage(Engine.Dictionary).RefreshEvaluation();
        }
    }
}
