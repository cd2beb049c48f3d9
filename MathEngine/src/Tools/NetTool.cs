/*
 * Checks network reachability either by fetching a public endpoint or by pinging a host, and turns
 * every failure into false rather than an exception.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;

namespace MathEngine.Tools
{
    public class NetTool
    {
        public static bool CheckForInternetConnection()
        {
            try
            {
                // Success only means the response stream could be opened. Any exception, such as a
                // name lookup failure, timeout or error status, is caught and reported as false.
                using (var client = new WebClient())
                {
                    using (client.OpenRead("http://clients3.google.com/generate_204"))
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

        public static bool CheckForInternetConnection_PingGoogle()
        {
            return Ping("google.com");
        }

        public static bool CheckForInternetConnection_PingGoogleIP()
        {
            return Ping("8.8.8.8");
        }

        public static bool Ping(string url)
        {
            try
            {
                var ping = new Ping();
                var bytes = new byte[32];
                var timeout = 1000;
                var options = new PingOptions();
                // Sends 32 zero bytes with a one-second timeout. A reply with any status other
                // than Success, or an exception such as an unresolvable or null host, yields
                // false.
                var reply = ping.Send(url, timeout, bytes, options);

                return reply.Status == IPStatus.Success;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
