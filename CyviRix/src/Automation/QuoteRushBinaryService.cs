/*
 * Puts driver archives into the shared Selenium zip folder before the base service sets the binary
 * up.
 */
using System.IO;

using WebDriverManager;
using WebDriverManager.Helpers;
using WebDriverManager.Services;
using WebDriverManager.Services.Impl;

namespace CyviRix.Automation
{
    public class QuoteRushBinaryService : BinaryService, IBinaryService
    {
        /// <summary>
        /// Re-listing IBinaryService routes interface calls here; calls through a BinaryService
        /// reference still skip this hiding method.
        /// </summary>
        public new string SetupBinary(string url, string zipPath, string binaryPath)
        {
            zipPath = Path.Combine(QRGlobals.SeleniumZipFolder, Path.GetFileName(zipPath));
            return base.SetupBinary(url, zipPath, binaryPath);
        }
    }
}
