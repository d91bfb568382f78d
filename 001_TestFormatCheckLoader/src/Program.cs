/*
 * Runs a native format check on a file named by two command-line arguments, then prints the report
 * file whose path the native call returns, decoded with code page 866.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace TestFormatCheckLoader
{
    class Program
    {
        [DllImport("FormatCheckLoader.dll", EntryPoint = "CheckFile")]
        static extern int CheckFile(string strFolder, string strFilePath, ref string strProtocol);
        [DllImport("FormatCheckLoader.dll", EntryPoint = "DestroyFormatCheck")]
        static extern int DestroyFormatCheck();
        static int Main(string[] args)
        {
            if (args.Length != 2)
                return -1;
            string strFolder = args[0];
            string strFilePath = args[1];
            string strProtocol = "";
            int nResult;
            try
            {
                // The native call writes the report path back through strProtocol; any exception
                // it throws makes Main return -1.
                nResult = CheckFile(strFolder, strFilePath, ref strProtocol);
            }
            catch
            {
                return -1;
            }
            // With no returned path there is nothing to read, so Main returns -1.
            if (strProtocol == null || strProtocol == "")
                return -1;
            byte[] data = File.ReadAllBytes(strProtocol);
            Console.Write(Encoding.GetEncoding(866).GetString(data));
            DestroyFormatCheck();
            return 0;
        }
    }
}
