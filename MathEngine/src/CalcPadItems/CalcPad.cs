using System;
using System.Collections.Generic;
using System.Linq;
using MathEngine.CalcPadItems;
using MathEngine.Tools;
using MathEngine.Tokens.ScopeTokens;
using MathEngine.TokenDataStructures;
using MathEngine.UnitModule;

namespace MathEngine.CalcPadItems
{
    /// <summary>
    /// CalcPad - represents the entire calcpad file which allows multiple section and can be saved as a file.
    /// </summary>
    public class CalcPad
    {
        #region Properties

        /// <summary>
        /// Contains list of pages and their text and results.
        /// </summary>
        public List<MathPage> Page = new List<MathPage>();

        /// <summary>
        /// Internal variable dictionary that is collected from the pages in order to find variables internalized.
        /// </summary>
        public NamedTokenDictionary InternalDictionary = new NamedTokenDictionary("abcdefghijklmnopqrstuvwxyz.");

        /// <summary>
        /// The unit, quantity, and conversion info.
        /// </summary>
        public QuantityInfoList QuantityAndUnitInfoList = new QuantityInfoList();

        /// <summary>
        /// The current visual settings for the CalcPad outputs.
        /// </summary>
        public ViewSettings ViewSettings = new ViewSettings();

        #endregion Properties

        /// <summary>
        /// Default constructor of the CalcPad type.
        /// </summary>
        public CalcPad()
        {
            // Sets up a single page and loads the shared dictionary.
            Initialize();
        }
        /// <summary>
        /// Contructor of the CalcPad type, useful for populating how many pages on construction.
        /// </summary>
        /// <param name="pages">The amount of pages to create initially.</param>
        public CalcPad(int pages)
        {
            // Passing zero pages leaves Page empty, so later indexing into Page will fail until a
            // page is added.
            Initialize(pages);
        }

        /// <summary>
        /// Initialize the CalcPad into an initial state.
        /// </summary>
        /// <param name="pages"></param>
        private void Initialize(int pages = 1)
        {
            // Pages are created before the dictionary is filled, but they only hold a reference to
            // InternalDictionary, so they still see everything loaded afterwards.
            AddPages(pages);
            // Loads built-in names and unit data into the shared dictionary. This step also runs
            // from LoadDictionary, so calling that after construction adds the data a second time.
            DataManager.AddDataToDictionary(InternalDictionary, QuantityAndUnitInfoList);
            // This sets a field on a static token, so every CalcPad instance in the process shares
            // the precedence and each constructor or Reset assigns it again.
            TokenFactory.HighImplicitMultiplicationToken.Function.Precedence = 5; // arbitrary number. Can go higher than 4 as coded.
        }

        /// <summary>
        /// Add another page.
        /// </summary>
        public void AddPage()
        {
            // Every page gets the same InternalDictionary instance, so a variable defined on one
            // page is visible on every other page.
            Page.Add(new MathPage(InternalDictionary));
        }
        /// <summary>
        /// Adds an amount of pages.
        /// </summary>
        /// <param name="amount">Amount of pages to add.</param>
        public void AddPages(int amount)
        {
            for (int i = 0; i < amount; i++)
            {
                AddPage();
            }
        }
        /// <summary>
        /// If the pages count are lower than the <paramref name="amount"/>, then it will add the difference, otherwise will do nothing.
        /// </summary>
        /// <param name="amount"></param>
        public void ExtendPages(int amount)
        {
            // Never removes pages; an amount at or below the current count does nothing.
            if (Page.Count >= amount) { return; }
            // Example: with 2 pages and amount 5, three pages are added.
            AddPages(amount - Page.Count);
        } 

        /// <summary>
        /// Load the page texts into the pages. Will add more pages if <paramref name="pageTexts"/> contains more texts than there are pages.
        /// </summary>
        /// <param name="pageTexts"></param>
        public void LoadPageSourceTexts(List<string> pageTexts)
        {
            for (int i = 0; i < pageTexts.Count; i++)
            {
                // Indexes are visited in order, so each missing page is appended exactly when it
                // is first needed. Pages beyond the input keep their old text.
                if (Page.Count <= i) { AddPage(); }
                // Only sets the text and does not evaluate, so the page's lines still reflect the
                // previous text.
                Page[i].Text = pageTexts[i];
            }
        }
        /// <summary>
        /// Load the page texts into the pages. Will add more pages if <paramref name="pageTexts"/> contains more texts than there are pages.
        /// </summary>
        /// <param name="pageTexts"></param>
        public void LoadPageSourceTexts(string[] pageTexts)
        {
            for (int i = 0; i < pageTexts.Length; i++)
            {
                if (Page.Count <= i) { AddPage(); }
                Page[i].Text = pageTexts[i];
            }
        }

        /// <summary>
        /// Prepare the <see cref="InternalDictionary"/> by loading the basic stuff.
        /// </summary>
        public void LoadDictionary()
        {
            DataManager.AddDataToDictionary(InternalDictionary, QuantityAndUnitInfoList);
        }

        /// <summary>
        /// Clears the dictionary and sets it up again in a single call.
        /// </summary>
        public void ReloadDictionary()
        {
            // The dictionary is cleared in place rather than replaced, because every page holds a
            // reference to this same instance.
            InternalDictionary.Clear();
            LoadDictionary();
        }

        /// <summary>
        /// Clear the texts of the pages.
        /// </summary>
        public void ClearPages()
        {
            foreach (var page in Page)
            {
                // Only the text is cleared; lines that were already evaluated stay in each page's
                // list.
                page.Text = string.Empty;
            }
        }

        /// <summary>
        /// Reset the CalcPad back to its default state.
        /// </summary>
        public void Reset()
        {
            // Clears both collections before Initialize, so the reset ends with one page and a
            // freshly loaded dictionary.
            Page.Clear();
            InternalDictionary.Clear();
            Initialize();
        }

        /// <summary>
        /// Creates the output as a string representation of the selected page.
        /// </summary>
        /// <param name="pageNumber">Starting at 0.</param>
        /// <returns></returns>
        public string ToStringPageOutput(int pageNumber)
        {
            // An out-of-range pageNumber throws from the list indexer.
            return Page[pageNumber].ToStringOutput(ViewSettings);
        }
    }

}
