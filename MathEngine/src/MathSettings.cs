/*
 * Holds process-wide calculation settings as static state shared by every caller. The two priority
 * setters write a precedence into shared tokens from TokenFactory, so a change affects every later
 * expression. SetToDefaults resets all five settings and goes through those setters, so the token
 * precedences are reset too.
 */
using MathEngine.Eval;
using MathEngine.Tokens;
using System;

namespace MathEngine
{
    /// <summary>
    /// Static class containing all math mode settings.
    /// </summary>
    [Serializable]
    public static class MathSettings
    {
        #region Static Properties

        private static bool _PrioritizeImplicitMultiplication = false;
        public static bool PrioritizeImplicitMultiplication
        {
            get => _PrioritizeImplicitMultiplication; set
            {                
                _PrioritizeImplicitMultiplication = value;

                if (_PrioritizeImplicitMultiplication)
                {
                    // True writes precedence 5 and false writes 6, so the backing field and the
                    // shared token stay in step.
                    TokenFactory.ImplicitMultiplicationToken.Function.Precedence = 5;
                }
                else
                {
                    TokenFactory.ImplicitMultiplicationToken.Function.Precedence = 6;
                }
            }
        }

        public static bool PrioritizeDivision { get; set; }

        /// <summary>
        /// Similar to Prioritize implicit multiplication.
        /// </summary>
        private static bool _PrioritizeNegation = false;
        public static bool PrioritizeNegation
        {
            get => _PrioritizeNegation; set
            {                
                _PrioritizeNegation = value;

                if (_PrioritizeNegation)
                {
                    // True writes precedence 2 and false writes 4 on the shared negation token.
                    TokenFactory.NegationOperatorToken.Function.Precedence = 2;
                }
                else
                {
                    TokenFactory.NegationOperatorToken.Function.Precedence = 4;
                }
                
            }
        }     

        /// <summary>
        /// Until SetToDefaults runs, Mode and ScopeDirection hold their enums' zero values. The
        /// backing fields start false without running the setters, so the token precedences keep
        /// whatever TokenFactory gave them.
        /// </summary>
        public static AngleUnit Mode;

        public static ScopeDirection ScopeDirection;
        #endregion           

        public static void SetToDefaults()
        {
            Mode = AngleUnit.Radian;            
            ScopeDirection = ScopeDirection.Upward;
            PrioritizeImplicitMultiplication = false;
            PrioritizeDivision = false;
            PrioritizeNegation = false;
        }
    }
}
