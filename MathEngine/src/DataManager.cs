using MathEngine.TokenDataStructures;
using MathEngine;
using MathEngine.Tokens;
using MathEngine.UnitModule;

namespace MathEngine
{
    public static class DataManager
    {
        /// <summary>
		/// Adds all functions, units, etc. into the dictionary.
		/// Currency units are only loaded when enabled in DataSettings.
		/// </summary>
		public static void AddDataToDictionary(NamedTokenDictionary dictionary, QuantityInfoList list)
        {
            HardLoader.LoadData(dictionary);
            TextLoader.LoadData(dictionary, list);
            
            // Currency units are loaded last, so they are added after the hard-coded and text
            // data.
            if(DataSettings.EnableCurrencyUnits) 
                JsonLoader.LoadData(dictionary);        
        }
    }
}
