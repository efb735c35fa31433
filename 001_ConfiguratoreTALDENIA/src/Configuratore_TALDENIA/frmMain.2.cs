using System.Deployment;
using System.Windows.Forms;
using System.IO.Ports;         
using ModbusRTUSerial;
using IniClassReadWrite;


namespace Configuratore_TALDENIA
{
    public partial class frmMain
    {
    }
}
