/*
 * Downloads fiat and cryptocurrency rate files from web services into the DataFiles folder, and
 * separately reads those files back as money unit tokens in a NamedTokenDictionary. Downloading
 * only writes files and stamps DataSettings download times, while LoadData reads whatever files
 * are already on disk, so the two paths can run at different times. They share static state:
 * ForexError records a failure and Errors gathers load messages, and each public loader ends by
 * showing one message box when the flag is set and then clearing it. Fiat rates are inverted into
 * unit values, while coin prices are used as given.
 */
using System;
using System.IO;
using System.Net;
using System.Globalization;
using System.Windows;
using MathEngine.TokenDataStructures;
using MathEngine.Tokens.DictionaryTokens;
using MathEngine.UnitModule;
using MathEngine.Tools;
using Newtonsoft.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace MathEngine
{
    public static class JsonLoader
    {
        public const string URL = "https://ratesapi.io/api/latest?base=USD";
        public const string URL2 = "https://www.mycurrency.net/US.json";

        public const string BTC_URL = "https://api.cryptonator.com/api/full/btc-usd";
        public const string XMR_URL = "https://api.cryptonator.com/api/full/xmr-usd";
        public const string LTC_URL = "https://api.cryptonator.com/api/full/ltc-usd";
        public const string LSK_URL = "https://api.cryptonator.com/api/full/lsk-usd";
        public const string ETH_URL = "https://api.cryptonator.com/api/full/eth-usd";
        public const string XRP_URL = "https://api.cryptonator.com/api/full/xrp-usd";
        public const string DASH_URL = "https://api.cryptonator.com/api/full/dash-usd";

        public const string FilePath = @"DataFiles/rates";

        public const string BTC_FilePath = @"DataFiles/rates_btc";
        public const string XMR_FilePath = @"DataFiles/rates_xmr";
        public const string LTC_FilePath = @"DataFiles/rates_ltc";
        public const string LSK_FilePath = @"DataFiles/rates_lsk";
        public const string ETH_FilePath = @"DataFiles/rates_eth";
        public const string XRP_FilePath = @"DataFiles/rates_xrp";
        public const string DASH_FilePath = @"DataFiles/rates_dash";

        public const string BTC = @"Bitcoin";
        public const string XMR = @"Monero";
        public const string LTC = @"Litecoin";
        public const string LSK = @"Lisk";
        public const string ETH = @"Ethereum";
        public const string XRP = @"Ripple";
        public const string DASH = @"Dash";

        /// <summary>
        /// The two public download methods clear it after their connection check and set it when a
        /// download fails. Each public loader sets it when parsing fails, shows Errors if it is
        /// set, and then clears it.
        /// </summary>
        public static bool ForexError = false;
        /// <summary>
        /// Replaced with a new builder at the start of each public loader, so it holds only
        /// messages from the current load. The private per-coin loader appends to whichever builder
        /// its caller created.
        /// </summary>
        public static StringBuilder Errors;

        public static void LoadData(NamedTokenDictionary dictionary)
        {
            LoadAllExchangeRateFiles(dictionary);
        }


        //Loads the Data files.
        public static void LoadAllExchangeRateFiles(NamedTokenDictionary dictionary)
        {
            LoadExchangeRates_MyCurrency(dictionary);
            LoadCryptoExchangeRates_Cryptonator(dictionary);
        }
        
        /// <summary>
        /// Downloads the latest regular and crypto exchange rates.
        /// </summary>
        public static void DownloadAllExchangeRates()
        {
            DownloadRegularExchangeRates();
            DownloadCryptoExchangeRates();
        }

        /// <summary>
        /// Returns false without touching ForexError when the connection check fails. The download
        /// time is stamped only on success, so a failed attempt leaves the previous timestamp in
        /// place.
        /// </summary>
        public static bool DownloadRegularExchangeRates()
        {
            if (!NetTool.CheckForInternetConnection())
            {
                //No Internet Connection
                return false;
            }
            ForexError = false;
            var url = URL2;
            var filePath = FilePath;
            // Passing false suppresses only the file-missing message; an exception during the
            // download still shows a message box.
            var ret = DownloadExchangeRatesFile(url, filePath, false);
            if (ret)
            {
                DataSettings.LastForexFileDownloadTime = DateTime.Now;
            }
            return ret;
        }

        /// <summary>
        /// Downloads the latest crypto exchange rates.
        /// </summary>
        /// <returns></returns>
        public static bool DownloadCryptoExchangeRates()
        {
            if (!NetTool.CheckForInternetConnection())
            {
                //No Internet Connection
                return false;
            }
            ForexError = false;

            // The two arrays are parallel: entry i of urlArr is saved to entry i of filePathArr,
            // for seven coins.
            var urlArr = new string[7];
            var filePathArr = new string[7];
            urlArr[0] = (BTC_URL); filePathArr[0] = (BTC_FilePath);
            urlArr[1] = (XMR_URL); filePathArr[1] = (XMR_FilePath);
            urlArr[2] = (LTC_URL); filePathArr[2] = (LTC_FilePath);
            urlArr[3] = (LSK_URL); filePathArr[3] = (LSK_FilePath);
            urlArr[4] = (ETH_URL); filePathArr[4] = (ETH_FilePath);
            urlArr[5] = (XRP_URL); filePathArr[5] = (XRP_FilePath);
            urlArr[6] = (DASH_URL); filePathArr[6] = (DASH_FilePath);

            var ret = DownloadExchangeRatesFiles(urlArr, filePathArr, false);
            if (ret)
            {
                DataSettings.LastCryptoFileDownloadTime = DateTime.Now;
            }
            return ret;
        }

        /// <summary>
        /// Downloads one file, overwriting any existing copy at filePath, then checks that the file
        /// exists before reporting success. On an exception the message box appears whatever
        /// ifErrorShowMessage says, ForexError is set and false is returned.
        /// </summary>
        private static bool DownloadExchangeRatesFile(string url, string filePath, bool ifErrorShowMessage = true)
        {
            if (!NetTool.CheckForInternetConnection())
            {
                //No Internet Connection
                return false;
            }
            
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, filePath);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(String.Format("Attempted to download {0} to {1}\n\r\n\rError: {2}", url, filePath, e.Message));
                ForexError = true;
                return false;
            }

            if (File.Exists(filePath))
            {
                return true;
            }

            if (ifErrorShowMessage)
                MessageBox.Show(String.Format("Attempted to download file from {0} to {1}. But file not found.", url, FilePath), 
                    "Forex Update", 
                    MessageBoxButton.OK, 
                    MessageBoxImage.Hand);
            ForexError = true;
            return false;
        }

        /// <summary>
        /// Downloads each pair in order through one WebClient and skips null URLs. The first
        /// failing download ends the loop, so earlier files are already written and later ones are
        /// not attempted. index is declared outside the try so the catch can name the URL and path
        /// that failed.
        /// </summary>
        private static bool DownloadExchangeRatesFiles(string[] url, string[] filePath, bool ifErrorShowMessage = true)
        {
            if (!NetTool.CheckForInternetConnection())
            {
                //No Internet Connection
                return false;
            }
            
            var index = 0;
            try
            {
                using (WebClient client = new WebClient())
                {
                    for (; index < url.Length; index++)
                    {
                        if (url[index] != null)
                            client.DownloadFile(url[index], filePath[index]);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(String.Format("Attempted to download {0} to {1}\n\r\n\rError: {2}", url[index], filePath[index],  e.Message));
                ForexError = true;
                return false;
            }
        }


        /// <summary>
        /// Parses the file by text splitting rather than a JSON parser: quotes are removed, the
        /// text is split on braces, and piece 2 is taken as the rate list. Example:
        /// {"base":"USD","rates":{"EUR":0.9}} splits into "", base:USD,rates:, then EUR:0.9 as
        /// piece 2. This adds a USD unit of 1, then an EUR unit of 1/0.9 ≈ 1.11.
        /// </summary>
        public static void LoadExchangeRates_RatesApi(NamedTokenDictionary dictionary)
        {
            Errors = new StringBuilder();
            try
            {
                var output = Regex.Split(Regex.Split(FileTool.ReadFile2(FilePath).Replace("\"", ""), @"{|}")[2], ",");
                var unit = TokenFactory.UnitToken("USD", 1, QuantityTool.MoneyQuantity);
                dictionary.Add(unit);
                foreach (var data in output)
                {
                    var arr = data.Split(':');
                    unit = TokenFactory.UnitToken(arr[0], 1.0 / Double.Parse(arr[1]), QuantityTool.MoneyQuantity);
                    dictionary.Add(unit);
                }
            }
            catch (Exception e)
            {
                ForexError = true;
                Errors.AppendLine(String.Format("LoadExchangeRates_2 Error: {0}", e.Message));
            }

            if (ForexError) MessageBox.Show(Errors.ToString(), "RatesApi.io Loading Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            ForexError = false;
        }

        /// <summary>
        /// Deserializes the file into MyCurrencyRoot and adds one money unit per rate with value
        /// 1/rate, so a rate of 4 gives 0.25 and a rate of 0 gives positive infinity rather than an
        /// exception. Any failure, including a missing file or a null rates list, stops the loop;
        /// units added before it stay, and the message goes through Errors.
        /// </summary>
        public static void LoadExchangeRates_MyCurrency(NamedTokenDictionary dictionary)
        {
            Errors = new StringBuilder();
            try
            {
                string json = File.ReadAllText(FilePath, System.Text.Encoding.UTF8);
                var d = JsonConvert.DeserializeObject<MyCurrencyRoot>(json);

                foreach (var r in d.rates)
                {
                    var unit = TokenFactory.UnitToken(r.currency_code, 1.0 / r.rate, QuantityTool.MoneyQuantity);
                    dictionary.Add(unit);
                }

            }
            catch (Exception e)
            {
                ForexError = true;
                Errors.AppendLine(String.Format("Error: {0}", e.Message));
            }
            
            if (ForexError) MessageBox.Show(Errors.ToString(), "MyCurrency.Net Loading Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            ForexError = false;
        }

        /// <summary>
        /// Loads the seven coin files one by one. Each call catches its own failure, so one bad
        /// file does not stop the others, and all messages appear together in one box at the end.
        /// </summary>
        public static void LoadCryptoExchangeRates_Cryptonator(NamedTokenDictionary dictionary)
        {
            Errors = new StringBuilder();
            LoadCryptoExchangeRates_Cryptonator(dictionary, BTC_FilePath, BTC);
            LoadCryptoExchangeRates_Cryptonator(dictionary, XMR_FilePath, XMR);
            LoadCryptoExchangeRates_Cryptonator(dictionary, LTC_FilePath, LTC);
            LoadCryptoExchangeRates_Cryptonator(dictionary, LSK_FilePath, LSK);
            LoadCryptoExchangeRates_Cryptonator(dictionary, ETH_FilePath, ETH);
            LoadCryptoExchangeRates_Cryptonator(dictionary, XRP_FilePath, XRP);
            LoadCryptoExchangeRates_Cryptonator(dictionary, DASH_FilePath, DASH);

            if (ForexError) MessageBox.Show(Errors.ToString(), "Cryptonator Loading Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            ForexError = false;
        }  

        /// <summary>
        /// The price is used directly as the unit value, not inverted. A null Ticker, a null base
        /// symbol or an unparsable price lands in the catch. If the first Add already succeeded,
        /// the coin remains under its symbol only.
        /// </summary>
        private static void LoadCryptoExchangeRates_Cryptonator(NamedTokenDictionary dictionary, string filePath, string name)
        {
            try
            {
                string json = File.ReadAllText(filePath, System.Text.Encoding.UTF8);
                var crypto = JsonConvert.DeserializeObject<CryptonatorRoot>(json);

                // Each coin is added twice, under the ticker's base symbol and under its full
                // name, with the USD price parsed in the invariant culture.
                var unit = TokenFactory.UnitToken(crypto.Ticker.ToString(), Double.Parse(crypto.Ticker.Price, CultureInfo.InvariantCulture), QuantityTool.MoneyQuantity);
                dictionary.Add(unit);

                unit = TokenFactory.UnitToken(name, Double.Parse(crypto.Ticker.Price, CultureInfo.InvariantCulture), QuantityTool.MoneyQuantity);
                dictionary.Add(unit);
            }
            catch (Exception e)
            {
                ForexError = true;
                Errors.AppendLine(String.Format("Error: {0}. {1}", name, e.Message));
            }
        }
    }

    /// <summary>
    /// Shape of the downloaded fiat file for Json.NET; the loader reads only currency_code and rate
    /// from each entry.
    /// </summary>
    public class MyCurrencyRoot
    {
        public string baseCountry { get; set; }
        public string baseCurrency { get; set; }
        public List<MyCurrencyRate> rates { get; set; }
    }

    public class MyCurrencyRate
    {
        public int id { get; set; }
        public string name { get; set; }
        public string name_zh { get; set; }
        public string currency_name { get; set; }
        public string currency_name_zh { get; set; }
        public string currency_code { get; set; }
        public double rate { get; set; }
        public int hits { get; set; }
        public int selected { get; set; }
        public int top { get; set; }
    }

    /// <summary>
    /// Shape of one downloaded coin file. LoadCryptoExchangeRates_Cryptonator reads only Ticker and
    /// does not check Success or Error first.
    /// </summary>
    public class CryptonatorRoot
    {
        public Ticker Ticker { get; set; }
        public int Timestamp { get; set; }
        public bool Success { get; set; }
        public string Error { get; set; }
    }

    public class Ticker
    {
        /// <summary>
        /// The @ prefix lets the C# keyword base serve as a property name, so it binds to the JSON
        /// key base.
        /// </summary>
        public string @base { get; set; }
        public string Target { get; set; }
        public string Price { get; set; }
        public string Volume { get; set; }
        public string Change { get; set; }
        public List<Market> Markets { get; set; }

        #region Operators

        public override string ToString()
        {
            return @base.ToString();
        }

        #endregion

    }

    public class Market
    {
        public string MarketP { get; set; }
        public string Price { get; set; }
        public double Volume { get; set; }
    }
}
