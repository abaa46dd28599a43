/*
 * Checks, against an in-memory console, when the redirected reader writes the [READLN] request:
 * once per ReadLine, once per line for read_symbol, and on peek without consuming the character.
 * Each test swaps Console.In and Console.Out, resets the shared flag, and counts requests in the
 * captured output.
 */
using System;
using System.IO;
using __RedirectIOMode;
using Xunit;
using RedirectState = __RedirectIOMode_implementation______.__RedirectIOMode_implementation______;

// The console and the request flag are shared by the whole process, so every test that
// touches them stays in this class, whose tests run one after another.
public class ReadSignalOISystemTests
{
    /// <summary>
    /// The body gets a fresh reader and a counter; splitting the output on the marker gives one
    /// more piece than there are markers, so "[READLN]\n" yields two pieces and one request.
    /// </summary>
    static void WithConsole(string input, Action<__ReadSignalOISystem, Func<int>> body)
    {
        TextReader oldIn = Console.In;
        TextWriter oldOut = Console.Out;
        var output = new StringWriter();
        try
        {
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            // The flag is static, so an earlier test could leave it set and hide a missing
            // request.
            RedirectState.ReadlnSignalSended = false;
            body(new __ReadSignalOISystem(), () => output.ToString().Split(new[] { "[READLN]" }, StringSplitOptions.None).Length - 1);
        }
        finally
        {
            // Restored in finally so a failing assertion doesn't leave later tests reading from
            // the string.
            Console.SetIn(oldIn);
            Console.SetOut(oldOut);
        }
    }

    [Fact]
    public void ReadLineSendsOneRequestPerLine()
    {
        WithConsole("first\nsecond\n", (io, requests) =>
        {
            Assert.Equal("first", io.ReadLine());
            Assert.Equal(1, requests());
            // After a whole line the flag is clear again and the last symbol is the newline that
            // ended it.
            Assert.False(RedirectState.ReadlnSignalSended);
            Assert.Equal('\n', RedirectState.LastReadSymbol);
            Assert.Equal("second", io.ReadLine());
            Assert.Equal(2, requests());
        });
    }

    [Fact]
    public void ReadSymbolSendsAFreshRequestOnlyAfterNewline()
    {
        WithConsole("ab\ncd\n", (io, requests) =>
        {
            Assert.Equal('a', io.read_symbol());
            Assert.Equal('b', io.read_symbol());
            Assert.Equal('b', RedirectState.LastReadSymbol);
            Assert.Equal(1, requests());
            Assert.True(RedirectState.ReadlnSignalSended);
            // Reading the newline clears the flag without sending a request, so only the next
            // character, 'c', sends the second one.
            Assert.Equal('\n', io.read_symbol());
            Assert.Equal(1, requests());
            Assert.False(RedirectState.ReadlnSignalSended);
            Assert.Equal('c', io.read_symbol());
            Assert.Equal(2, requests());
        });
    }

    [Fact]
    public void PeekSendsTheRequestButKeepsTheSymbolAndTheFlag()
    {
        WithConsole("ab\n", (io, requests) =>
        {
            Assert.Equal('a', io.peek());
            Assert.Equal('a', io.peek());
            Assert.Equal(1, requests());
            Assert.True(RedirectState.ReadlnSignalSended);
            Assert.Equal('a', io.read_symbol());
            Assert.Equal(1, requests());
        });
    }
}
