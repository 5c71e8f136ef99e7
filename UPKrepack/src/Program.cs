/*
 * Command-line front end that passes a source folder and an optional destination name to the
 * native UPKrepack export, or prints the native version string and usage text when run without
 * arguments.
 */
using System;

namespace UPKrepack
{
    class Program
    {
        /// <summary>
        /// CharSet.Unicode makes both imports marshal their strings as UTF-16.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("UPKPacker.DLL", EntryPoint = "UPKrepack", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int UPKrepack(String SourceDir, String OutDir = null, Boolean OutPutLog = false, String LogFileName = null);
        [System.Runtime.InteropServices.DllImport("UPKPacker.DLL", EntryPoint = "PrintVer", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern string PrintVer();

        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("UPKrepack " + PrintVer());
                PrintVer();
                Console.WriteLine("Usage:UPKrepack TargetFolder [DestFileName]");
                return;
            }
            String SourceDir = args[0];
            String DestFileName=null;
            // Only the second argument is optional, and any arguments after it are ignored.
            if (args.Length>1)
            {
                DestFileName = args[1];
            }
            // Logging is turned on with no log file name, and DestFileName stays null when only
            // the folder was given.
            UPKrepack(SourceDir, DestFileName, true, null);
        }
    }
}
