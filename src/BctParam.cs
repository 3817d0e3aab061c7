using System.Net;

namespace SOLRINIX.NetConfig
{
    /// <summary>
    /// A module that answered the search. A new one is empty: no module, any local address.
    /// </summary>
    public class BctParam
    {
        public string IP = "";
        public string MAC = "";
        public string DEV = "";
        /// <summary>
        /// Kind of the module by the probe it answered: "W", "U", "A" or "C".
        /// </summary>
        public string TypeString = "";
        /// <summary>
        /// The listener's own endpoint that the reply came in on.
        /// </summary>
        public IPEndPoint LocalIPE = new IPEndPoint(IPAddress.Any, 0);
        /// <summary>
        /// The endpoint the reply came from.
        /// </summary>
        public IPEndPoint RemoteIPE = new IPEndPoint(IPAddress.Any, 0);

        public bool Match(string ip, string mac)
        {
            return IP == ip && MAC == mac;
        }

        public bool Match(IPEndPoint remoteIPE, string mac)
        {
            return RemoteIPE.Equals(remoteIPE) && MAC == mac;
        }
    }
}
