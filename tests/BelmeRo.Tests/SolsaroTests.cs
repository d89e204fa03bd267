/*
 * Integration tests that run SOLSARO and an HTTP update server as separate Mono processes inside a
 * fresh temporary directory, then check exit codes, console output, the install log and the files
 * written. The constructor builds app, home and srv folders, picks a free loopback port, writes
 * SOLSARO's config to point at that port, and waits for the server's first output line. Each test
 * goes through RunSolsaro, which returns SOLSARO's exit code, console text and the one
 * Install-*.log under the redirected home. xUnit creates a new instance per test, so each test
 * gets its own directory and server, which Dispose kills and deletes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace BelmeRo.Tests
{
    // SOLSARO run as a process under Mono against the stand-in update server (stubs/UpdateServer).
    public class SolsaroTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "solsaro-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;
        private readonly int port;

        public SolsaroTests()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(dir, "app"));
            Directory.CreateDirectory(Path.Combine(dir, "home"));
            Directory.CreateDirectory(Path.Combine(dir, "srv", "updates", "qr2114000"));
            // The served setup: a few bytes; under Mono the setup step stops before it would start it (see below).
            File.WriteAllText(Path.Combine(dir, "srv", "updates", "qr2114000", "qrsetup.exe"), "setup 2.1.14.000");

            // Binding to port 0 lets the OS choose a free port; the listener is stopped so the
            // update server can bind that same number.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            File.Copy(Path.Combine(bin, "SOLSARO.exe"), Path.Combine(dir, "app", "SOLSARO.exe"));
            File.WriteAllText(Path.Combine(dir, "app", "SOLSARO.exe.config"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>" +
                "<add key=\"UpdateServer\" value=\"http://127.0.0.1:" + port + "\" /></appSettings></configuration>");

            server = Mono(Path.Combine(bin, "UpdateServer.exe") + " " + port + " " + Path.Combine(dir, "srv"));
            // ReadLine blocks until the server prints its first line, so no test runs before it is
            // up; if the server exits first, ReadLine returns null and the assertion fails.
            Assert.StartsWith("Serving", server.StandardOutput.ReadLine());
        }

        private Process Mono(string arguments)
        {
            var psi = new ProcessStartInfo("mono", arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = dir,
            };
            // Pointing HOME into the temp directory makes SOLSARO write its log under dir/home,
            // where RunSolsaro looks for it, and keeps runs apart from the real profile.
            psi.EnvironmentVariables["HOME"] = Path.Combine(dir, "home");
            psi.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            // MONO_IOMAP=all makes Mono match file paths case-insensitively, so a file served as
            // qrsetup.exe can be read back as QRSetup.exe.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        private (int exitCode, string output, string log) RunSolsaro(string version, string typed = null)
        {
            using (Process solsaro = Mono(Path.Combine(dir, "app", "SOLSARO.exe") + " " + version))
            {
                if (typed != null) solsaro.StandardInput.WriteLine(typed); // the version prompt, when none is passed
                solsaro.StandardInput.Close(); // its "Press any key" prompts read from here
                // Output is read asynchronously before waiting, so a full stdout pipe cannot stall
                // SOLSARO while the test is blocked in WaitForExit.
                var output = solsaro.StandardOutput.ReadToEndAsync();
                if (!solsaro.WaitForExit(60000))
                {
                    solsaro.Kill();
                    throw new TimeoutException("SOLSARO did not finish: " + output.Result);
                }
                // Single throws unless exactly one log exists, which catches both a missing log
                // and leftovers from more than one run.
                string log = Directory.GetFiles(Path.Combine(dir, "home"), "Install-*.log", SearchOption.AllDirectories).Single();
                return (solsaro.ExitCode, output.Result, File.ReadAllText(log));
            }
        }

        [Fact]
        public void VersionOnTheServerIsDownloadedAndTheSetupStepRuns()
        {
            var (exitCode, output, log) = RunSolsaro("2.1.14.000");

            Assert.Equal(0, exitCode);
            Assert.Contains("Download completed successfully.", output);
            Assert.Equal("setup 2.1.14.000", File.ReadAllText(Path.Combine(dir, "app", "QRSetup.exe")));
            Assert.Contains("Setup file downloaded successfully.", log);
            Assert.Contains("Checking for running BelmeRo processes", log);
            // Mono has no advapi32.dll: the elevation check throws and the setup step logs the failure.
            Assert.Contains("Setup failed: advapi32.dll", log);
            Assert.Contains("BelmeRo setup has finished.", output);
        }

        // With no arguments, the version typed at the prompt is the one compared with the BelmeRo.exe beside SOLSARO
        // (here a copy of SOLSARO.exe, version 1.0.0.0).
        [Fact]
        public void VersionTypedAtThePromptIsComparedWithTheInstalledProgram()
        {
            File.Copy(Path.Combine(dir, "app", "SOLSARO.exe"), Path.Combine(dir, "app", "BelmeRo.exe"));
            // An empty version leaves only a trailing space after the path, so SOLSARO gets no
            // argument and reads "2114000" from the prompt, shown back as QR2114000.
            var (exitCode, output, log) = RunSolsaro("", "2114000");

            Assert.Contains("Version Entered: QR2114000", output);
            Assert.Contains("Current Version: 1000", log);
            Assert.DoesNotContain("Current Version comparison failed", log);
        }

        [Fact]
        public void VersionMissingFromTheServerFailsAfterThreeAttempts()
        {
            var (exitCode, output, log) = RunSolsaro("2115000");

            Assert.Equal(0, exitCode);
            // Three separate log lines carrying the 404 message, one for each download attempt,
            // are expected.
            Assert.Equal(3, log.Split('\n').Count(l => l.Contains("Download failed: The remote server returned an error: (404) Not Found.")));
            Assert.Contains("Downloading setup failed. Directing user to contact Support.", log);
            Assert.Contains("Update failed, please retry or contact Support", output);
            Assert.DoesNotContain("Setup file downloaded successfully.", log);
        }

        public void Dispose()
        {
            // Kill throws on a process that has already exited, hence the check.
            if (!server.HasExited)
            {
                server.Kill();
            }
            server.WaitForExit();
            server.Dispose();
            Directory.Delete(dir, true);
        }
    }
}
