/*
 * Turns the comma-separated text files under DataFiles and DataFileAddons into tokens in a
 * NamedTokenDictionary, and records quantity information in a QuantityInfoList. LoadData reads
 * each file into a string array through FileTool and hands it to a per-kind loader, which walks
 * the lines and calls a single-line parser; LoadDataFile_OpenFileDialog does the same for one
 * user-chosen file. Quantity types load first and are published through QuantityTool.QList,
 * because constant and unit lines resolve their quantities against that list. The constant and
 * unit parsers also add extra tokens for alternative spellings of each name when buildAlts is
 * true.
 */
using System;
using System.IO;
using MathEngine.DataTypes;
using MathEngine.TokenDataStructures;
using MathEngine.UnitModule;
using MathEngine.Tokens;
using MathEngine.Tokens.DictionaryTokens;
using MathEngine.Tools;

namespace MathEngine
{
    // Loads text data file contents into their respective data structures.
    public static class TextLoader
    {
        #region Constants

        /// <summary>
        /// These paths are fixed from the working directory when the type's static fields are
        /// initialized. They can use the const names declared below because consts are compile-time
        /// values. LoadData uses the relative paths instead, which resolve against the working
        /// directory at the moment each file is read.
        /// </summary>
        public static readonly string Constants1AbsolutePath = Path.Combine(Environment.CurrentDirectory, DataFolderName, ConstantsFileName);
        public static readonly string Constants2AbsolutePath = Path.Combine(Environment.CurrentDirectory, DataFolderName, ConstantsDotNotationFileName);
        public static readonly string UnitsAbsolutePath = Path.Combine(Environment.CurrentDirectory, DataFolderName, UnitsFileName);
        public static readonly string CustomFunctionsAbsolutePath = Path.Combine(Environment.CurrentDirectory, DataFolderAddonsName, CustomFunctionsFileName);
        public static readonly string CustomConstantsAbsolutePath = Path.Combine(Environment.CurrentDirectory, DataFolderAddonsName, CustomConstantsFileName);
        public static readonly string CustomUnitsAbsolutePath = Path.Combine(Environment.CurrentDirectory, DataFolderAddonsName, CustomUnitsFileName);

        public const string DataFolderName = "DataFiles";
        public const string DataFolderAddonsName = "DataFileAddons";
        public const string ConstantsFileName = "constants.txt";
        public const string ConstantsDotNotationFileName = "constants.dot.notation.txt";
        public const string UnitsFileName = "units.txt";
        public const string QuantityTypesFileName = "quantity.types.txt";
        public const string CustomFunctionsFileName = "custom_functions.txt";
        public const string CustomConstantsFileName = "custom_constants.txt";
        public const string CustomUnitsFileName = "custom_units.txt";

        public static readonly string Constants1RelativePath = Path.Combine(DataFolderName, ConstantsFileName);
        public static readonly string Constants2RelativePath = Path.Combine(DataFolderName, ConstantsDotNotationFileName);
        public static readonly string UnitsRelativePath = Path.Combine(DataFolderName, UnitsFileName);
        public static readonly string QuantityTypesRelativePath = Path.Combine(DataFolderName, QuantityTypesFileName);
        public static readonly string CustomFunctionsRelativePath = Path.Combine(DataFolderAddonsName, CustomFunctionsFileName);
        public static readonly string CustomConstantsRelativePath = Path.Combine(DataFolderAddonsName, CustomConstantsFileName);
        public static readonly string CustomUnitsRelativePath = Path.Combine(DataFolderAddonsName, CustomUnitsFileName);

        #endregion


        #region Loaders

        //Loads the Data files.
        public static void LoadData(NamedTokenDictionary dictionary, QuantityInfoList qList)
        {
            #region Load Quantity Types

            var quantityTypesData = FileTool.ReadFileIntoStringArray(QuantityTypesRelativePath);
            LoadQuantityTypes(quantityTypesData, dictionary, qList);
            QuantityTool.QList = qList;

            #endregion

            #region Load Physical Constants

            var physicalConstantsData1 = FileTool.ReadFileIntoStringArray(Constants1RelativePath);
            LoadConstants(physicalConstantsData1, dictionary, qList);
            var physicalConstantsData2 = FileTool.ReadFileIntoStringArray(Constants2RelativePath);
            LoadConstants(physicalConstantsData2, dictionary, qList);

            #endregion

            #region Load System International Units (Metric)

            var unitsData = FileTool.ReadFileIntoStringArray(UnitsRelativePath);
            LoadUnits(unitsData, dictionary, qList);

            #endregion

            #region Load Custom Functions, Constants and Units

            // Custom functions are built against the dictionary as filled so far, before the
            // custom constants and units are added.
            var customFunctionsData = FileTool.ReadFileIntoStringArray(CustomFunctionsRelativePath);
            LoadCustomFunctions(customFunctionsData, dictionary);
            var customConstantsData = FileTool.ReadFileIntoStringArray(CustomConstantsRelativePath);
            LoadConstants(customConstantsData, dictionary, qList);
            var customUnitsData = FileTool.ReadFileIntoStringArray(CustomUnitsRelativePath);
            LoadUnits(customUnitsData, dictionary, qList);

            #endregion Load Custom Functions
        }

        /// <summary>
        /// Expects the first line of the chosen file to name its type, Constants or Units. Any
        /// other header, or a null result, loads nothing. The header line is passed along with the
        /// data but adds nothing, because it has too few comma fields to count as a constant or
        /// unit. QuantityTool.QList must already be set, which LoadData does.
        /// </summary>
        public static void LoadDataFile_OpenFileDialog(NamedTokenDictionary dictionary)
        {
            var data = FileTool.OpenFile();
            if (data != null)
            {
                var type = data[0];
                switch (type)
                {
                    case "Constants":
                        LoadConstants(data, dictionary, QuantityTool.QList);
                        break;
                    case "Units":
                        LoadUnits(data, dictionary, QuantityTool.QList);
                        break;
                }
            }
        }

        #endregion


        #region Atomic Loaders
        
        /// <summary>
        /// Skips empty and null lines before handing each one to LoadConstant. Every caller in this
        /// class leaves buildAlts at true.
        /// </summary>
        private static void LoadConstants(string[] data, NamedTokenDictionary dictionary, QuantityInfoList qList, bool buildAlts = true)
        {
            for (var i = 0; i < data.Length; i++)
            {
                if (data[i] == "" || data[i] == null) continue;
                LoadConstant(data[i], dictionary, qList, buildAlts);
            }
        }
        /// <summary>
        /// Accepts only lines with exactly three comma fields: name, value and unit, with the value
        /// kept as text for TokenFactory. A unit of none or unknown makes a constant without a
        /// quantity; any other unit must resolve through qList.GetSIUnit. Lines with another field
        /// count add nothing.
        /// </summary>
        private static void LoadConstant(string data_line, NamedTokenDictionary dictionary, QuantityInfoList qList, bool buildAlts = true)
        {
            var arr = data_line.Split(',');
            if (arr.Length == 3)
            {
                var name = arr[0];
                var value = arr[1];
                var unit = arr[2];

                // All alternative names start from the apostrophe-free form. Example: Bohr's
                // radius also yields Bohrs radius, Bohrs_radius and Bohrsradius; each extra form
                // is added only when it differs from the form it is compared with.
                var nameWithNoTics = name.Replace("'", String.Empty);
                var nameWithNoTicsUnderScores = nameWithNoTics.Replace(' ', '_');
                var nameWithNoWhiteSpace = nameWithNoTics.Replace(" ", String.Empty);

                if (unit == "none" ||
                    unit == "unknown")
                {
                    dictionary.Add(TokenFactory.ConstantToken(name, value));

                    if (buildAlts)
                    {
                        if (nameWithNoTics != name)
                            dictionary.Add(TokenFactory.ConstantToken(nameWithNoTics, value));
                        if (nameWithNoTics != nameWithNoTicsUnderScores)
                            dictionary.Add(TokenFactory.ConstantToken(nameWithNoTicsUnderScores, value));
                        if (nameWithNoTics != nameWithNoWhiteSpace)
                            dictionary.Add(TokenFactory.ConstantToken(nameWithNoWhiteSpace, value));
                    }
                }
                else
                {
                    // Nothing in this class catches this exception, so an unresolved unit name
                    // ends LoadData or LoadDataFile_OpenFileDialog here and the remaining lines
                    // and files are not loaded.
                    var physicalQantity = qList.GetSIUnit(unit);
                    if (physicalQantity == null)
                    {
                        throw new Exception(String.Format("Physical Quantity: {0} not found!", unit));
                    }

                    dictionary.Add(TokenFactory.ConstantToken(name, value, physicalQantity));

                    if (buildAlts)
                    {
                        if (nameWithNoTics != name)
                            dictionary.Add(TokenFactory.ConstantToken(nameWithNoTics, value, physicalQantity));
                        if (nameWithNoTics != nameWithNoTicsUnderScores)
                            dictionary.Add(TokenFactory.ConstantToken(nameWithNoTicsUnderScores, value, physicalQantity));
                        if (nameWithNoTics != nameWithNoWhiteSpace)
                            dictionary.Add(TokenFactory.ConstantToken(nameWithNoWhiteSpace, value, physicalQantity));
                    }
                }
            }
            else
            {
                var chk = data_line.Substring(0, 2);
                if (chk == "//")
                {
                    //Skip data line. It's a comment line.
                }
            }
        }


        /// <summary>
        /// Unlike LoadConstants, it passes every line through, empty ones included. An empty line
        /// splits into a single field and is ignored by LoadUnit's field-count check.
        /// </summary>
        private static void LoadUnits(string[] data, NamedTokenDictionary dictionary, QuantityInfoList qList, bool buildAlts = true)
        {
            foreach (var line in data)
            {
                LoadUnit(line, dictionary, qList, buildAlts);
            }
        }
        /// <summary>
        /// Reads name, value and quantity name, plus an optional fourth field. The unit is
        /// repeatable only when there are exactly four fields and the fourth is the lower-case text
        /// true. Lines with fewer than three fields add nothing, and the value is parsed with the
        /// current culture's number format.
        /// </summary>
        private static void LoadUnit(string data_line, NamedTokenDictionary dictionary, QuantityInfoList qList, bool buildAlts = true)
        {
            var arr = data_line.Split(',');
            var repeatable = false;

            if (arr.Length >= 3)
            {
                repeatable = false;
                var name = arr[0];
                var value = Double.Parse(arr[1]);
                var physQuant = qList.GetPhysicalQuantity(arr[2]);
                if (arr.Length == 4 && arr[3] == "true")
                    repeatable = true;

                var unit = new Unit(name, physQuant, value, null, null, repeatable);
                // Reference units join NUMERAL, and also HUMAN unless their quantity is Money,
                // Money_Flow, Information or Information_Flow. Other units gain no system in this
                // step, except a Mass unit whose scale equals the literal below exactly.
                if (unit.Is_Reference_Unit())
                {
                    unit.UnitSystem.Add(UnitSystem.NUMERAL);
                    
                    if (unit.PhysicalQuantity.Name != "Money" &&
                        unit.PhysicalQuantity.Name != "Money_Flow" &&
                        unit.PhysicalQuantity.Name != "Information" &&
                        unit.PhysicalQuantity.Name != "Information_Flow")
                        {
                            unit.UnitSystem.Add(UnitSystem.HUMAN);
                        }
                }
                else if (unit.PhysicalQuantity.Name == "Mass" && value == 8.98755178736818e13)
                {
                    unit.UnitSystem.Add(UnitSystem.NUMERAL);
                    unit.UnitSystem.Add(UnitSystem.HUMAN);
                }

                var token = new UnitToken(unit);
                dictionary.Add(token);

                // Alternative spellings reuse the same value, quantity, systems and repeat flag.
                // Example: light year gives lightyear, light years and lightyears. A name of two
                // or fewer characters, or one already ending in s, gets no plural.
                if (buildAlts)
                {
                    var nameNoWhiteSpace = name.Replace(" ", String.Empty);
                    var plural = name + "s";

                    var hasWhiteSpace = name != nameNoWhiteSpace;
                    var hasPlural = name.Substring(name.Length - 1) != "s" && name.Length > 2;

                    if (hasWhiteSpace)
                        dictionary.Add(TokenFactory.UnitToken(nameNoWhiteSpace, value, physQuant, unitSystem: unit.UnitSystem, repeatable: repeatable));
                    if (hasPlural)
                        dictionary.Add(TokenFactory.UnitToken(plural, value, physQuant, unitSystem: unit.UnitSystem, repeatable: repeatable));
                    // The combined no-space plural form is added only when both the space removal
                    // and the plural apply.
                    if (hasWhiteSpace & hasPlural)
                        dictionary.Add(TokenFactory.UnitToken(nameNoWhiteSpace + "s", value, physQuant, unitSystem: unit.UnitSystem, repeatable: repeatable));
                }
            }
        }


        private static void LoadCustomFunctions(string[] data, NamedTokenDictionary dictionary)
        {
            foreach (var line in data)
            {
                LoadCustomFunction(line, dictionary);
            }
        }
        /// <summary>
        /// Any exception while building or adding the function is swallowed, so a line that fails
        /// is skipped without notice and loading continues with the next one.
        /// </summary>
        private static void LoadCustomFunction(string functdef, NamedTokenDictionary dictionary)
        {
            try
            {
                var ufn = MathX.BuildUserDefinedFunction(functdef, dictionary, (ScopeList)null);
                var tk = new CustomFunctionToken(ufn);
                dictionary.Add(tk);
            }
            catch
            {}
        }


        /// <summary>
        /// Load Derived Dimensions.
        /// </summary>
        private static void LoadQuantityTypes(string[] data, NamedTokenDictionary dictionary, QuantityInfoList list)
        {
            foreach (var data_line in data)
            {
                if (data_line == "") continue;
                LoadQuantityType(data_line, dictionary, list);
            }
        }
        /// <summary>
        /// Creates an instance of a derived dimension.
        /// </summary>
        private static void LoadQuantityType(string data_line, NamedTokenDictionary dictionary, QuantityInfoList list)
        {
            
            // Each line needs at least 13 comma fields: a name, eleven fingerprint fields passed
            // in order to UnitFingerprint, and a pipe-separated unit field with at least three
            // parts. A shorter line throws an index exception out of LoadData.
            var arr = data_line.Split(',');

            var name = arr[0];
            var fngprnt = new UnitFingerprint(
                arr[1],
                arr[2],
                arr[3],
                arr[4],
                arr[5],
                arr[6],
                arr[7],
                arr[8],
                arr[9],
                arr[10],
                arr[11]);

            // Example: a unit field SI|x|y makes a unit named x with scale 1.0 and passes y as the
            // constructor's fourth argument. Because the first part is SI, that same unit object
            // becomes the SI unit and receives both NUMERAL and HUMAN. Any other first part leaves
            // sIUnit null, and the unit gets NUMERAL only.
            var units = arr[12].Split('|');
            
            var derivedDimension = new PhysicalQuantity(name, fngprnt);
            var scalarM = 1.0d;

            var unit = new Unit(units[1], derivedDimension, scalarM, units[2]);
            Unit sIUnit = null;
            if (units[0] == "SI") sIUnit = unit;

            if(unit != null)
                unit.UnitSystem.Add(UnitSystem.NUMERAL);

            if (sIUnit != null) 
                sIUnit.UnitSystem.Add(UnitSystem.NUMERAL);

            if (sIUnit != null)
                sIUnit.UnitSystem.Add(UnitSystem.HUMAN);

            dictionary.Add(new PhysicalQuantityToken(derivedDimension.Name, derivedDimension, false, false, false));
            
            
            var info = new QuantityInfo(derivedDimension, unit, sIUnit);
            list.Add(info);
        }

        #endregion
    }
}
