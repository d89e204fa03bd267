using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BelmeRo.Tests
{
    // Open Website, in the main window against the front-door stand-in (MainWindow), with a real Chromium (as in
    // BrowserTests). The carrier's site is a page served on this machine, at the address the test's own agency file
    // gives the carrier.
    public class OpenWebsiteTests : IClassFixture<MainWindow>
    {
        private readonly MainWindow m;

        public OpenWebsiteTests(MainWindow m)
        {
            this.m = m;
        }

        // Open Website > Tower Hill goes to Tower Hill's address in the agency's data, and signs in there with the stored
        // login (the login page's Next sends its agency id and user name).
        [Fact]
        public void OpenWebsiteTowerHillGoesToTheCarrierAddressAndSignsIn()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            List<string> asked = new List<string>();
            HttpListener carrier = new HttpListener();
            carrier.Prefixes.Add("http://127.0.0.1:" + port + "/");
            carrier.Start();
            Task.Run(() =>
            {
                while (carrier.IsListening)
                {
                    HttpListenerContext call;
                    try { call = carrier.GetContext(); } catch { return; }
                    lock (asked) asked.Add(call.Request.Url.PathAndQuery);
                    byte[] page = Encoding.UTF8.GetBytes("<html><body><form action='/agents/next'>" +
                        "<label for='txtAgency'>Agency ID</label><input type='text' id='txtAgency' name='agency'>" +
                        "<label for='txtUser'>User Name</label><input type='text' id='txtUser' name='user'>" +
                        "<label for='txtPassword'>Password</label><input type='password' id='txtPassword'>" +
                        "<button type='submit'>Next</button></form></body></html>");
                    call.Response.ContentType = "text/html";
                    call.Response.OutputStream.Write(page, 0, page.Length);
                    call.Response.Close();
                }
            });

            string folder = Path.Combine(m.Dir, "frontdoor");
            JObject agency = JObject.Parse(File.ReadAllText(Path.Combine(folder, "agency.json")));
            agency["CarrierURLs"] = new JArray(new JObject { ["Carrier_Id"] = "a0fec7eb-33b1-11ea-b9f6-000d3a7ae61a", ["URL"] = "http://127.0.0.1:" + port + "/agents/login" });
            File.WriteAllText(Path.Combine(folder, "agency.json"), agency.ToString());
            Directory.CreateDirectory(Path.Combine(folder, "store", "CarrierLogin"));
            File.WriteAllText(Path.Combine(folder, "store", "CarrierLogin", "1.json"), new JObject
            {
                ["Id"] = 1, ["SiteLogin_Id"] = Guid.NewGuid(), ["SiteName"] = "Tower Hill", ["AgencyId"] = "TH0042", ["Username"] = "th-agent", ["Password"] = "th-password"
            }.ToString());

            // The browser the program starts carries this mark in its environment, so that the test can end it.
            string mark = "BELMERO_TEST_BROWSER=" + m.Dir;
            Environment.SetEnvironmentVariable("BELMERO_TEST_BROWSER", m.Dir);
            try
            {
                m.Run(() => m.Call("mnuTowerHill_Click", m.Window, EventArgs.Empty));
            }
            finally
            {
                Environment.SetEnvironmentVariable("BELMERO_TEST_BROWSER", null);
                carrier.Stop();
                // The program leaves the carrier's browser open for the agent (and ends only its driver).
                foreach (Process process in Process.GetProcesses())
                    using (process)
                    {
                        try
                        {
                            if (File.ReadAllText("/proc/" + process.Id + "/environ").Split('\0').Contains(mark))
                                process.Kill();
                        }
                        catch (Exception) { } // a process that ended meanwhile
                    }
            }
            lock (asked)
            {
                Assert.Equal("/agents/login", asked.First());
                Assert.Contains("/agents/next?agency=TH0042&user=th-agent", asked);
            }
        }
    }
}
