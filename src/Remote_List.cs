/*
 * Holds one remote endpoint, an IP string and a port, filled in from network settings reports.
 */
namespace AgvServer
{
    class Remote_List
    {
        public Remote_List(string ip, ushort port)
        {
            this.IP = ip;
            this.Port = port;
        }
        public string IP;
        public ushort Port;
    }
}
