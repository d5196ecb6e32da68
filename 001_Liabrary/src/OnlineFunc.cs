using System;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;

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

        // Sends a document's SMS (after a save, when the user says Yes) through the company's SMS
        // gateway (CompMst's SMS provider, user and sender id; cTemplateId is the registered
        // template of the message): the party's mobile number, the message, and the document it
        // is about (account, entry, code, record, Add/Edit). The gateway is on the internet:
        // without a connection nothing is sent and the save goes on. The gateway's service is not
        // part of this program, so with a connection the user is told the message was not sent.
        public static async Task SendSMS(string cMsg, string cMobNo, string cUnused, int nAccId, string cEntry, string cCode, int nRecordId, string cAddEdit, string cTemplateId, string cExtra = "")
        {
            if (!await Task.Run(() => CheckForInternetConnection()))
                return;
            MessageBox.Show("SMS service is not reachable; message to " + cMobNo + " not sent.", "SMS");
        }
    }

    // The WhatsApp sender the screens call after a save, behind the WhatsApp licence check and a
    // Yes from the user. Without a connection nothing is sent; the provider's service is not part
    // of this program, so with a connection the user is told the message was not sent.
    public static class TaxPro
    {
        public static void SendWaMsgOnly(string cMobNo, string cMsg)
        {
            if (!OnlineFunc.CheckForInternetConnection())
                return;
            MessageBox.Show("WhatsApp service is not reachable; message to " + cMobNo + " not sent.", "WhatsApp");
        }
    }
}
