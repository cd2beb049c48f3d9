/*
 * Plotting preferences kept as mutable static fields, so any code can read or change them at run
 * time; they cover drawing style and colours, the sampled input range and step, sizes, font, and
 * whether axes, axis numbers and the grid are shown.
 */
using System.Windows.Media;

namespace MathEngine
{
    public class GraphSettings
    {
        public static bool AutoCalc = false;
        public static PlotStyle PlotStyle = PlotStyle.Lines;
        public static PlotColor PlotColor = PlotColor.Sequence;
        public static Color DefaultColor = Colors.LightGray;
        public static double StartIndex = 0.0;
        public static double EndIndex = 60;
        public static double InputIncrement = 0.1;
        public static int PointSize = 4;
        /// <summary>
        /// Computed once when the type's static fields are initialized, from PointSize's starting
        /// value, so it starts at 8 and does not follow later changes to PointSize.
        /// </summary>
        public static int BigPointSize = 2 * PointSize;
        public static int LineSize = 4;
        public static Color DefaultPointColor = Colors.Black;
        public static FontFamily DefaultFontFamily = new FontFamily("Courier New");
        public static bool Y_Axis_Show = true;
        public static bool X_Axis_Show = true;
        public static bool Y_Axis_Numbers_Show = true;
        public static bool X_Axis_Numbers_Show = true;
        public static bool Grid_Show = true;
        public static double GridNumberStep = 1;
        public static bool PlotFunctionDefinitions = false;
        public static bool PlotYSyntax = false;
        public static bool ReturnVectorForExpressionsContainingAtLeastOneFunctionAndASingleInput = true;
    }
}
