/*
 * A WPF window that lists the entries of a NamedTokenDictionary as text and lets the user filter
 * them. The constructor takes the caller's dictionary and fills the text box with its full
 * contents. Typing in the search box replaces that text with the formatted Search results, and
 * clearing the box brings back the full listing. The open and refresh buttons pass the same
 * dictionary object to the file loader or simply redraw it, so all views read one shared instance.
 */
using AppCore;
using MathEngine;
using MathEngine.Tokens;
using MathEngine.TokenDataStructures;
using MathEngine.Tokens.DictionaryTokens;
using MathEngine.Tokens.LiteralTokens;
using MathEngine.Tokens.ScopeTokens;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MathPadUI.GUI
{
    /// <summary>
    /// Interaction logic for MathDictionaryManager.xaml
    /// </summary>
    public partial class MathDictionaryManager : Window
    {
        /// <summary>
        /// The constructor replaces this instance with the caller's dictionary.
        /// </summary>
        public NamedTokenDictionary MathDictionary = new NamedTokenDictionary("abcdefghijklmnopqrstuvwxyz.");

        public MathDictionaryManager(NamedTokenDictionary mathDictionary)
        {
            InitializeComponent();
            SearchBox.Focus();
            MathDictionary = mathDictionary;
            PrintHashTableContents();
            // The entry count is computed only here; the open and refresh handlers leave this
            // label unchanged.
            label.Content = MathDictionary.Count.ToString() + " entries";
        }

        private void PrintHashTableContents()
        {
            HashTableBox.Text = MathDictionary.ToStringContents();
        }
        /// <summary>
        /// Builds one line per token, as the key, an optional "= value" part, and the type in
        /// brackets. The branches are tested in order, so a token that matches an earlier one never
        /// reaches a later one. For example, a user variable x with value 5 prints "x = 5 [type]".
        /// </summary>
        public string ListToString(NamedTokenList list)
        {
            var returnText = new System.Text.StringBuilder();
            foreach (var item in list)
            {
                if (MinorType.Variable == item.TypeMinor)
                {
                    returnText.AppendLine(item.Key + " [" + item.Type + "]");
                }
                else if (SpecificType.FunctionDefinition == item.Type)
                {
                    var funcToken = (FunctionDefinitionToken)item;
                    returnText.AppendLine(item.Key + " = " + funcToken.Expression + " [" + item.Type + "]");
                }
                else if (MinorType.UserVariable == item.TypeMinor)
                {
                    var variableToken = (VariableToken)item;
                    returnText.AppendLine(item.Key + " = " + variableToken.Value + " [" + item.Type + "]");
                }
                else if (MinorType.ConstantString == item.TypeMinor)
                {
                    var constantToken = (ConstantToken)item;
                    // A constant whose payload is neither a number nor a qunit literal adds no
                    // line at all.
                    if (SpecificType.NumberLiteral == constantToken.Payload.Type)
                    {
                        var payload = (NumberLiteralToken)constantToken.Payload;
                        returnText.AppendLine(item.Key + " = " + payload + " [" + item.Type + "]");
                    }
                    else if (SpecificType.QunitLiteral == constantToken.Payload.Type)
                    {
                        var payload = (QunitLiteralToken)constantToken.Payload;
                        returnText.AppendLine(item.Key + " = " + payload + " [" + item.Type + "]");
                    }
                }
                else if (MajorType.Unit == item.TypeMajor)
                {
                    var unitToken = (UnitToken)item;
                    returnText.AppendLine(item.Key + " = " + unitToken.Unit.Scale + " [" + item.Type + "]");
                }
                else
                {
                    // Any token not matched above still gets a line, marked as defaulted.
                    returnText.AppendLine(item.Key + " [" + item.Type + "] - defaulted");
                }
            }

            return returnText.ToString();
        }

        private void OpenButton_Click(object sender, RoutedEventArgs e)
        {
            TextLoader.LoadDataFile_OpenFileDialog(MathDictionary);
            PrintHashTableContents();
        }

        private void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            PrintHashTableContents();
        }

        private void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (SearchBox.Text != string.Empty)
            {
                // A null result means no entries matched.
                var answerTokenList = MathDictionary.Search(SearchBox.Text);
                if (answerTokenList != null)
                {
                    HashTableBox.Text = ListToString(answerTokenList);
                }
                else
                {
                    HashTableBox.Text = "no matches";
                }
            }
            else
            {
                PrintHashTableContents();
            }
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyUp reports only the Q release, so the Ctrl state is read from the keyboard; only
            // the left Ctrl key counts.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) && e.Key == Key.Q)
            {
                Close();
            }
        }
    }
}
