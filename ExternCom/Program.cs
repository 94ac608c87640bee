/*
 * Reads a block of lighting data out of another process's memory and passes it to a helper
 * assembly loaded at runtime. It then writes the values extracted from that assembly's result to
 * the console. Main decodes the process id, address and length from hex arguments and reads the
 * bytes with ReadMemory. GetUGRVals then runs the assembly's types in a fixed order: create the
 * data object, load the bytes into it, create settings, and produce a Unicode byte result. Each
 * value is cut out of that result between marker characters and printed one per line; any failure
 * ends in no output.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;


namespace ExternCom
{
    class Program
    {
        // necessary to read ldt data from the memory of another process

        [Flags]
        public enum ProcessAccessFlags : uint
        {
            All = 0x001F0FFF,
            Terminate = 0x00000001,
            CreateThread = 0x00000002,
            VMOperation = 0x00000008,
            VMRead = 0x00000010,
            VMWrite = 0x00000020,
            DupHandle = 0x00000040,
            SetInformation = 0x00000200,
            QueryInformation = 0x00000400,
            Synchronize = 0x00100000
        }

        [DllImport("kernel32.dll")]
        static extern IntPtr OpenProcess(ProcessAccessFlags dwDesiredAccess, [MarshalAs(UnmanagedType.Bool)] bool bInheritHandle, int dwProcessId);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool ReadProcessMemory(
            IntPtr hProcess,
            IntPtr lpBaseAddress,
            [Out] byte[] lpBuffer,
            int dwSize,
            out int lpNumberOfBytesRead  //put an out parameter at the end rather than ref!
        );

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// Opens the target with full access, reads into a fresh buffer and closes the handle
        /// again, so no handle outlives the call. The buffer is always numOfBytes long; bytesRead
        /// says how much of it was filled.
        /// </summary>
        public static byte[] ReadMemory(int dwProcessId, IntPtr address, int numOfBytes, out int bytesRead)
        {
            IntPtr processHandle = OpenProcess(ProcessAccessFlags.All, false, dwProcessId);

            byte[] buffer = new byte[numOfBytes];

            ReadProcessMemory(processHandle, address, buffer, numOfBytes, out bytesRead);
            CloseHandle(processHandle);

            return buffer;
        }
        public static byte[] ReadMemory(Process process, IntPtr address, int numOfBytes, out int bytesRead)
        {
            return ReadMemory(process.Id, address, numOfBytes, out bytesRead);
        }

        // necessary to read data from shared memory

        private static long HexStringToInt64(string hex)
        {
            // Expects exactly 16 hex digits, because BitConverter.ToInt64 needs 8 bytes. The bytes
            // are taken in machine order, so on a little-endian machine "0A00000000000000" gives
            // 10.
            byte[] b = new byte[hex.Length / 2];
            for (int i = 0; i < hex.Length/2; i++)
            {
                b[i] = Convert.ToByte(hex.Substring(i*2, 2), 16);
            }
            return BitConverter.ToInt64(b, 0);
        }

        /// <summary>
        /// Computes the ugr values of ldt data held in the memory of another process.
        /// </summary>
        /// <param name="args"> 
        /// 0: switch: is 1
        /// 1: name of ugrdiag dll
        /// 2: process id holding the memory mapped ldt data
        /// 3: start address of the memory mapped ldt data
        /// 4: length of mem-mape ldt data
        /// </param>
        static void Main(string[] args)
        {
            // Any exception, including missing or malformed arguments, is swallowed, so the caller
            // sees only empty output.
            try
            {
                // if first argument is a 1, then process memory map
                // if first argument is a 0, then idle

                if (Convert.ToInt32(args[0]) == 1)
                {
                    // A path containing spaces arrives with them encoded as "%20" so that it stays
                    // one argument.
                    string dllfile = args[1].Replace("%20", " ");

                    byte[] bRet;
                    Int64 pId;
                    Int64 startAddr;
                    Int64 iLength;
                    int bytesRead;

                    pId       = HexStringToInt64(args[2]);
                    startAddr = HexStringToInt64(args[3]);
                    iLength   = HexStringToInt64(args[4]);

                    // The 64-bit values are narrowed to int for the id and length.
                    bRet      = Program.ReadMemory((int)pId, (System.IntPtr)startAddr, (int)iLength, out bytesRead);

                    Console.Write(GetUGRVals(dllfile, bRet));

                }
            }
            catch (System.Exception)
            {
            }
        }

        #region GetUGRVals
        public static string GetUGRVals(string dllfile, byte[] LdtData)
        {
            string sRet;
            sRet = _GetUGRVals(dllfile, LdtData);
            // Turns the null that _GetUGRVals returns on failure into an empty string, so
            // Console.Write always gets text.
            if (sRet == null)
                sRet = "";

            return sRet;
        }

        public static string _GetUGRVals(string dllfile, byte[] LdtData)
        {
            // Every exception from reflection, loading or parsing becomes a null result here.
            try
            {
                return __GetUGRVals(dllfile, LdtData);
            }
            catch (System.Exception)
            {
            }

            return null;
        }

        public static string __GetUGRVals(string dllfile, byte[] LdtData)
        {
            object[] parameters;

            if (dllfile == null)
                return null;

            // load design

            Assembly aw = Assembly.LoadFrom(dllfile);
            Type[] t = aw.GetTypes();
            int globindex = -1;
            // There is no break, so the last matching type wins; if none matches, globindex stays
            // -1 and the indexing below throws.
            for (int x = 0; x < t.Length; x++)
            {
                if (t[x].FullName.Contains(".Eulumdat2Impl"))
                {
                    globindex = x;
                }
            }
            // This instance must exist before LoadLuminaireStream, which fills it from the bytes,
            // and it must be filled before LoadUgrDiag reads it.
            object ldt2 = Activator.CreateInstance(t[globindex]);

            globindex = -1;
            for (int x = 0; x < t.Length; x++)
            {
                if (t[x].FullName.Contains(".LuminaireFileReader"))
                {
                    globindex = x;
                }
            }
            MethodInfo methodInfo = aw.GetTypes()[globindex].GetMethod("LoadLuminaireStream");
            parameters = new object[] { LdtData, ldt2 };
            // The method is invoked with a null target, so it must be static.
            methodInfo.Invoke(null, parameters);

            globindex = -1;
            for (int x = 0; x < t.Length; x++)
            {
                if (t[x].FullName.Contains(".UgrDiagSettings"))
                {
                    globindex = x;
                }
            }

            object uds = Activator.CreateInstance(t[globindex]);

            globindex = -1;
            for (int x = 0; x < t.Length; x++)
            {
                if (t[x].FullName.Contains(".LuminaireGraphicsCreator"))
                {
                    globindex = x;
                }
            }
            methodInfo = aw.GetTypes()[globindex].GetMethod("LoadUgrDiag");
            parameters = new object[] { ldt2, uds };
            byte[] w = (byte[])methodInfo.Invoke(null, parameters);

            string s = System.Text.Encoding.Unicode.GetString(w);
            int pos = 0;
            int vpos = 0;
            string[] vals = new string[1000];
            // Each pass looks for the first marker character from pos and falls back to the second
            // marker only when the first no longer occurs. The text after the marker up to the
            // next char 18 is taken as a value.
            while (pos != -1)
            {
                int oldpos = pos;
                pos = s.IndexOf('䈵', pos);

                // alternative symbol
                if (pos == -1)
                    pos = s.IndexOf('䊭', oldpos);

                if (pos != -1)
                {
                    pos += 1;
                    int nextpos = s.IndexOf((char)18, pos);
                    string sub2 = s.Substring(pos, nextpos - pos);
                    // Entries containing "Korr", "Corr" or "Stand" are dropped, and embedded NUL
                    // characters are removed from the rest.
                    if (!sub2.Contains("Korr") && !sub2.Contains("Corr") && !sub2.Contains("Stand"))
                        vals[vpos++] = sub2.Replace("\0", "");
                }
            }


            // produces list of the values found
            // note that max number of values is set to 1000 above

            string[] erg;
            erg = new string[vpos];

            for (int i = 0; i < erg.Length; i++)
                erg[i] = vals[i];


            // swopping of ','<->'.'
            bool isStringBehaviourComma = false;
            // Convert.ToString uses the current culture, so this detects whether that culture
            // writes decimals with a comma.
            if (System.Convert.ToString(1.1).Contains(','))
                isStringBehaviourComma = true;


            string sum = "";
            for (int i = 0; i < erg.Length; i++)
            {
                // Any value containing "$" is reported as "n/a".
                if (erg[i].Contains("$"))
                {
                    erg[i] = "n/a";
                }


                // Decimal points are switched to match the current culture, for example "1.5"
                // becomes "1,5" when the culture uses a comma.
                if (isStringBehaviourComma)
                    erg[i] = erg[i].Replace('.', ',');
                else
                    erg[i] = erg[i].Replace(',', '.');

                // Inserting at sum.Length appends, so each value ends with "\n".
                sum = sum.Insert(sum.Length, erg[i] + "\n");
            }
            return sum;
        }

        #endregion
    }
}
