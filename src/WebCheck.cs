/*
 * Holds a web proxy read from the system proxy settings when each instance is created.
 */
using System.Net;

namespace AntiMalwareToolkit
{
    class WebCheck
    {
        public IWebProxy Proxy = WebRequest.GetSystemWebProxy();
    }
}
