/*
 * Reorders a token line into postfix order using a shunting-yard pass. Do first rewrites every
 * comma as a pair of parentheses, then hands the list to Infix_To_Postfix. That method copies
 * operands straight to the output and holds function/operator tokens and open parentheses on a
 * stack until precedence, associativity or a closing parenthesis releases them. GetAssociativity
 * decides how ties in precedence are broken. The comma rewrite changes the caller's list in place,
 * while the postfix result is a separate list.
 */
using MathEngine.CalcPadItems;
using MathEngine.Functions;
using MathEngine.Functions.Logical;
using MathEngine.Tokens;
using MathEngine.Tokens.DictionaryTokens;
using MathEngine.Tokens.ScopeTokens;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MathEngine.Eval
{
    /// <summary> Converts infix notation to postfix </summary>
    public static class InfixToPostfix
    {
        /// <summary> Converts a line from infix notation to postfix notation. </summary>
        /// <param name="tokens"></param>
        /// <returns></returns>
        public static TokenDataStructures.TokenList Do(TokenDataStructures.TokenList tokens)
        {
            // Each comma becomes a closing parenthesis followed by an opening one, so the
            // converter closes off one argument group and opens the next.
            for (int i = 0; i < tokens.Count; i++)
            {
                if (tokens[i].Type == SpecificType.Comma)
                {
                    tokens.RemoveAt(i);
                    Token openParen = new Token("(", SpecificType.OpenParenthesis, MinorType.Bracket, MajorType.Structure);
                    Token closedParen = new Token(")", SpecificType.ClosedParenthesis, MinorType.Bracket, MajorType.Structure);
                    // Both inserts go to the same index, so the later ')' lands before the '(' and
                    // the pair reads ") (". The loop then moves on to the '(', which needs no
                    // further handling.
                    tokens.Insert(i, openParen);
                    tokens.Insert(i, closedParen);
                }
            }
            return Infix_To_Postfix(tokens);
        }

        /// <summary>
        /// Converts a line of infix tokens into posfix tokens (RPN - reverse polish notation) for evaulation.
        /// </summary>
        /// <param name="infix"></param>
        /// <returns></returns>
        static TokenDataStructures.TokenList Infix_To_Postfix(TokenDataStructures.TokenList infix)
        {
            // Holds only function tokens and open parentheses; operands never wait here.
            Stack<Token> operator_stack = new Stack<Token>();
            var postfix = infix.CloneSettingsOnly();

            Token token;
            Token tempToken;
            Token temp;
            Function currentFunction = null;
            Function tempFunction = null;
            for (int i = 0; i < infix.Count; i++)
            {
                token = infix[i];

                // Operands keep their input order in the output; only operators are reordered
                // around them.
                if (token.TypeMajor == MajorType.Data ||
                    token.TypeMajor == MajorType.Identifier ||
                    token.TypeMajor == MajorType.Unit ||
                    token.TypeMajor == MajorType.NumberBase ||
                    token.TypeMajor == MajorType.QuantityType)
                {
                    postfix.Add(token);
                    continue;
                }
                // Operators and functions carry their Function object on three different token
                // subclasses, and the specific type picks which cast reaches it.
                if (token.TypeMajor == MajorType.Function)
                {
                    tempToken = token;
                    if (tempToken.Type == SpecificType.UserDefinedFunction)
                    {
                        currentFunction = (tempToken as FunctionDefinitionToken).Function;
                    }
                    else if (tempToken.Type == SpecificType.CustomFunction)
                    {
                        currentFunction = (tempToken as CustomFunctionToken).Function;
                    }
                    else
                    {
                        currentFunction = (tempToken as FunctionToken).Function;
                    }

                    if (operator_stack.Count == 0)
                    {
                        temp = null;
                    }
                    else
                    {
                        temp = operator_stack.Peek();
                    }

                    // tempFunction is only read while the stack top is a function token, so a '('
                    // on top stops the popping below it.
                    if (temp != null && temp.TypeMajor == MajorType.Function)
                    {
                        if (temp.Type == SpecificType.UserDefinedFunction)
                        {
                            tempFunction = (temp as FunctionDefinitionToken).Function;
                        }
                        else if (temp.Type == SpecificType.CustomFunction)
                        {
                            tempFunction = (temp as CustomFunctionToken).Function;
                        }
                        else
                        {
                            tempFunction = (temp as FunctionToken).Function;
                        }
                    }
                    // Check if a higher presedence exists and
                    // if there is left associativity or a high precedence with right associativity
                    while (temp != null && temp.TypeMajor == MajorType.Function && ((GetAssociativity(tempToken) == Associativity.Left && currentFunction.Precedence >= tempFunction.Precedence) ||
                            (GetAssociativity(tempToken) == Associativity.Right && currentFunction.Precedence > tempFunction.Precedence)))
                    {
                        // The stacked token is emitted while its precedence value is not above the
                        // incoming one (strictly below, for right-associative tokens), so a lower
                        // value binds tighter. With equal values a - b - c emits the first '-'
                        // before pushing the second, giving (a-b)-c. Two exponentiations with
                        // equal values both stay stacked, so 2^3^2 groups as 2^(3^2).
                        postfix.Add(temp);
                        operator_stack.Pop(); // Pop stack if that's the case.

                        // The new top must be re-read after every pop, or the loop would compare
                        // against a token already moved to the output.
                        if (operator_stack.Count == 0)
                        {
                            temp = null;
                        }
                        else
                        {
                            temp = operator_stack.Peek();
                        }

                        if (temp != null && temp.TypeMajor == MajorType.Function)
                        {
                            if (temp.Type == SpecificType.UserDefinedFunction)
                            {
                                tempFunction = (temp as FunctionDefinitionToken).Function;
                            }
                            else if (temp.Type == SpecificType.CustomFunction)
                            {
                                tempFunction = (temp as CustomFunctionToken).Function;
                            }
                            else
                            {
                                tempFunction = (temp as FunctionToken).Function;
                            }
                        }
                    }
                    // The incoming operator waits until a later operator, a ')' or the end of the
                    // line releases it.
                    operator_stack.Push(tempToken);
                    continue;
                }
                if (token.Type == SpecificType.OpenParenthesis)
                {
                    operator_stack.Push(token);
                    continue;
                }
                if (token.Type == SpecificType.ClosedParenthesis)
                {

                    // Everything above the matching '(' is emitted. A ')' with no '(' empties the
                    // stack, and Peek then throws InvalidOperationException.
                    while (operator_stack.Peek().Type != SpecificType.OpenParenthesis)
                    {
                        postfix.Add(operator_stack.Pop());
                    }

                    // The '(' is discarded, so parentheses never appear in the output except as
                    // described below. Tokens that match none of the branches are skipped
                    // entirely.
                    operator_stack.Pop();
                    continue;
                }
            }

            // Drop the rest of the operators off.
            while (operator_stack.Count() > 0)
            {
                // Remaining tokens are emitted top first; an unmatched '(' still on the stack is
                // appended here as well.
                postfix.Add(operator_stack.Pop());
            }

            return postfix;
        }
        
        /// <summary> Gets the associativity for a given operator. </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        static Associativity GetAssociativity(Token token)
        {
            // Only exponentiation and UnaryOperatorLeft tokens are right-associative; every other
            // token, including non-operators, reports Left.
            if (token.Type == SpecificType.Exponentiation ||
                token.TypeMinor == MinorType.UnaryOperatorLeft)
            {
                return Associativity.Right;
            }

            return Associativity.Left;
        }
    }

}
