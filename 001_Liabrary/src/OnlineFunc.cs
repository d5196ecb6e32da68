using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Liabrary
{
    // Checks that reach outside the machine.
    public static class OnlineFunc
    {
        // True when a well-known web host answers on port 80 within three seconds.
        public static bool CheckForInternetConnection()
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    Task connect = Task.Run(() => client.Connect("www.msftconnecttest.com", 80));
                    return connect.Wait(TimeSpan.FromSeconds(3)) && client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
