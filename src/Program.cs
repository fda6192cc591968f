/*
 * Starts the program by running an SEBackGround form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace SEBackGround
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new SEBackGround());
        }
    }
}
