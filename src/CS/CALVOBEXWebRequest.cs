using System.Net;

namespace GaltaTra.CS
{
    class CALVOBEXWebRequest
    {
        /// <summary>
        /// A new request for the URL; the callers set its method and proxy.
        /// </summary>
        public static HttpWebRequest GetRequest(string pStrUrl)
        {
            return (HttpWebRequest)WebRequest.Create(pStrUrl);
        }
    }
}
