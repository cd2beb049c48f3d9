using System.Net;
using System.Windows;

namespace AppCore
{
    public static class AppTool
    {
        /// <summary>
        /// Returns quickly if there is a connection to the internet. 
        /// Lightweight 'ping' method to avoid overhead.
        /// </summary>
        /// <returns></returns>
        public static bool CheckForInternetConnection()
        {
            try
            {
                // Any failure, including a timeout or a non-success reply that raises an error,
                // makes the catch return false.
                using (var client = new WebClient())
                using (client.OpenRead("http://clients3.google.com/generate_204"))
                    return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
