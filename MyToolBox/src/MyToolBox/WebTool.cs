/*
 * Reports whether the network is reachable by opening a response stream from a fixed URL. It
 * returns true once the stream opens and false on any exception.
 */
using System.Net;

namespace MyToolBox
{
    public static class WebTool
    {
        public static bool CheckForInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                {
                    using (var stream = client.OpenRead("http://clients3.google.com/generate_204"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
