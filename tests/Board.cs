using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// The board stand-in (stubs/modbus-slave) started for one test, and the serial-line stand-in
/// (a socat pty pair whose link COM1 lies in the working folder, the programs' default port).
/// </summary>
sealed class Board : IDisposable
{
    Process slave, socat;

    /// <summary>Serves Modbus TCP on 127.0.0.1:port with the given ADDR=VALUE presets.</summary>
    public static Board Tcp(int port, params string[] presets)
    {
        Board b = new Board();
        b.slave = Run("modbus-slave", "tcp " + port + " " + string.Join(" ", presets));
        return b;
    }

    /// <summary>Serves Modbus RTU as slave 1 on the far end of a pty pair whose near end is
    /// ./COM1.</summary>
    public static Board Rtu(params string[] presets)
    {
        Board b = new Board();
        string far = Path.Combine(Path.GetTempPath(), "board-" + Guid.NewGuid().ToString("N"));
        b.socat = Run("socat", "pty,raw,echo=0,link=COM1 pty,raw,echo=0,link=" + far, false);
        Ui.WaitFor(() => File.Exists("COM1") && File.Exists(far), 5000);
        b.slave = Run("modbus-slave", "rtu " + far + " " + string.Join(" ", presets));
        return b;
    }

    static Process Run(string file, string args, bool waitReady = true)
    {
        string local = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
        ProcessStartInfo psi = new ProcessStartInfo(File.Exists(local) ? local : file, args);
        psi.UseShellExecute = false;
        psi.RedirectStandardOutput = true;
        Process p = Process.Start(psi);
        if (waitReady && p.StandardOutput.ReadLine() != "ready")
            throw new Exception(file + " " + args + " did not start");
        return p;
    }

    /// <summary>Reads holding registers with a plain Modbus TCP request.</summary>
    public static ushort[] Read(int port, int address, int count)
    {
        using (TcpClient c = new TcpClient("127.0.0.1", port))
        {
            byte[] req = { 0, 1, 0, 0, 0, 6, 1, 3, (byte)(address >> 8), (byte)address, 0, (byte)count };
            c.GetStream().Write(req, 0, req.Length);
            byte[] rep = new byte[9 + 2 * count];
            int n = 0;
            while (n < rep.Length) n += c.GetStream().Read(rep, n, rep.Length - n);
            ushort[] r = new ushort[count];
            for (int i = 0; i < count; i++) r[i] = (ushort)((rep[9 + 2 * i] << 8) | rep[10 + 2 * i]);
            return r;
        }
    }

    public void Dispose()
    {
        foreach (Process p in new[] { slave, socat })
        {
            if (p == null) continue;
            try { p.Kill(); p.WaitForExit(); } catch { }
        }
        Thread.Sleep(100);
    }
}
