/*
 * Wraps the reading of IOStandardSystem so that a readln request is sent through the redirect-mode
 * implementation before input is used, once per line. A shared static flag there records whether
 * the request is already sent. Reading a newline symbol or a whole line clears the flag, so the
 * next read sends a fresh request, and the last symbol read is stored in the same shared class.
 */
using System;
using PABCSystem;

namespace __RedirectIOMode
{
    public class __ReadSignalOISystem : IOStandardSystem
    {
        public __ReadSignalOISystem() : base() { }

        /// <summary>
        /// Peeking sends the request if needed but changes neither the flag nor the last read
        /// symbol.
        /// </summary>
        public override int peek()
        {
            if (!__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended)
                __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.SendReadlnRequest();
            return base.peek();
        }

        public override char read_symbol()
        {
            if (!__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended)
                __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.SendReadlnRequest();
            char symb = base.read_symbol();
            // Only a newline ends the line, so only then is the flag cleared; other symbols keep
            // the current request in force.
            if (symb == '\n')
                __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended = false;
            __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.LastReadSymbol = symb;
            return symb;
        }

        public override string ReadLine()
        {
            if (!__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended)
                __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.SendReadlnRequest();
            String sym = base.ReadLine();
            // ReadLine takes the whole line, so the flag is cleared without a check and the last
            // symbol is set to newline as if the line ending had been read.
            __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.ReadlnSignalSended = false;
            __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.LastReadSymbol = '\n';
            return sym;
        }
    }
}
