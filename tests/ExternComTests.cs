/*
 * Runs the ExternCom program under mono and calls its GetUGRVals method, checking the UGR values
 * it gets from a sample LDT file through the UgrDiag library, and that bad input gives no output.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace Tests
{
    public class ExternComTests
    {
        static readonly string Exe = Built.File("ExternCom", "ExternCom.exe");
        static readonly string UgrDiag = Built.File("stubs/UgrDiag", "UgrDiag.dll");
        static readonly byte[] Ldt = File.ReadAllBytes(Path.Combine(Built.Root, "ExternCom", "sample.ldt"));

        /// <summary>
        /// The long's bytes in memory order as 16 hex digits; on a little-endian machine 10 gives
        /// 0A00000000000000.
        /// </summary>
        static string Hex(long value)
        {
            return BitConverter.ToString(BitConverter.GetBytes(value)).Replace("-", "");
        }

        [Fact]
        public void PrintsUgrValuesOfLdtBytesHeldByTheCallingProcess()
        {
            // The dll lies in a folder with a space, handed over as %20.
            string dir = Path.Combine(Path.GetTempPath(), "ugr diag " + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(UgrDiag, Path.Combine(dir, "UgrDiag.dll"));
            // Pinning keeps the array at one address for as long as the child process reads it
            // from this process.
            GCHandle pinned = GCHandle.Alloc(Ldt, GCHandleType.Pinned);
            try
            {
                // Arguments are a flag 1, the dll path, then process id, address and length, each
                // as hex.
                string args = "1 " + Path.Combine(dir, "UgrDiag.dll").Replace(" ", "%20") + " " +
                    Hex(Process.GetCurrentProcess().Id) + " " + Hex(pinned.AddrOfPinnedObject().ToInt64()) + " " + Hex(Ldt.Length);

                string output = Built.Run(Built.Mono(Exe, args));

                // The diagram's Korr/Corr and Stand labels are dropped, "$" items show as n/a.
                Assert.Equal("14.0\n13.5\n13.1\n7.8\nn/a\nn/a\n", output);
            }
            finally
            {
                pinned.Free();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void GetUGRValsWritesTheCulturesDecimalSeparator()
        {
            MethodInfo getUgrVals = Assembly.LoadFrom(Exe).GetType("ExternCom.Program").GetMethod("GetUGRVals");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal("14,0\n13,5\n13,1\n7,8\nn/a\nn/a\n", getUgrVals.Invoke(null, new object[] { UgrDiag, Ldt }));
                // Any failure gives an empty string, not null or an exception.
                Assert.Equal("", getUgrVals.Invoke(null, new object[] { Exe, Ldt }));
                Assert.Equal("", getUgrVals.Invoke(null, new object[] { null, Ldt }));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Theory]
        [InlineData("")]
        [InlineData("x")]
        [InlineData("1")]
        [InlineData("1 UgrDiag.dll 0A000000 00 00")]
        [InlineData("1 missing.dll 0A00000000000000 0000000000000000 0000000000000000")]
        [InlineData("0 UgrDiag.dll 0A00000000000000 0000000000000000 0000000000000000")]
        public void IdleMissingOrMalformedArgumentsPrintNothing(string args)
        {
            // The working folder holds UgrDiag.dll, so the relative name is found; the cases cover
            // no arguments, a bad flag, too few values, short hex fields, a missing dll and flag
            // 0.
            Assert.Equal("", Built.Run(Built.Mono(Exe, args, Path.GetDirectoryName(UgrDiag))));
        }
    }
}
