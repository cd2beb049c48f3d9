/*
 * Declares a binary Function whose index variable is named by IndexName, "i".
 */
using System;

namespace MathEngine.Functions
{
    [Serializable]
    public class ProductLoop : Function
    {
        public const string IndexName = "i";
        public ProductLoop() : base(ParamAmount.Binary) { }
    }
}
