// Stand-in for the phone itself: the folder named by DEVICE_DIR holds what the device knows
// (gps.txt, accounts.txt, contacts.txt), and its outbox/ receives what the device sends.
using System;
using System.IO;

namespace Microsoft.WindowsMobile
{
    internal static class Device
    {
        public static string File(string name)
        {
            return Path.Combine(Environment.GetEnvironmentVariable("DEVICE_DIR") ?? ".", name);
        }

        /// <summary>
        /// Puts one sent message into the outbox as a text file of its own.
        /// </summary>
        public static void Send(string kind, string text)
        {
            string outbox = File("outbox");
            Directory.CreateDirectory(outbox);
            string name = DateTime.UtcNow.ToString("yyyyMMdd-HHmmss-fffffff") + "." + kind + ".txt";
            System.IO.File.WriteAllText(Path.Combine(outbox, name), text);
        }
    }
}
