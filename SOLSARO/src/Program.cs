/*
 * A console updater that reinstalls or upgrades the application from a downloaded setup program.
 * Main takes a version from the first argument or from a timed prompt, builds a download URL on
 * the configured update server and fetches the setup file next to its own executable, with up to
 * three attempts. It then reads registry uninstall entries to judge a per-user or per-machine
 * install, stops running copies of the application, compares the installed file version with the
 * requested one, and runs setup with a matching set of Windows Installer properties. The exit code
 * and a second version check can relaunch setup interactively. Every step writes to a timestamped
 * log file through Log, and hosts whose name contains the marker string skip pauses and recovery
 * notes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;

namespace SOLSARO
{
    internal class Program
    {
        // Import the MsiEnumRelatedProducts function from msi.dll
        [DllImport("msi.dll", CharSet = CharSet.Auto)]
        private static extern int MsiEnumRelatedProducts(string lpUpgradeCode, int dwReserved, int iProductIndex, StringBuilder lpProductBuf);

        // Look up the install locations of the given product codes in the registry
        private static Dictionary<string, string> GetInstallLocationsByProductCodes(List<string> productCodes)
        {
            // Maps each product code to its InstallLocation. Only codes with a registry entry and
            // a non-empty location get a key, so the result may be empty.
            var installLocations = new Dictionary<string, string>();

            // Each code is looked up on its own, so a failing lookup drops only that code and the
            // loop goes on to the next one.
            foreach (var productCode in productCodes)
            {
                try
                {
                    // The uninstall entry is a subkey under HKLM named by the braced product code.
                    string subKeyPath = $@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{productCode}";
                    // OpenSubKey opens read-only and returns null when the key does not exist. The
                    // null check below then skips that code.
                    using (var productKey = Registry.LocalMachine.OpenSubKey(subKeyPath))
                    {
                        if (productKey != null)
                        {
                            // The "as string" cast gives null for a missing or non-string value,
                            // so such entries are handled like an empty location.
                            var installLocation = productKey.GetValue("InstallLocation") as string;
                            if (!string.IsNullOrEmpty(installLocation))
                            {
                                // Indexer assignment means a code listed twice overwrites its
                                // earlier entry instead of throwing.
                                installLocations[productCode] = installLocation;
                            }
                        }
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    // Access-denied errors are skipped just like any other failure below.
                    continue;
                }
                catch (Exception)
                {
                    // Any other registry error also skips this product code silently.
                    continue;
                }
            }

            // Callers only use the values, so a missing entry simply leaves an install type
            // undecided.
            return installLocations;
        }

        // Define the log file directory and file name
        private static string LogDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\QRDocs\\BelmeRo\\InstallLogs";
        /// <summary>
        /// Taken once at type initialization, so all lines of one run go to one file. The time
        /// format has no colons, so the name is valid on Windows.
        /// </summary>
        private static string curDate = DateTime.UtcNow.ToString("yyyy-MM-ddTHHmmssZ"); // Use 'T' and 'Z' for ISO format
        private static string InstallFileName = "Install-" + curDate + ".log";
        /// <summary>
        /// Static initializers run in textual order, so LogDirectory and curDate are already set
        /// when this path is built.
        /// </summary>
        private static string InstallLog = Path.Combine(LogDirectory, InstallFileName);

        /// <summary>
        /// Runs the whole update in one pass: pick a version, download, classify the existing
        /// install, stop processes, run setup, check the result, then start the app or exit.
        /// </summary>
        static void Main(string[] args)
        {
            // Read once. Hosts whose name contains the marker string skip key waits, exit-code
            // handling and recovery notes, so they never block on console input.
            string hostName = Dns.GetHostName();

            // Create the log directory if it does not exist
            if (!Directory.Exists(LogDirectory))
            {
                try
                {
                    // Log needs this folder. File.AppendText does not create folders.
                    Directory.CreateDirectory(LogDirectory);
                }
                catch (Exception)
                {
                    // With logging off, every later Log call only prints a notice to the console.
                    writeLogs = false;
                }
            }

            // This is the first log line. The file name was fixed when the class was initialized.
            Log("Initializing Update | Arguments Passed " + args.Length.ToString());

            string appPath = "";
            string setupFilePath = "";
            try
            {
                // The setup file is saved beside this executable. If this throws, both paths stay
                // empty strings and the run continues after the recovery note.
                appPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                setupFilePath = Path.Combine(appPath, "QRSetup.exe");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Updating BelmeRo Error: Unable to determine the current install location for BelmeRo. Press any key to exit.......");
                Log("Updating BelmeRo Error: Unable to determine the current install location for BelmeRo using Executing Assembly.");
                Log(ex.Message);
                // On marker hosts there is no recovery note and no key wait, so the run carries on
                // without a user.
                if (!hostName.Contains("QRBOT"))
                {
                    RecoveryDocs();
                    Console.ReadKey();
                }
            }

            // Product codes looked up under the uninstall key to find where an existing install
            // lives.
            List<string> ProductCodes = new List<string>
            {
                "{2BD411F9-80D2-4851-8538-86B6CBF8AFAE}",
                "{0955A7A9-75B6-46C5-AACC-4D1E0BB25B39}",
                "{3FC75060-B224-4088-942B-8A7BFD5C8E51}",
                "{F7C0D565-605E-429C-96F3-64604EB3852B}",
                "{DE8F7C12-2506-4ABE-8B55-2B12582DB3C1}",
                "{26619C44-123D-473E-8855-43F431218733}",
                "{E7508363-478E-44F0-9B2F-3D97A83FEB9A}",
                "{219CF49B-7346-4350-BA9D-96707CB49269}"
            };

            string versionPassed = "";
            string fileDescription = "";
            // Stays null until a version comparison parses the requested digits.
            int? versionPassedInt = null;
            bool isUserInstall = false;
            bool isMachineInstall = false;
            bool versionMatches = false;
            bool showResults = false;
            string versionDownloaded = "";
            // Declared outside the retry loop and counted down by the polling loop, so the 1500
            // seconds are one budget shared by all attempts.
            int maxWaitSeconds = 1500; // Updates sometimes take quite a while. Wait up to 25 minutes for the download.
            bool downloadSuccessful = false; 

            string installFilePath = appPath; // Assuming 'appPath' is the current application directory
            // Path of the installed main executable. Its file version is compared with the
            // requested version before and after setup.
            string existPath = Path.Combine(installFilePath, "BelmeRo.exe");
            string appDirPath = appPath;
            // Install locations under this folder count as per-user installs.
            string QRAppDataDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Install locations under this folder count as per-machine installs.
            string programFilesX86 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);

            string downloadUrl = "";
            // The UpdateServer app setting wins. The literal is used only when the setting is
            // absent.
            string updateServer = System.Configuration.ConfigurationManager.AppSettings["UpdateServer"] ?? "https://updates.vendor.example";

            // Report download progress on the console
            void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs ax)
            {
                // The carriage return redraws one console line. TotalBytesToReceive is -1 when the
                // server sends no length.
                Console.Write($"\rDownload progress: {ax.ProgressPercentage}% ({ax.BytesReceived}/{ax.TotalBytesToReceive} bytes)");
            }

            // Only the first argument is read. Any further arguments are ignored.
            if (args.Length == 0)
            {
                Console.WriteLine("No Version Passed.");
                // Prompt the user for input
                Console.WriteLine("Please enter the BelmeRo version you would like installed (e.g., 2114000 or 2.1.14.000): ");
                // Returns null when 30 seconds pass with no line entered, which falls into the
                // "latest" branch.
                string input = GetInputWithTimeout(30);

                if (string.IsNullOrWhiteSpace(input))
                {
                    Console.WriteLine("No input provided. Using the latest version.");
                    // The "Install" value marks a latest-version run. The post-install version
                    // check skips it, and the pre-install parse of it fails, so versionMatches
                    // stays false.
                    downloadUrl = updateServer + "/latest/base/qrsetup.exe";
                    versionPassed = "Install";
                }
                else
                {
                    // Clean and re-add the "QR" prefix with proper concatenation
                    string cleanedInput = Regex.Replace(input, @"\D", ""); // Remove non-numeric characters
                    downloadUrl = updateServer + "/updates/qr" + cleanedInput + "/qrsetup.exe";
                    versionPassed = "QR" + cleanedInput;
                    Console.WriteLine("Version Entered: " + versionPassed);
                }
            }
            else
            {
                // Clean and re-add the "QR" prefix for command-line arguments
                string cleanedArg = Regex.Replace(args[0], @"\D", ""); // Remove non-numeric characters
                // An argument with no digits leaves cleanedArg empty. The URL folder is then just
                // "qr" and versionPassed is "QR", whose empty digit string later makes the version
                // parse throw.
                downloadUrl = updateServer + "/updates/qr" + cleanedArg + "/qrsetup.exe";
                versionPassed = "QR" + cleanedArg;
                Console.WriteLine("Version Passed: " + versionPassed);
            }

            // Same path as setupFilePath. The downloaded file is the one read and run below.
            string inputfilepath = Path.Combine(appDirPath, "QRSetup.exe");

            Console.WriteLine($"Please do not close this window....");
            Console.WriteLine($"BelmeRo is updating to Version: {versionPassed}");

            Log("AppPath: " + appPath);
            int retryCount = 0;
            int downloadAttempts = 3;
            int delay = 2000; // milliseconds
            // Ends after the third counted failure or the first successful download.
            while (retryCount < downloadAttempts && !downloadSuccessful)
            {
                try
                {
                    // Fresh for each attempt. The completion handler sets it so the polling loop
                    // below can stop early.
                    bool downloadFinished = false;
                    // A new client per attempt, so handlers attached in an earlier attempt do not
                    // fire again.
                    using (WebClient client = new WebClient())
                    {
                        Console.WriteLine("Downloading Update File To: " + setupFilePath);
                        Log("Download Location: " + setupFilePath);
                        try
                        {
                            // ServicePointManager is process-wide, so this forces TLS 1.2 on every
                            // later connection the process makes.
                            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                            // Set up event handlers for progress and completion
                            client.DownloadProgressChanged += WebClient_DownloadProgressChanged;
                            // The handler runs on another thread when the download ends. It writes
                            // downloadSuccessful and downloadFinished, which the polling loop
                            // reads.
                            client.DownloadFileCompleted += (sender, e) =>
                            {
                                if (e.Cancelled)
                                {
                                    Console.WriteLine("\nDownload was canceled.");
                                    Log("Download was cancelled by the user.");
                                }
                                else if (e.Error != null)
                                {
                                    Console.WriteLine("\nDownload failed: " + e.Error.Message);
                                    Log("Download failed: " + e.Error.Message);
                                }
                                else
                                {
                                    Console.WriteLine("\nDownload completed successfully.");
                                    downloadSuccessful = true;
                                }
                                downloadFinished = true;
                            };

                            // Start the asynchronous download
                            Console.WriteLine("Starting download...");
                            Log("Starting download...");
                            // Returns at once. Only synchronous failures, such as a malformed URI,
                            // reach the catch below. Transfer errors arrive through e.Error.
                            client.DownloadFileAsync(new Uri(downloadUrl), setupFilePath);

                        }
                        catch (Exception ex)
                        {
                            // Synchronous start failure: wait five seconds and try once more on
                            // the same client within this attempt.
                            Console.WriteLine($"Initial download failed, waiting 5 seconds and trying again.");
                            Console.WriteLine($"Reason: " + ex.ToString());
                            Log($"Initial download failed, waiting 5 seconds and trying again.");
                            Log($"Reason: " + ex.ToString());
                            Thread.Sleep(5000);

                            // Second attempt to download with the same method
                            try
                            {
                                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                                // Set up event handlers for progress and completion
                                client.DownloadProgressChanged += WebClient_DownloadProgressChanged;
                                client.DownloadFileCompleted += (sender, e) =>
                                {
                                    if (e.Cancelled)
                                    {
                                        Console.WriteLine("\nDownload was canceled.");
                                        Log("Download was cancelled by the user.");
                                    }
                                    else if (e.Error != null)
                                    {
                                        Console.WriteLine("\nDownload failed: " + e.Error.Message);
                                        Log("Download failed: " + e.Error.Message);
                                    }
                                    else
                                    {
                                        Console.WriteLine("\nDownload completed successfully.");
                                        downloadSuccessful = true;
                                    }
                                    downloadFinished = true;
                                };

                                // Start the asynchronous download
                                Console.WriteLine("Attempting download again...");
                                Log("Attempting download again...");
                                // Same start as the first try. If this also throws, the polling
                                // loop below waits out the remaining budget or a completion event.
                                client.DownloadFileAsync(new Uri(downloadUrl), setupFilePath);

                            }
                            catch (Exception ex2)
                            {
                                Console.WriteLine("An error occurred: " + ex2.Message);
                                Log("Second Download Attempt Failed: " + ex2.Message);
                            }
                        }


                        // Polls once a second. It stops on success, on a completion event of any
                        // kind, or once the shared budget runs out. Example: if the first attempt
                        // used 1400 seconds, later attempts get about 100 seconds.
                        while (!downloadSuccessful && !downloadFinished && maxWaitSeconds >= 0)
                        {
                            Thread.Sleep(1000); // Check every second
                            maxWaitSeconds--;
                        }

                        // A failed or timed-out attempt counts toward the three attempts. A
                        // success ends the while loop.
                        if (!downloadSuccessful)
                        {
                            retryCount++;
                        }
                    }
                }
                catch
                {
                    // Catches exceptions outside the inner try, such as creating the client, and
                    // counts them as an attempt too.
                    retryCount++;
                    Console.WriteLine($"Retrying download... Attempt {retryCount}");
                    delay *= 2; // Exponentially increase retry delay
                }
            }

            // Everything from here on needs the setup file. Otherwise the user is sent to Support.
            if (downloadSuccessful == true)
            {
                Console.WriteLine($"Checking for existing install(s). Please wait....");
                // Assuming 'ProductCodes' is a list of strings with relevant product codes:
                var installLocations = GetInstallLocationsByProductCodes(ProductCodes);
                // Each registry entry is classified on its own, so two entries can set both flags.
                // With no entries, the loop never runs and neither flag is set, even if appDirPath
                // alone would match.
                foreach (var installLocation in installLocations.Values)
                {
                    // The appDirPath check makes every entry count as per-user whenever this
                    // executable itself sits under local AppData.
                    if (installLocation.StartsWith(QRAppDataDir, StringComparison.OrdinalIgnoreCase) || appDirPath.StartsWith(QRAppDataDir, StringComparison.OrdinalIgnoreCase))
                    {
                        isUserInstall = true;
                        Log($"Current version is a Per-User install.");
                    }
                    else if (installLocation.StartsWith(programFilesX86, StringComparison.OrdinalIgnoreCase) || appDirPath.StartsWith(programFilesX86, StringComparison.OrdinalIgnoreCase))
                    {
                        isMachineInstall = true;
                        Log($"Current version is a Per-Machine install.");
                    }
                    else
                    {
                        Log($"Unable to determine if the current version is Per-User or Per-Machine install.");
                    }
                }

                Log("Setup file downloaded successfully.");
                Console.WriteLine($"Stopping existing BelmeRo processes, please wait.");
                // Stops running copies before setup runs, so setup can replace their files. The
                // true/false result is not used.
                KillQRProcesses();

                if (File.Exists(existPath))
                {
                    Log($"BelmeRo Application file found in: " + existPath);

                    try
                    {
                        string digitsOnly = Regex.Replace(FileVersionInfo.GetVersionInfo(existPath).FileVersion, @"[^0-9]", "");
                        string curVersionString = digitsOnly.Length >= 6 ? digitsOnly.Substring(0, 6) : digitsOnly;
                        string versionPassedDigits = Regex.Replace(versionPassed, @"[^0-9]", "");
                        // int.Parse throws on an empty digit string, as with "Install". The catch
                        // below then leaves versionMatches false.
                        versionPassedInt = int.Parse(versionPassedDigits.Length >= 6 ? versionPassedDigits.Substring(0, 6) : versionPassedDigits);
                        if (int.TryParse(curVersionString, out int currentVersion))
                        {
                            Log($"Current Version: " + currentVersion);
                            // A match means the same version is already installed, so setup gets a
                            // repair-style reinstall instead of a fresh install.
                            if (currentVersion == versionPassedInt)
                            {
                                versionMatches = true;
                            }
                        }
                    }
                    catch (Exception versionCompareEx)
                    {
                        Console.WriteLine($"Current Version comparison failed: " + versionCompareEx.Message);
                        Log($"Current Version comparison failed: " + versionCompareEx.Message);
                    }
                }

                // 4. Execute Installation and Handle Outcome
                try
                {
                    // The downloaded file's description is read here and decides, after setup,
                    // whether the app is started directly.
                    FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(inputfilepath);
                    fileDescription = fvi.FileDescription;
                    versionDownloaded = fvi.FileVersion;
                    ProcessStartInfo psi = new ProcessStartInfo();
                    psi.FileName = inputfilepath;
                    // The quoted text after /v holds Windows Installer properties. REINSTALL=ALL
                    // with REINSTALLMODE=vomus rewrites every feature, while ALLUSERS with
                    // MSIINSTALLPERUSER chooses a per-machine or per-user install.
                    if (versionMatches == true)
                    {
                        // The per-user branch needs a per-user entry and an executable that is not
                        // under Program Files (x86).
                        if (isUserInstall == true && !appPath.StartsWith(programFilesX86, StringComparison.OrdinalIgnoreCase))
                        {
                            Console.WriteLine($"Launching installation process.....");
                            Log($"Version of downloaded file: " + versionDownloaded);
                            Log($"Starting setup file with Per-User Arguments: /v\" /passive REINSTALL=ALL REINSTALLMODE=vomus InstallFlagsSet=1 MSIFASTINSTALL=1\"");
                            psi.Arguments = "/v\" /passive REINSTALL=ALL REINSTALLMODE=vomus InstallFlagsSet=1 MSIFASTINSTALL=1\"";
                        }
                        else if (IsProcessElevated() | (isMachineInstall == true) | appPath.StartsWith(programFilesX86, StringComparison.OrdinalIgnoreCase))
                        {
                            Console.WriteLine($"Launching installation process.....");
                            Log($"Version of downloaded file: " + versionDownloaded);
                            Log($"Starting setup file with Per-Machine Arguments: /v\" /passive REINSTALL=ALL REINSTALLMODE=vomus InstallFlagsSet=1 MSIFASTINSTALL=1\"");
                            psi.Arguments = "/v\" /passive REINSTALL=ALL REINSTALLMODE=vomus InstallFlagsSet=1 MSIFASTINSTALL=1\"";
                            psi.Verb = "runas";
                        }
                        else
                        {
                            Console.WriteLine($"Launching installation process.....");
                            Log($"Version of downloaded file: " + versionDownloaded);
                            Log($"Unable to determine Per-Machine or Per-User context.");
                            Log($"Starting setup with Per-User context: /v\" /passive REINSTALL=ALL REINSTALLMODE=vomus MSIFASTINSTALL=1\"");
                            // Fallback when neither context is known. It uses
                            // InstallFlagsAttempted in place of InstallFlagsSet and no runas verb.
                            psi.Arguments = "/v\" /passive REINSTALL=ALL REINSTALLMODE=vomus InstallFlagsAttempted=1 MSIFASTINSTALL=1\"";
                        }
                    }
                    else
                    {
                        // Fresh-install table. Its branch conditions are the same as in the
                        // reinstall table above.
                        if (isUserInstall == true && !appPath.StartsWith(programFilesX86, StringComparison.OrdinalIgnoreCase))
                        {
                            Console.WriteLine($"Launching installation process.....");
                            Log($"Version of downloaded file: " + versionDownloaded);
                            Log($"Starting setup file with Per-User Arguments: /v\" /passive MSIINSTALLPERUSER=1 ALLUSERS=2 ApplicationUsers=CurrentUserOnly InstallFlagsSet=1 MSIFASTINSTALL=1\"");
                            psi.Arguments = "/v\" /passive MSIINSTALLPERUSER=1 ALLUSERS=2 ApplicationUsers=CurrentUserOnly InstallFlagsSet=1 MSIFASTINSTALL=1\"";
                        }
                        else if (IsProcessElevated() | (isMachineInstall == true) | appPath.StartsWith(programFilesX86, StringComparison.OrdinalIgnoreCase))
                        {
                            Console.WriteLine($"Launching installation process.....");
                            Log($"Version of downloaded file: " + versionDownloaded);
                            Log($"Starting setup file with Per-Machine Arguments: /v\" /passive ALLUSERS=1 ApplicationUsers=AllUsers InstallFlagsSet=1 MSIFASTINSTALL=1\"");
                            // ALLUSERS=1 requests a per-machine install.
                            psi.Arguments = "/v\" /passive ALLUSERS=1 ApplicationUsers=AllUsers InstallFlagsSet=1 MSIFASTINSTALL=1\"";
                            psi.Verb = "runas";
                        }
                        else
                        {
                            Console.WriteLine($"Launching installation process.....");
                            Log($"Version of downloaded file: " + versionDownloaded);
                            Log($"Unable to determine Per-Machine or Per-User context.");
                            Log($"Starting setup with Per-User context: /v\" /passive MSIINSTALLPERUSER=1 ALLUSERS=2 ApplicationUsers=CurrentUserOnly MSIFASTINSTALL=1\"");
                            // Per-user properties again, with InstallFlagsAttempted instead of
                            // InstallFlagsSet.
                            psi.Arguments = "/v\" /passive MSIINSTALLPERUSER=1 ALLUSERS=2 ApplicationUsers=CurrentUserOnly InstallFlagsAttempted=1 MSIFASTINSTALL=1\"";
                        }
                    }

                    // Any exception from starting setup lands in the catch below, which shows the
                    // Support message.
                    using (Process setupProcess = Process.Start(psi))
                    {
                        Console.WriteLine("This window will close and the application will start automatically if it is successful.");

                        Log($"Waiting for setup to complete: Max wait time 60 seconds.");
                        // Waits at most 300000 ms, which is five minutes. If setup is still
                        // running, reading ExitCode next throws InvalidOperationException, and the
                        // catch below handles it.
                        setupProcess.WaitForExit(300000); 

                        // Check if the setup finished successfully
                        int exitCode = setupProcess.ExitCode;
                        // On marker hosts the exit code is ignored, so no restart prompt and no
                        // interactive relaunch happen.
                        if (!hostName.Contains("QRBOT"))
                        {
                            HandleExitCode(exitCode);
                        }

                        // A second check: setup can report success while the requested version did
                        // not land, so the installed file version is compared again.
                        if (File.Exists(existPath))
                        {
                            try
                            {
                                // Skipped for latest-version runs, since "Install" holds no digits
                                // to compare.
                                if (!hostName.Contains("QRBOT") && versionPassed != "Install")
                                {
                                    string digitsOnly = Regex.Replace(FileVersionInfo.GetVersionInfo(existPath).FileVersion, @"[^0-9]", "");
                                    string curVersionString = digitsOnly.Length >= 6 ? digitsOnly.Substring(0, 6) : digitsOnly;
                                    string versionPassedDigits = Regex.Replace(versionPassed, @"[^0-9]", "");
                                    versionPassedInt = int.Parse(versionPassedDigits.Length >= 6 ? versionPassedDigits.Substring(0, 6) : versionPassedDigits);
                                    if (int.TryParse(curVersionString, out int currentVersion))
                                    {
                                        if (currentVersion != versionPassedInt)
                                        {
                                            // 1603 is the Windows Installer fatal-error code, sent
                                            // here to reuse the interactive relaunch branch.
                                            HandleExitCode(1603);
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // A version read or parse failure after setup is also treated as a
                                // failed install.
                                if (!hostName.Contains("QRBOT"))
                                {
                                    HandleExitCode(1603);
                                }
                            }
                        }

                        Log($"Process complete or max wait time expired. Continuing setup.");
                        Console.WriteLine($"Update Completed, please wait for BelmeRo to start.");

                    }

                }
                catch (Exception ex)
                {
                    // Reached when reading the downloaded file, starting setup or reading its exit
                    // code fails.
                    Console.WriteLine("Updating BelmeRo Error: " + ex.Message);
                    Console.WriteLine("Update failed, please retry or contact Support at 800-555-0100 for assistance. Please screenshot this window and provide to Support.");
                    Console.WriteLine("Press any key to exit......");
                    Log($"Setup failed: " + ex.Message);
                    if (!hostName.Contains("QRBOT"))
                    {
                        RecoveryDocs();
                        Console.ReadKey();
                    }
                }

                // 5. Start the Application
                try
                {
                    // Only a setup file with exactly this description leads to starting the app
                    // here. If reading the file failed earlier, the description is empty and the
                    // other branch runs.
                    if (fileDescription == "BelmeRo Update Application")
                    {
                        Log($"Older setup file, starting BelmeRo via Process");
                        Console.WriteLine("Starting BelmeRo");
                        ProcessStartInfo psi = new ProcessStartInfo();
                        psi.FileName = Path.Combine(appDirPath, "BelmeRo.exe");
                        Console.WriteLine(psi.FileName);
                        Process.Start(psi);
                    }
                    else
                    {
                        // With showResults false, the else branch ends the process with exit code
                        // 0 right away.
                        if (showResults == true)
                        {
                            Console.WriteLine($"BelmeRo setup has finished.");
                            Log($"BelmeRo setup has finished. showResults was true, waiting for user input.");
                            Console.WriteLine("Press any key to exit......");
                            if (!hostName.Contains("QRBOT"))
                            {
                                Console.ReadKey();
                            }
                        }
                        else
                        {
                            Console.WriteLine($"BelmeRo setup has finished.");
                            Log($"BelmeRo setup has finished. showResults was false, exiting.");
                            // Environment.Exit ends the process even if the prompt's reader thread
                            // is still waiting on the console.
                            Environment.Exit(0);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Starting BelmeRo Error: " + ex.Message);
                    Log("Starting BelmeRo Error: " + ex.Message);
                    Console.WriteLine("Opening BelmeRo failed, please open it manually.");
                    Console.WriteLine("Press any key to exit......");
                    if (!hostName.Contains("QRBOT"))
                    {
                        Console.ReadKey();
                    }
                }
            }
            else
            {
                // All download attempts failed, so nothing was installed and processes were not
                // stopped.
                Console.WriteLine($"Update failed, please retry or contact Support at 800-555-0100 for assistance. Please screenshot this window and provide to Support.");
                Log($"Downloading setup failed. Directing user to contact Support.");
                Console.WriteLine("Press any key to exit......");
                if (!hostName.Contains("QRBOT"))
                {
                    RecoveryDocs();
                    Console.ReadKey();
                }
            }

            // Handle the setup exit code, launching the installer interactively when the silent update failed
            void HandleExitCode(int exitCode)
            {
                // A local function, so it reads and writes Main's variables directly:
                // fileDescription and versionDownloaded set here are the ones Main reads
                // afterwards. 0 means success and 3010 is the Windows Installer restart-required
                // code.
                switch (exitCode)
                {
                    case 0:
                        Console.WriteLine("Success: The installation completed successfully.");
                        break;

                    case 3010:
                        Console.WriteLine("The system needs to restart to apply changes.");
                        // Prompt the user to confirm restart
                        Console.Write("Do you want to restart now? (Y/N): ");
                        // ReadLine returns null at end of input. The ?. chain then yields null,
                        // which falls through to "Invalid input".
                        string userResponse = Console.ReadLine()?.Trim().ToUpper();

                        if (userResponse == "Y")
                        {
                            // Restarts at once with no delay, so anything still unsaved on the
                            // machine is lost.
                            RestartSystem();
                        }
                        else if (userResponse == "N")
                        {
                            Console.WriteLine("Restart canceled by the user.");
                        }
                        else
                        {
                            Console.WriteLine("Invalid input. No action will be taken.");
                        }
                        break;

                    // Any other code, including the 1603 sent from Main, reruns the downloaded
                    // setup without /passive, so the user sees the full installer.
                    default:
                        Console.WriteLine("The silent update failed, launching the installer so that you can manually update.");

                        FileVersionInfo fvi1 = FileVersionInfo.GetVersionInfo(inputfilepath);
                        fileDescription = fvi1.FileDescription;
                        versionDownloaded = fvi1.FileVersion;
                        ProcessStartInfo psi1 = new ProcessStartInfo();
                        psi1.FileName = inputfilepath;
                        // Same per-user test as in Main.
                        if (isUserInstall == true && !appPath.StartsWith(programFilesX86, StringComparison.OrdinalIgnoreCase))
                        {
                            Console.WriteLine($"Launching installation process.....");
                            Log($"Version of downloaded file: " + versionDownloaded);
                            Log($"Starting setup file with Per-User Arguments: /v\" MSIINSTALLPERUSER=1 ALLUSERS=2 ApplicationUsers=CurrentUserOnly InstallFlagsSet=1\"");
                            psi1.Arguments = "/v\" MSIINSTALLPERUSER=1 ALLUSERS=2 ApplicationUsers=CurrentUserOnly InstallFlagsSet=1\"";
                        }
                        else if (IsProcessElevated() | (isMachineInstall == true))
                        {
                            Console.WriteLine($"Launching installation process.....");
                            Log($"Version of downloaded file: " + versionDownloaded);
                            Log($"Starting setup file with Per-Machine Arguments: /v\" ALLUSERS=1 ApplicationUsers=AllUsers InstallFlagsSet=1\"");
                            psi1.Arguments = "/v\" ALLUSERS=1 ApplicationUsers=AllUsers InstallFlagsSet=1\"";
                            psi1.Verb = "runas";
                        }
                        else
                        {
                            Console.WriteLine($"Launching installation process.....");
                            Log($"Version of downloaded file: " + versionDownloaded);
                            Log($"Unable to determine Per-Machine or Per-User context.");
                            Log($"Starting setup with Per-User context: /v\" MSIINSTALLPERUSER=1 ALLUSERS=2 ApplicationUsers=CurrentUserOnly\"");
                            // Unknown context: per-user properties with InstallFlagsAttempted and
                            // no elevation request.
                            psi1.Arguments = "/v\" MSIINSTALLPERUSER=1 ALLUSERS=2 ApplicationUsers=CurrentUserOnly InstallFlagsAttempted=1\"";
                        }

                        // The setup process is not waited for. Disposing the Process object only
                        // releases its handle, and setup keeps running.
                        using (Process installProcess = Process.Start(psi1))
                        {
                            Console.WriteLine("This window will close and the application will start automatically if it is successful.");
                            Log($"Waiting for setup to complete: Max wait time 5 minutes.");
                        }
                        break;
                }
            }
        }

        // Log messages to the log file
        private static bool writeLogs = true;
        /// <summary>
        /// Opens, appends and closes the log file on each call, so lines are flushed right away.
        /// The first write error turns logging off for the rest of the run, and every later call
        /// prints "writeLogs is false".
        /// </summary>
        private static void Log(string message)
        {
            if (writeLogs == true)
            {
                try
                {
                    // AppendText creates the file if needed but fails if the folder is missing.
                    // That failure disables logging through the catch below.
                    using (StreamWriter sw = File.AppendText(InstallLog))
                    {
                        sw.WriteLine($"{DateTime.UtcNow:yyyy-MM-dd HH:mm:ss} - {message}");
                    }
                }
                catch (Exception ex)
                {
                    writeLogs = false;
                    Console.WriteLine(ex.Message);
                }
            }
            else
            {
                Console.WriteLine("writeLogs is false");
            }
        }

        // DLL import for GetTokenInformation
        [DllImport("advapi32.dll", SetLastError = true)]
        static extern bool GetTokenInformation(IntPtr TokenHandle, TOKEN_INFORMATION_CLASS TokenInformationClass, IntPtr TokenInformation, int TokenInformationLength, out int ReturnLength);

        // TOKEN_INFORMATION_CLASS values
        enum TOKEN_INFORMATION_CLASS
        {
            /// <summary>
            /// The value must equal the Win32 TOKEN_INFORMATION_CLASS index, since it is passed
            /// straight to GetTokenInformation.
            /// </summary>
            TokenElevation = 20,
        }
        // TOKEN_ELEVATION structure
        [StructLayout(LayoutKind.Sequential)]
        struct TOKEN_ELEVATION
        {
            /// <summary>
            /// Matches the native layout of one 32-bit field. Any nonzero value means the token is
            /// elevated.
            /// </summary>
            public int TokenIsElevated;
        }

        // Check if the process is running with elevated privileges
        private static bool IsProcessElevated()
        {
            // Disposing the WindowsIdentity also releases the token handle read from it, so the
            // handle is not closed here.
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                IntPtr tokenHandle = identity.Token;
                // The buffer is sized from the struct, which is 4 bytes, and freed in finally
                // whether or not the call succeeds.
                int tokenInfLength = Marshal.SizeOf(typeof(TOKEN_ELEVATION));
                IntPtr tokenInformation = Marshal.AllocHGlobal(tokenInfLength);

                try
                {
                    // The returned length is ignored. A failed call falls through to the false
                    // result below.
                    if (GetTokenInformation(tokenHandle, TOKEN_INFORMATION_CLASS.TokenElevation, tokenInformation, tokenInfLength, out _))
                    {
                        TOKEN_ELEVATION elevation = (TOKEN_ELEVATION)Marshal.PtrToStructure(tokenInformation, typeof(TOKEN_ELEVATION));
                        return elevation.TokenIsElevated != 0;
                    }
                }
                finally
                {
                    Marshal.FreeHGlobal(tokenInformation);
                }
            }
            // Reached only when GetTokenInformation fails, so an unreadable token counts as not
            // elevated.
            return false;
        }

        /// <summary>
        /// Runs the system shutdown command with restart and a zero-second delay. A failure to
        /// start it is only printed and not logged.
        /// </summary>
        private static void RestartSystem()
        {
            // CreateNoWindow together with UseShellExecute false runs the command without a
            // visible console window.
            try
            {
                // Start a new process to restart the computer
                Process.Start(new ProcessStartInfo
                {
                    FileName = "shutdown",
                    Arguments = "/r /t 0", // /r for restart, /t 0 for immediate restart
                    CreateNoWindow = true,
                    UseShellExecute = false
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Failed to restart the system: {ex.Message}");
            }
        }

        /// <summary>
        /// Force-stops every process named BelmeRo, with the name given without ".exe". Returns
        /// false only when listing the processes throws. A failure on one process is logged and the
        /// loop moves on to the next.
        /// </summary>
        private static bool KillQRProcesses()
        {
            try
            {
                // Get all processes with the name "BelmeRo"
                Process[] processes = Process.GetProcessesByName("BelmeRo");
                Console.WriteLine($"Checking for BelmeRo processes......");
                Log("Checking for running BelmeRo processes");

                foreach (var process in processes)
                {
                    try
                    {
                        Log($"Stopping Process " + process.ProcessName + " (ID: " + process.Id + ")");
                        Console.WriteLine($"Stopping Process " + process.ProcessName + " (ID: " + process.Id + ")");
                        // Kill ends the process at once. It does not ask the program to close, so
                        // unsaved work in it is lost.
                        process.Kill();
                        // Waits so the process releases its files before setup tries to replace
                        // them.
                        process.WaitForExit(10000); // Wait up to 10 seconds for the process to exit
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine($"Failed to stop {process.ProcessName} (ID: {process.Id}): " + ex.Message);
                        Log($"Failed to stop {process.ProcessName} (ID: {process.Id}): " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
                Log("Failed to stop processes: " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Races a console read against a countdown and returns the line, or null if the countdown
        /// wins. Example: with 30 seconds and input after 5, the read task ends first and the
        /// countdown stops at its next check.
        /// </summary>
        private static string GetInputWithTimeout(int timeoutSeconds)
        {
            string input = null;
            CancellationTokenSource cts = new CancellationTokenSource();

            // Create a task that waits for user input
            var inputTask = Task.Run(() =>
            {
                // Written on a worker thread. Main reads it only after WaitAny returns.
                input = Console.ReadLine();
                cts.Cancel(); // Cancel the timeout task
            });

            // Create a task that waits for the timeout
            var timeoutTask = Task.Run(() =>
            {
                // Counts down once per second and redraws the same line with the carriage return.
                for (int i = timeoutSeconds; i > 0; i--)
                {
                    if (cts.Token.IsCancellationRequested)
                    {
                        break; // Exit the countdown if input is received
                    }
                    Console.Write($"\rTime remaining: {i}s "); // Update the countdown
                    Thread.Sleep(1000);
                }
                if (!cts.Token.IsCancellationRequested)
                {
                    // Only the countdown loop checks this token. A blocked ReadLine keeps waiting
                    // after the timeout.
                    cts.Cancel(); // Cancel the input task if timeout occurs
                }
            });

            // Wait for either the input task or the timeout task to finish
            Task.WaitAny(inputTask, timeoutTask);
            // Ends the countdown line, so later output starts on a fresh line.
            Console.WriteLine(); // Move to the next line after countdown
            return input;
        }

        /// <summary>
        /// Writes reinstall steps to recovery.txt beside the executable and opens it with the
        /// default program for .txt files. It overwrites any earlier copy, does nothing on marker
        /// hosts, and swallows write and open errors.
        /// </summary>
        private static void RecoveryDocs()
        {
            // Checked here as well, so this method does nothing on marker hosts wherever it is
            // called from.
            string hostName = Dns.GetHostName();
            if(!hostName.Contains("QRBOT"))
            {
                // Read again here because Main's appPath is not in scope in this method.
                string appPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                var filePathRecovery = Path.Combine(appPath, "recovery.txt");
                var content = @"--- Instructions to Reinstall BelmeRo ---

Step 1: Open Add/Remove Programs
1. Click the Start Menu (Windows icon at the bottom-left for Windows 10 or center for Windows 11).
2. Type 'Add or Remove Programs' in the search bar and press Enter.
3. The Apps & Features window will open.

Step 2: Find and Uninstall BelmeRo
1. In the search box under Apps & Features, type 'BelmeRo'.
2. Select 'BelmeRo' from the list.
3. Click 'Uninstall', then confirm the action if prompted.
4. Follow the uninstallation wizard instructions to fully remove BelmeRo.

Step 3: Download the Latest Version
1. Open your browser and navigate to:
   https://updates.vendor.example/latest/QRSetup.exe
2. Save the installer file when prompted.

Step 4: Install the Latest Version
1. Locate the downloaded file (QRSetup.exe) in your Downloads folder or where you saved it.
2. Double-click the file to run the installer.
3. Follow the on-screen instructions to complete the installation.

--- End of Instructions ---";

                // Errors are swallowed, since this runs only on failure paths that already told
                // the user to contact Support.
                try
                {
                    // Write the content to the file
                    File.WriteAllText(filePathRecovery, content);

                    // Open the file in the default text editor
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = filePathRecovery,
                        UseShellExecute = true // Ensures the file opens with the default application
                    });
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
