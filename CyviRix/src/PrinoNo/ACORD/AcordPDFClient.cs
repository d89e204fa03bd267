/*
 * Posts a form's field set to a remote PDF service and gets back the URL of the generated
 * document, which can then be downloaded to disk. CreatePDFAsync wraps the fields in an
 * AcordPDFInfo, serializes it to JSON, posts it, and reads an AcordPDFResponse. Each step is
 * logged under one log name.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using static CyviRix.Logging;

namespace PrinoNo.ACORD
{

    /// <summary>
    /// JSON helpers that apply each type's own serializer settings.
    /// </summary>
    internal static class Extensions
    {
        internal static string ToJson(this AcordPDFInfo self) => JsonConvert.SerializeObject(self, AcordPDFInfo.jsonSerializerSettingsSettings);
        internal static string ToJson(this AcordPDFResponse self) => JsonConvert.SerializeObject(self, AcordPDFResponse.jsonSerializerSettingsSettings);
    }

    public class AcordPDFClient
    {
        static readonly string qr_apiKey = "YOUR_API_KEY";
        static readonly Uri pdfURI = new Uri("https://forms.example/generate_form_v3.php");
        /// <summary>
        /// One HttpClient is shared by every call in this class.
        /// </summary>
        static readonly HttpClient HttpClient = new HttpClient();
        static readonly string logFileName = "ACORD Form Generator";
        /// <summary>
        /// Returns the document URL on success. On any failure it returns about:blank instead of
        /// throwing. This covers a non-success status, a non-empty response status, a bad body, and
        /// a missing Data.
        /// </summary>
        public static async Task<Uri> CreatePDFAsync(string QRId, int ClientId, AcordFields acordFields)
        {
            writeLog($"ACORD Form Info created for PropertyId {ClientId}", logFileName);
            var acordFormInfo = new AcordPDFInfo(acordFields)
            {
                ApiKey = qr_apiKey,
                ClientId = $"{ClientId}",
                QRId = QRId,
                SourceName = "QuoteRUSH"
            };

            writeLog("Serializing Request", logFileName);
            // UTF-8 encoding keeps non-ASCII characters in field values intact.
            var content = new StringContent(acordFormInfo.ToJson(), Encoding.UTF8, "application/json");

            writeLog("Posting Request", logFileName);
            string responseContent;

            // The exceptions thrown inside this block are caught below. Their only visible trace
            // is the log line written just before each one.
            try
            {
                using (var response = await HttpClient.PostAsync(pdfURI, content))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        writeLog("Error in POST Data: " + response.ReasonPhrase, logFileName);
                        throw new Exception("Error in POST Data: " + response.ReasonPhrase);
                    }

                    writeLog("Reading Response", logFileName);
                    responseContent = await response.Content.ReadAsStringAsync();
                }

                writeLog("De-serializing Response", logFileName);
                var acordReponse = AcordPDFResponse.FromJson(responseContent);

                // A non-empty status string counts as an error. Success is signalled by an empty
                // or absent status.
                if (!string.IsNullOrEmpty(acordReponse.Status))
                {
                    writeLog("Error in Response: " + acordReponse.Status, logFileName);
                    throw new Exception("Error in Response: " + acordReponse.Status);
                }

                writeLog($"PDF Generated...Returning URL{Environment.NewLine}{acordReponse.Data.DocumentUrl}", logFileName);
                return acordReponse.Data.DocumentUrl;
            }
            catch
            {
                return new Uri("about:blank"); //safety
            }
        }

        /// <summary>
        /// Unlike CreatePDFAsync, this throws on a non-success status. FileMode.Create replaces any
        /// file that already exists at filePath.
        /// </summary>
        public static async Task DownloadPDFAsync(Uri uri, string filePath)
        {
            writeLog("Downloading File", logFileName);

            using (var response = await HttpClient.GetAsync(uri))
            {
                if (!response.IsSuccessStatusCode)
                    throw new Exception("Error in GET Response " + response.ReasonPhrase);

                writeLog("Reading Response", logFileName);
                using (var contentStream = await response.Content.ReadAsStreamAsync())
                    using (var fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                        await contentStream.CopyToAsync(fileStream);
            }
        }
    }
}
