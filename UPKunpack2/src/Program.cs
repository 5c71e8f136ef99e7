/*
 * Forwards a package path and optional output folder from the command line to a native unpacking
 * routine, or prints the native library's version and usage when run without arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace UPKunpack2
{
    class Program
    {
        /// <summary>
        /// CharSet.Unicode marshals the string arguments as UTF-16; the defaulted parameters are
        /// filled in by the C# compiler at each call site.
        /// </summary>
        [DllImport("UPKPacker.DLL", CharSet = CharSet.Unicode)]
        private static extern int UPKunpack(string FileName, string OutDir = null, bool OutPutLog = false, string LogFileName = null);

        [DllImport("UPKPacker.DLL", CharSet = CharSet.Unicode)]
        private static extern string PrintVer();

        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("UPKunpack " + PrintVer());
                Console.WriteLine("Usage:UPKunpack TargetUPK [DestFolder]");
                return;
            }
            string TargetUPK = args[0];
            string DestFolder = null;
            if (args.Length > 1)
            {
                DestFolder = args[1];
            }
            // Logging is requested with a null log file name, and DestFolder stays null when only
            // one argument is given.
            UPKunpack(TargetUPK, DestFolder, true, null);

        }
    }
}
