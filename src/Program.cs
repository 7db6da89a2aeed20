using System;
using System.Windows.Forms;

namespace MyPosition
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Runs the message loop until the GpsForm closes, which ends the application.
            Application.Run(new GpsForm());
        }
    }
}
