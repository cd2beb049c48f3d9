/*
 * Holds the comment marker as a mutable static setting; SetToDefaults restores it to "//".
 */
using MathEngine.Eval;
using Newtonsoft.Json;

namespace MathEngine
{
    public static class MoreSettings
    {
        public static string 
            CommentSign = "//";

        public static void SetToDefaults() 
        {
            CommentSign = "//";
        }
    }
}
