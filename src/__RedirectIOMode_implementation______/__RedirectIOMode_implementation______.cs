using System;

namespace __RedirectIOMode_implementation______
{
    /// <summary>
    /// State shared by the redirected console input: whether the request for the current line
    /// has been sent, and the last character read.
    /// </summary>
    public class __RedirectIOMode_implementation______
    {
        public static bool ReadlnSignalSended;
        public static char LastReadSymbol;

        /// <summary>
        /// Tells the process that feeds the input, on a line of its own, that a line is wanted.
        /// </summary>
        public static void SendReadlnRequest()
        {
            Console.WriteLine("[READLN]");
            ReadlnSignalSended = true;
        }
    }
}
