/*
 * Starts a county appraiser agent for the property on a background thread and keeps the form
 * responsive until the agent reports back. RunCounty builds a key such as "FL-ALACHUA" from the
 * form's hd record and picks an agent for that county. For any other county it opens the appraiser
 * URL from GetAppraiserURL, or tells the user none is on file. The agent fills the HomeDetails
 * passed in, the form pumps messages until that object's Finished flag is set or the thread ends,
 * and the results then go to PopulateControls. The CountyThread field marks a run as active, and
 * the two click handlers open modal dialogs.
 */
namespace CyviRix {
    using AngleSharp;
    using AngleSharp.Html.Parser;
    using DocumentFormat.OpenXml.VariantTypes;
    using CyviRix.Automation;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;
    using static CyviRix.EllaNia.QRFrontDoorClient;

    public partial class FormPropertyDetails : Form {

        #region Counties


        /// <summary>
        /// Runs one county lookup for hdCounty and returns only after the agent has finished or
        /// stopped, so a caller on the UI thread blocks here while the window keeps repainting. A
        /// call made while another run is tracked first asks whether to abort that run. The county
        /// is chosen from the form's hd record, while the agent reads and writes hdCounty, so both
        /// must describe the same property for the results to match.
        /// </summary>
        private void RunCounty(HomeDetails hdCounty) {
            // A non-null CountyThread means an earlier call started an agent and has not yet
            // reached the line that clears the field. This can happen when a click, handled during
            // the earlier call's DoEvents loop, calls RunCounty again.
            if (CountyThread != null) {
                DialogResult dialogResult = MessageBox.Show("The County Appraiser Agent is already running. Would you like to stop it?", "Active Process Detected", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes) {
                    // Abort raises a ThreadAbortException inside the agent thread. In the agent
                    // lambdas below, the catch blocks log it like any other error, and it then
                    // carries on up and ends the thread. Clearing the field right after lets the
                    // earlier call's wait loop see null and stop waiting.
                    CountyThread.Abort();
                    CountyThread = null;
                } else {
                    // Answering No leaves the running agent alone and returns before hdCounty is
                    // reset below, so the data that agent is still writing is not cleared under
                    // it.
                    return;
                }
            }

            // Fresh empty lists replace whatever an earlier run left behind, so garage and porch,
            // deck or patio entries from another lookup cannot carry over. PopulateControls later
            // gets non-null lists even when the agent adds nothing.
            hdCounty.GarageList = new List<Garages>();
            hdCounty.PorchDeckPatio = new List<string>();

            // Finished must be false before the thread starts because the wait loop tests it. If
            // it were still true from an earlier run, the loop would end at once and
            // PopulateControls would show stale or partial data.
            hdCounty.Finished = false;
            hdCounty.Error = false;


            // Only a two-letter state code starts an agent or opens a URL. A value such as
            // "Florida" skips everything below, so nothing runs and PopulateControls is not
            // called, though hdCounty has already been reset above.
            if (hd.State.Length == 2) {
                // Both parts are upper-cased and joined with a hyphen. For example, State "fl" and
                // County "Palm Beach" give "FL-PALM BEACH", which matches a case below. The county
                // text must match the case label's spelling exactly, apart from letter case.
                string query = hd.State.ToUpper() + "-" + hd.County.ToUpper();
                // CountyThread is always null when control reaches this switch, because the check
                // above either clears it or returns. Each named case assigns a new, unstarted
                // thread. The default case assigns none, and that is how the code below tells the
                // two outcomes apart.
                switch (query) {
                    // Most cases follow this pattern. An agent object is built from client,
                    // hdCounty and Chrome as the browser type, OpenCounty is run, and any
                    // exception it throws is logged instead of leaving the thread.
                    case "FL-ALACHUA":
                        // Star a new thread

                        CountyThread = new Thread(() => {
                            // The using block disposes the agent after OpenCounty returns or after
                            // its exception has been logged. The catch sits inside the using, so
                            // agent is still in scope there. The constructor runs outside the try,
                            // so an exception from the constructor is not caught by this catch.
                            using (T_CountyAlachua agent = new T_CountyAlachua(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    // This runs the whole lookup on the agent thread. The wait
                                    // loop on the UI thread ends as soon as hdCounty.Finished is
                                    // true or this thread stops running.
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    // Two log writes are made. The first is a one-line notice in
                                    // the shared "HandsFree" log that names the county and the
                                    // agent's own log file. The second writes the message and
                                    // stack trace into that agent-specific file.
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    // Same agent pattern as the Alachua case, with the Baker agent type. The
                    // county agent cases that follow differ only in the agent class they
                    // construct.
                    case "FL-BAKER":
                        CountyThread = new Thread(() => {
                            using (T_CountyBaker agent = new T_CountyBaker(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-BAY":
                        CountyThread = new Thread(() => {
                            using (T_CountyBay agent = new T_CountyBay(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-BRADFORD":
                        CountyThread = new Thread(() => {
                            using (T_CountyBradford agent = new T_CountyBradford(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-BREVARD":
                        CountyThread = new Thread(() => {
                            using (T_CountyBrevard agent = new T_CountyBrevard(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-BROWARD":
                        CountyThread = new Thread(() => {
                            using (T_CountyBroward agent = new T_CountyBroward(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-CALHOUN":
                        CountyThread = new Thread(() => {
                            using (T_CountyCalhoun agent = new T_CountyCalhoun(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-CHARLOTTE":
                        // Star a new thread

                        CountyThread = new Thread(() => {
                            using (T_CountyCharlotte agent = new T_CountyCharlotte(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-CITRUS":
                        CountyThread = new Thread(() => {
                            using (T_CountyCitrus agent = new T_CountyCitrus(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-CLAY":
                        CountyThread = new Thread(() => {
                            using (T_CountyClay agent = new T_CountyClay(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-COLLIER":
                        // Star a new thread
                        CountyThread = new Thread(() => {
                                using (T_CountyCollier agent = new T_CountyCollier(client, hdCounty, BrowserType.Chrome)) {
                                    try {
                                        agent.OpenCounty();

                                    } catch (Exception e) {
                                        Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                        Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                    }
                                }
                            });
                        break;
                    case "FL-DUVAL":
                        // Star a new thread
                        CountyThread = new Thread(() => {
                                using (T_CountyDuval agent = new T_CountyDuval(client, hdCounty, BrowserType.Chrome)) {
                                    try {
                                        agent.OpenCounty();

                                    } catch (Exception e) {
                                        Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                        Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                    }
                                }
                            });
                        break;
                    case "FL-ESCAMBIA":
                        // Star a new thread
                        CountyThread = new Thread(() => {
                            using (T_CountyEscambia agent = new T_CountyEscambia(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    // Cases written like this one call a static OpenCounty with hdCounty only. No
                    // agent object, client or browser type is passed in, and this code wraps no
                    // try/catch around the call, so any exception that OpenCounty lets out is not
                    // caught here.
                    case "FL-GULF":
                        CountyThread = new Thread(() => T_CountyGulf.OpenCounty(hdCounty));
                        break;
                    case "FL-FLAGLER":
                        // Star a new thread
                        CountyThread = new Thread(() => {
                            using (T_CountyFlagler agent = new T_CountyFlagler(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-FRANKLIN":
                        // Static-call pattern, like Gulf. This thread runs
                        // T_CountyFranklin.OpenCounty on hdCounty directly.
                        CountyThread = new Thread(() => T_CountyFranklin.OpenCounty(hdCounty));
                        break;
                    case "FL-HAMILTON":
                        CountyThread = new Thread(() => T_CountyHamilton.OpenCounty(hdCounty));
                        break;
                    case "FL-HARDEE":
                        CountyThread = new Thread(() => T_CountyHardee.OpenCounty(hdCounty));
                        break;
                    case "FL-HENDRY":
                        CountyThread = new Thread(() => T_CountyHendry.OpenCounty(hdCounty));
                        break;
                    case "FL-HILLSBOROUGH":
                        // Star a new thread
                        CountyThread = new Thread(() => {
                            using (T_CountyHillsborough agent = new T_CountyHillsborough(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    // The key keeps the space from the county name, so hd.County must read "Indian
                    // River" (in any letter case) to reach this case. Any other spelling falls to
                    // the default branch.
                    case "FL-INDIAN RIVER":
                        CountyThread = new Thread(() => T_CountyIndianRiver.OpenCounty(hdCounty));
                        break;
                    case "FL-JACKSON":
                        CountyThread = new Thread(() => T_CountyJackson.OpenCounty(hdCounty));
                        break;
                    case "FL-JEFFERSON":
                        CountyThread = new Thread(() => T_CountyJefferson.OpenCounty(hdCounty)); 
                        break;
                    case "FL-LAKE":
                        // Star a new thread
                        CountyThread = new Thread(() => T_CountyLake.OpenCounty(hdCounty));
                        break;
                    case "FL-LEE":
                        // Star a new thread
                        CountyThread = new Thread(() => {
                            using (T_CountyLee agent = new T_CountyLee(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-LEVY":
                        CountyThread = new Thread(() => T_CountyLevy.OpenCounty(hdCounty)); 
                        break;
                    case "FL-MANATEE":
                        // Star a new thread
                        CountyThread = new Thread(() => {
                            using (T_CountyManatee agent = new T_CountyManatee(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-MARION":
                        // Star a new thread
                        CountyThread = new Thread(() => {
                            using (T_CountyMarion agent = new T_CountyMarion(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-MARTIN":
                        CountyThread = new Thread(() => T_CountyMartin.OpenCounty(hdCounty));
                        break;
                    // The county part can contain its own hyphen. County "Miami-Dade" with state
                    // "FL" yields "FL-MIAMI-DADE", because the key is plain concatenation and is
                    // never split.
                    case "FL-MIAMI-DADE":
                        CountyThread = new Thread(() => {
                        // Same agent pattern as above, built with client, hdCounty and Chrome,
                        // with errors written to the HandsFree log and to the agent's own log
                        // file.
                        using (T_CountyMiamiDade agent = new T_CountyMiamiDade(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-MONROE":
                        CountyThread = new Thread(() => T_CountyMonroe.OpenCounty(hdCounty));
                        break;
                    case "FL-NASSAU":
                        CountyThread = new Thread(() => {
                            using (T_CountyNassau agent = new T_CountyNassau(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-OKEECHOBEE":
                        // Star a new thread
                        CountyThread = new Thread(() => {
                            using (T_CountyOkeechobee agent = new T_CountyOkeechobee(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-ORANGE":
                        // Star a new thread
                        CountyThread = new Thread(() => {
                            using (T_CountyOrange agent = new T_CountyOrange(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-OSCEOLA":
                        // Star a new thread
                        CountyThread = new Thread(() => {
                            using (T_CountyOsceola agent = new T_CountyOsceola(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-PALM BEACH":
                        // Star a new thread
                        CountyThread = new Thread(() => {
                            using (T_CountyPalmBeach agent = new T_CountyPalmBeach(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-PASCO":
                        // This static call is the only one in the switch that also receives
                        // client, alongside hdCounty.
                        CountyThread = new Thread(() => T_CountyPasco.OpenCounty(hdCounty, client));
                        break;
                    case "FL-PINELLAS":
                        CountyThread = new Thread(() => {
                        using (T_CountyPinellas agent = new T_CountyPinellas(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-POLK":
                        // Star a new thread
                        CountyThread = new Thread(() => {
                            using (T_CountyPolk agent = new T_CountyPolk(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    // Two-word county. The key must be "FL-SANTA ROSA", with a single space, for
                    // this agent to run.
                    case "FL-SANTA ROSA":
                        // Star a new thread
                        CountyThread = new Thread(() => {
                        using (T_CountySantaRosa agent = new T_CountySantaRosa(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-SARASOTA":
                        CountyThread = new Thread(() => {
                            using (T_CountySarasota agent = new T_CountySarasota(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    // The county must be spelled out as "Saint Johns". An abbreviated form such as
                    // "St. Johns" produces a different key and goes to the default branch.
                    case "FL-SAINT JOHNS":
                        CountyThread = new Thread(() => {
                            using (T_CountySaintJohns agent = new T_CountySaintJohns(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    // Same "SAINT" spelling rule as Saint Johns applies. This case uses the
                    // static-call pattern.
                    case "FL-SAINT LUCIE":
                        CountyThread = new Thread(() => T_CountySaintLucie.OpenCounty(hdCounty)); 
                        break;
                    case "FL-SEMINOLE":
                        // Star a new thread
                        CountyThread = new Thread(() => {
                            using (T_CountySeminole agent = new T_CountySeminole(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-TAYLOR":
                        CountyThread = new Thread(() => T_CountyTaylor.OpenCounty(hdCounty)); 
                        break;
                    case "FL-VOLUSIA":
                        // Star a new thread
                        CountyThread = new Thread(() => {
                            using (T_CountyVolusia agent = new T_CountyVolusia(client, hdCounty, BrowserType.Chrome)) {
                                try {
                                    agent.OpenCounty();

                                } catch (Exception e) {
                                    Logging.writeLog($"Error occurred in {agent.CountyName} HF and recorded to the {agent.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog($"ERROR - {e.Message}{Environment.NewLine}{e.StackTrace}", agent.LogFileName);
                                }
                            }
                        });
                        break;
                    case "FL-WALTON":
                        // Last named case. Walton uses the static-call pattern with hdCounty only.
                        CountyThread = new Thread(() => T_CountyWalton.OpenCounty(hdCounty));
                        break;
                    // Counties without an agent get no thread. Instead, the user is sent to the
                    // county appraiser's website, or told that no address is on file.
                    default: {
                        // The lookup uses hdCounty's state and county, not the upper-cased key
                        // built from hd. A blank or whitespace-only result counts as no URL.
                        string AppraiserUrl = GetAppraiserURL(hdCounty.State, hdCounty.County);
                        if (!string.IsNullOrWhiteSpace(AppraiserUrl)) {
                            // Process.Start with a URL string opens it in the system's default
                            // handler, usually the web browser. The method then returns at the
                            // null check below, without waiting and without calling
                            // PopulateControls.
                            Process.Start(AppraiserUrl);
                        } else {
                            // The message box is owned by a new form with TopMost set, so the box
                            // appears in front of other windows instead of behind them.
                            MessageBox.Show(new Form() { TopMost = true }, $"We don't appear to have the URL for this {hdCounty.County} county on file." + Environment.NewLine + "If you'd like to see this county added, please go to Help, the Contact Support and send us the State, County, and URL.", "Sorry!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    }
                }

                // A null thread here means the default branch ran, so there is nothing to start or
                // wait for, and the form's controls are left as they are.
                if (CountyThread == null) {
                    return;
                }

                // The apartment state can be set only before Start. Calling SetApartmentState on a
                // thread that has already started throws, so this order must stay.
                CountyThread.SetApartmentState(ApartmentState.STA);

                // As a background thread, the agent does not keep the process alive. Closing the
                // application ends it without waiting for the lookup to finish.
                CountyThread.IsBackground = true;

                // From here the agent runs alongside the UI thread and writes into hdCounty while
                // the loop below polls that object's Finished flag.
                CountyThread.Start();

                // The form waits here until the agent thread sets Finished on hdCounty.
                // Application.DoEvents keeps the window painting and answering input while it
                // waits. The loop also ends when the agent thread stops without setting Finished,
                // as happens on its failure paths.
                while (!hdCounty.Finished && CountyThread != null && CountyThread.IsAlive) {
                    // Each pass handles pending window messages and then checks again. A click
                    // handled here can call RunCounty again, and if that nested call aborts this
                    // thread and clears CountyThread, the null check in the loop condition ends
                    // this wait once the nested call returns.
                    Application.DoEvents();
                }

                // Clearing the field tells later calls that no run is active. The agent thread may
                // still be alive if it set Finished before returning, for example while its using
                // block disposes the agent.
                CountyThread = null;

                // This also runs when the thread ended without setting Finished, such as after a
                // logged exception or an abort. In that case PopulateControls receives whatever
                // the agent had filled in by then, with the lists at least empty rather than null.
                PopulateControls(hdCounty);

            }
        }
        #endregion



        /// <summary>
        /// Opens the property details error report for the current hd record as a modal dialog over
        /// this form.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // When QRGlobals.client is null, or its Id is null, the report form receives 0 as the
            // client id instead of throwing.
            using (var flrpde = new FormReportPropertyDetailsError(hd, QRGlobals.client?.Id ?? 0)) {
                // CenterParent takes effect because ShowDialog below is given this form as the
                // owner.
                flrpde.StartPosition = FormStartPosition.CenterParent;
                // ShowDialog blocks until the report form closes. A form shown modally is hidden
                // but not disposed when it closes, so the using block is what releases it.
                flrpde.ShowDialog(this);
            }
        }

        /// <summary>
        /// Shows a picture of example roof shapes in a modal FormPix window.
        /// </summary>
        private void pbRoofShape_Click(object sender, EventArgs e) {
            // The image comes from the application's embedded resources. The using block disposes
            // the dialog once ShowDialog returns.
            using (var pd = new FormPix(Properties.Resources.roof_shape_types)) {
                // The title is set before the window is shown, so it is already in place when the
                // dialog opens.
                pd.Text = "Roof Shape Examples";
                // The modal call keeps this form inactive until the example window is closed.
                pd.ShowDialog(this);
            }
        }
    }
}
