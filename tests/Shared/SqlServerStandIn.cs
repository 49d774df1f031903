// Test-side starter of the SQL Server stand-in (stubs/SqlServer, a TDS server on SQLite): starts the built server on a free
// 127.0.0.1 port with a temp data folder, waits until it accepts, gives SqlClient connection strings, stops it on Dispose.
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public sealed class SqlServerStandIn : IDisposable
{
    readonly Process process;
    public readonly int Port;
    public readonly string DataDir = Path.Combine(Path.GetTempPath(), "sqlstandin-" + Guid.NewGuid().ToString("N"));
    public readonly StringBuilder Output = new StringBuilder();

    public SqlServerStandIn()
    {
        var root = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "stubs", "SqlServer", "SqlServer.csproj"))) root = Path.GetDirectoryName(root.TrimEnd('/', '\\'));
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start(); Port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
        var dll = Path.Combine(root, "stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServer.dll");
        process = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --port {Port} --data \"{DataDir}\" --parent {Process.GetCurrentProcess().Id}")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        process.OutputDataReceived += (s, e) => { lock (Output) Output.AppendLine(e.Data); };
        process.ErrorDataReceived += (s, e) => { lock (Output) Output.AppendLine(e.Data); };
        process.BeginOutputReadLine(); process.BeginErrorReadLine();
        for (var until = DateTime.Now.AddSeconds(30); ; Thread.Sleep(100))
            try { using (new TcpClient("127.0.0.1", Port)) return; }
            catch (SocketException) { if (process.HasExited || DateTime.Now > until) throw new InvalidOperationException("SQL Server stand-in did not start: " + Output); }
    }

    /// <summary>SqlClient connection string for one database ("{0}" gives the form the code's DataAccessConStr.txt takes).</summary>
    public string ConnectionString(string database = "master") =>
        $"Data Source=127.0.0.1,{Port};Initial Catalog={database};User ID=sa;Password=x;Pooling=false;Encrypt=false";

    public void CreateDatabase(string name)
    {
        using (var c = new SqlConnection(ConnectionString()))
        {
            c.Open();
            new SqlCommand($"IF DB_ID('{name.Replace("'", "''")}') IS NULL CREATE DATABASE [{name}]", c).ExecuteNonQuery();
        }
    }

    public void Dispose()
    {
        try { if (!process.HasExited) process.Kill(); process.WaitForExit(5000); } catch (InvalidOperationException) { }
        try { Directory.Delete(DataDir, true); } catch (IOException) { }
    }
}
