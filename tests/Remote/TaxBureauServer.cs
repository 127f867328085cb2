/*
 * Starts the bureau server as a child process on a free loopback port, giving it a private copy of
 * its data file. The constructor waits until the port accepts a connection before touching
 * anything else. Only then does it rewrite the program's address files from port 8601 to the new
 * port, keeping the original bytes. Dispose writes those bytes back, stops the process and removes
 * the temporary folder. Through the collection definition, all test classes marked TaxBureau share
 * one instance, and xUnit does not run them in parallel.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Pelbevio.eTax.Tests.Remote
{
    /// <summary>
    /// The stand-in tax-bureau server (stubs/TaxBureau, copied by the test project into TaxBureau/) for the Remote
    /// tests: run once as its own process on a free 127.0.0.1 port with a temp copy of its data file, and the
    /// shipped address files beside the program (DzCfg.xml, OnlineDeclare\FxCfg.xml and DzCfg.xml, the wlpz.xml
    /// files) pointed at that port until Dispose puts them back and stops the process.
    /// </summary>
    public sealed class TaxBureauServer : IDisposable
    {
        /// <summary>The taxpayer the shipped data file knows.</summary>
        public const string Nsrsbh = "912301000000000001";

        /// <summary>
        /// Paths are relative to Application.StartupPath. A missing file makes File.ReadAllBytes
        /// throw in the constructor.
        /// </summary>
        private static readonly string[] AddressFiles =
        {
            "DzCfg.xml", "OnlineDeclare/DzCfg.xml", "OnlineDeclare/FxCfg.xml", "OnlineDeclare/wlpz.XML",
            "TaxService/wlpz.XML", "OnlineVerify/wlpz.xml"
        };

        /// <summary>
        /// Original contents are kept as raw bytes under their full paths, so Dispose writes back
        /// exactly what was there.
        /// </summary>
        private readonly Dictionary<string, byte[]> saved = new Dictionary<string, byte[]>();
        /// <summary>
        /// The server works on a copy in this folder, which leaves the shipped TaxBureau.xml
        /// untouched.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "etax-bureau-" + Guid.NewGuid().ToString("N"));
        private readonly Process process;
        public readonly int Port;

        public TaxBureauServer()
        {
            Directory.CreateDirectory(folder);
            string bin = Path.Combine(Application.StartupPath, "TaxBureau");
            string data = Path.Combine(folder, "TaxBureau.xml");
            // Copying without overwrite cannot clash, because the folder was just created under a
            // fresh GUID.
            File.Copy(Path.Combine(bin, "TaxBureau.xml"), data);
            Port = FreePort();

            string mono = Process.GetCurrentProcess().MainModule.FileName;
            // If the current process is not a mono binary, "mono" is started from the PATH
            // instead; under mono, the same binary is reused.
            if (!Path.GetFileName(mono).StartsWith("mono")) mono = "mono";
            // The arguments are the quoted server executable, the port, and the quoted data file
            // path.
            ProcessStartInfo start = new ProcessStartInfo(mono, string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(bin, "TaxBureau.exe"), Port, data))
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, CreateNoWindow = true
            };
            process = Process.Start(start);
            // Reading output and error asynchronously keeps the pipes drained, so the child cannot
            // stall on a full buffer.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // The address files are rewritten only after the server listens. If this throws, none
            // of them has been changed.
            WaitListening();

            foreach (string name in AddressFiles)
            {
                string file = Path.Combine(Application.StartupPath, name);
                byte[] bytes = File.ReadAllBytes(file);
                saved[file] = bytes;
                // Both forms of the port are replaced. For example, with port 54321, "host:8601"
                // becomes "host:54321" and "<dk>8601</dk>" becomes "<dk>54321</dk>".
                File.WriteAllText(file, Encoding.UTF8.GetString(bytes).Replace(":8601", ":" + Port)
                    .Replace(">8601<", ">" + Port + "<"));
            }
        }

        /// <summary>A port nothing listens on.</summary>
        public static int FreePort()
        {
            // Binding to port 0 makes the system choose an unused port, which is read back and
            // then released.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void WaitListening()
        {
            // Polls for up to 30 seconds, trying a connection every 200 ms.
            DateTime until = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < until)
            {
                // An early exit fails straight away with the exit code instead of waiting out the
                // full timeout.
                if (process.HasExited) throw new InvalidOperationException("TaxBureau ended with " + process.ExitCode);
                try
                {
                    using (TcpClient client = new TcpClient())
                    {
                        // A connection that succeeds means the server listens; the client is
                        // disposed and the wait ends.
                        client.Connect(IPAddress.Loopback, Port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(200);
                }
            }
            throw new TimeoutException("TaxBureau did not listen on port " + Port);
        }

        public void Dispose()
        {
            // The address files are restored first, so they are back even if stopping the process
            // fails.
            foreach (KeyValuePair<string, byte[]> file in saved) File.WriteAllBytes(file.Key, file.Value);
            try
            {
                // The process may end between the HasExited check and Kill; the
                // InvalidOperationException this raises is ignored.
                if (!process.HasExited) process.Kill();
                process.WaitForExit(5000);
            }
            catch (InvalidOperationException) { }
            process.Dispose();
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Binds the name "TaxBureau" to one shared TaxBureauServer, which member classes receive
    /// through their constructors.
    /// </summary>
    [CollectionDefinition("TaxBureau")]
    public class TaxBureauCollection : ICollectionFixture<TaxBureauServer>
    {
    }
}
