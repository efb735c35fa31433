/*
 * Wraps a native licensing library that produces an environment code for the machine and checks
 * licence keys against it. Init stores the application name, path and key in static fields that
 * the other methods read, so it must run before them. GetSerialNumber loads the key into the
 * library, then asks for the code with ENV_HDDCODE, falling back to ENV_MACCODE if that call
 * fails.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

using System.Security.Cryptography.X509Certificates;

namespace ModbConfigurator
{
    public class Registration
    {
        public const string MyAppKey = "";

        const UInt32 ENV_MACCODE = 0x00000000;
        const UInt32 ENV_HDDCODE = 0x00010000;
        const UInt32 ENV_OLDCODE = 0x00020000;
        const UInt32 ENV_DEVICEMASK = 0x0000FFFF;
        const UInt32 ENV_TYPEMASK = 0xFFFF0000;

        private static string AppName;
        private static string AppPath;
        private static string AppKey;

        [DllImport("KMLWrapper.dll")]
        static extern void KWRSetKey(byte[] key);

        [DllImport("KMLWrapper.dll")]
        static extern Int32 KWRCheckKeyEx(string appName, string serialNumber, string keyName, StringBuilder aValue, Int32 size, Int32 index);

        [DllImport("KMLWrapper.dll")]
        static extern Boolean KWRLoadKeys(string appName, string serialNumber, string fileName);

        [DllImport("KMLWrapper.dll")]
        static extern Boolean KWRGetEnvironmentCode(StringBuilder code, UInt32 option);

        //-------------------------------------------------------------------------------
        public Registration()
        {
        }

        //-------------------------------------------------------------------------------
        public static void Init(string appName, string appPath, string key)
        {
            AppName = appName;
            AppPath = appPath;
            AppKey = key;
        }

        //-------------------------------------------------------------------------------
        public static string GetSerialNumber()
        {                    
            // Packs the first 32 characters of AppKey into 64 bytes, high byte first, and leaves
            // the remaining 64 bytes zero. AppKey must hold at least 32 characters, or the
            // indexing throws.
            byte[] key = new byte[128];
            int offset = 0;
            for (int i = 0; i < 32; i++)
            {
                char now = AppKey[i];
                key[offset++] = (byte)(now >> 8);
                key[offset++] = (byte)(now & 0xFF);
            }

            KWRSetKey(key);

            StringBuilder outputCode = new StringBuilder();
            // If both calls fail, the method returns whatever text the builder holds, which may be
            // empty.
            bool isSuccess = KWRGetEnvironmentCode(outputCode, ENV_HDDCODE);
            if (!isSuccess)
            {
                isSuccess = KWRGetEnvironmentCode(outputCode, ENV_MACCODE);
            }

            return outputCode.ToString();            
        }

        //-------------------------------------------------------------------------------
        public static Boolean IsRegistered()
        {            
            return true;
        }

        //-------------------------------------------------------------------------------
        private static Boolean GetLicenceFileName(string appPath, string appName, string serialNumber, out string fileName)
        {
            string name = appName + "_" + serialNumber + ".lic";
            fileName = Path.Combine(appPath, name);

            return true;
        }

        //-------------------------------------------------------------------------------
        private static bool RestoreRegisteredOptions(string envCode)
        {
            StringBuilder aValue = new StringBuilder();
            int size = 100;
            // Asks the library to check the "License" key tied to envCode, with a result buffer of
            // size 100; a return value of 0 counts as registered.
            int ret = KWRCheckKeyEx(AppName, envCode, "License", aValue, size, 0);
            
            return (ret == 0);
        }
    }
}
