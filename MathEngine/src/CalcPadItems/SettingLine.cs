/*
 * Marks a settings line, storing its text with the fixed result "setting".
 */
using MathEngine.CalcPadItems;

namespace MathEngine.CalcPadItems
{
    public class SettingLine : MathPageLine
    {
        public SettingLine(string sourceText) :
            base(sourceText, "setting", MathLineType.Setting)
        {
        }
    }
}
