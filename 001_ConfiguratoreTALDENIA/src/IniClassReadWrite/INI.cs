/*
 * Reads and writes key values in the INI file named by FileName through the Win32 profile-string
 * API. GetIniValue returns the stored text, or, when the lookup yields nothing, writes Default
 * into the file and returns it, so the first reads fill the file with defaults.
 */
using System.Runtime.InteropServices;
using System.Text;



namespace IniClassReadWrite
{
    public class INI
    {
        public string FileName; // INI File Name

        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);
        [DllImport("kernel32.dll")]
        private static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        [DllImport("kernel32.dll")] // CONCATENA LAS SECCIONES DEL ARCHIVO INI
        private static extern uint GetPrivateProfileSectionNames(byte[] lpszReturnBuffer, uint nSize, string lpFileName);

        //LEER CLAVE
        public string GetIniValue(string section, string key, string Default)
        {
            int MAX_CHARS = 256;
            StringBuilder buffer = new StringBuilder(MAX_CHARS);

            // A zero return covers both a missing key and an empty value, so an empty value is
            // replaced by Default. Values longer than 255 characters come back cut to fit the
            // buffer.
            if (GetPrivateProfileString(section, key, "", buffer, MAX_CHARS, FileName) != 0)
                return buffer.ToString();
            else
            {
                WritePrivateProfileString(section, key, Default, FileName);
                return Default;
            }
        }

        // ESCRIBIR CLAVE
        public bool WriteIniValue(string section, string key, string value)
        {
            return WritePrivateProfileString(section, key, value, FileName);
        }
    }
}
