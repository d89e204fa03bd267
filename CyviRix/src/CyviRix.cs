/*
 * Builds the data for an insurance carrier integration in three parts: a flood application form
 * filled from a quote lead, map coordinates for a property read through an automated browser, and
 * a secure access link fetched from a carrier's XML relay service. GetAcord303Fields turns a
 * lead's home, flood, client and mobile home data into checkbox and text fields, where "1" marks a
 * checked box. GetLatLong opens a map search in a new browser tab and reads the coordinates back
 * from the address the map site redirects to. Service_EdisonFlPenOvation_GetAccessUrl loads stored
 * logins, posts an ACORD sign-on and authenticate request, saves the request and response to disk,
 * and returns the AccessURL value from the reply.
 */
using PrinoNo.ACORD;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using CyviRix;
using RestSharp;
using RestSharp.Serialization.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Web;
using System.Xml.Linq;

namespace CyviRix
{
    public static partial class QRLeadExtension
    {
        /// <summary>
        /// Fills a new Acord303Fields from the lead in one pass of independent checks, each setting
        /// an indicator to "1" or copying a value. Any exception along the way, for example from a
        /// null string property being compared, is logged and replaced by a fresh, empty field set,
        /// so callers never get a partly filled form.
        /// </summary>
        private static AcordFields GetAcord303Fields(QRLead lead)
        {
            Acord303Fields fields;

            try
            {
                fields = new Acord303Fields();

                fields.Policy_EffectiveDate_A = lead.HO.PolicyEffectiveDate;
                fields.Policy_Status_NewIndicator_A = "1";

                // The comparison is exact and case-sensitive on both address and zip. When they
                // match, the physical location fields are blanked because the insured address is
                // reused; otherwise they are left as the form class sets them.
                if (lead.Client.Address.Equals(lead.HO.Address) && lead.Client.Zip.Equals(lead.HO.Zip))
                {
                    fields.Location_SameAsInsuredAddressYesIndicator_A = "1";
                    fields.Location_PhysicalAddress_LineOne_A = "";
                    fields.Location_PhysicalAddress_CityName_A = "";
                    fields.Location_PhysicalAddress_StateOrProvinceCode_A = "";
                    fields.Location_PhysicalAddress_PostalCode_A = "";
                }
                else
                {
                    fields.Location_SameAsInsuredAddressNoIndicator_A = "1";
                }

                if (!string.IsNullOrEmpty(lead.HO.Address2))
                    fields.Location_BuildingDesciption_A = lead.HO.Address2;

                if (!string.IsNullOrEmpty(lead.HO.County))
                    fields.Location_PhysicalAddress_CountyName_A = lead.HO.County;

                if (!string.IsNullOrEmpty(lead.Flood.FloodZone))
                    fields.FloodCommunity_CurrentFloodZoneCode_A = lead.Flood.FloodZone;

                if (!string.IsNullOrEmpty(lead.Flood.CommunityNumber))
                    fields.FloodCommunity_FloodRateMap_CurrentCommunityIdentifier_A = lead.Flood.CommunityNumber;

                if (!string.IsNullOrEmpty(lead.Flood.MapPanel))
                    fields.FloodCommunity_FloodRateMap_CurrentPanelIdentifier_A = lead.Flood.MapPanel;

                if (!string.IsNullOrEmpty(lead.Flood.MapPanelSuffix))
                    fields.FloodCommunity_FloodRateMap_CurrentSuffixIdentifier_A = lead.Flood.MapPanelSuffix;

                // Only these four exact labels set a waiting period box; any other text, including
                // null, leaves all four unchecked.
                switch (lead.Flood.WaitingPeriod)
                {
                    case "Standard 30 Day wait":
                        fields.FloodInformation_WaitingPeriod_StandardIndicator_A = "1";
                        break;
                    case "Loan Closing - No Wait":
                        fields.FloodInformation_WaitingPeriod_LoanNoWaitingIndicator_A = "1";
                        break;
                    case "Map Revision":
                        fields.FloodInformation_WaitingPeriod_MapRevisionIndicator_A = "1";
                        break;
                    case "Rollover/Transfer":
                        fields.FloodInformation_WaitingPeriod_TransferIndicator_A = "1";
                        break;
                }

                // If the purchase date fails to parse, purchaseDate stays DateTime.MinValue, so
                // the lead falls into the "No" branch below and the purchase date field is
                // blanked.
                DateTime.TryParse(lead.HO.PurchaseDate, out DateTime purchaseDate);
                if (purchaseDate >= new DateTime(2012, 7, 6))
                {
                    fields.ResidentialStructure_PurchasedAsOfSpecifiedDateIndicator_A = "1";
                    fields.ResidentialStructure_PurchaseDate_A = lead.HO.PurchaseDate;
                }
                else
                {
                    fields.ResidentialStructure_PurchasedAsOfSpecifiedDateNoIndicator_A = "1";
                    fields.ResidentialStructure_PurchaseDate_A = "";
                }

                // The phone falls back in order: main phone, then cell, then alternate. Each step
                // runs only if the previous value is null or whitespace.
                fields.NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneNumber;
                if (string.IsNullOrWhiteSpace(fields.NamedInsured_Primary_PhoneNumber_A))
                {
                    fields.NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneCell;

                    if (string.IsNullOrWhiteSpace(fields.NamedInsured_Primary_PhoneNumber_A))
                        fields.NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneNumberAlt;
                }

                // Any non-empty value other than the exact text "No" counts as a business on the
                // premises. The flag is kept because the structure type switch below uses it to
                // avoid also checking the residential occupancy box.
                var isBusinessOnPremises = false;
                if (!string.IsNullOrEmpty(lead.HO.BusinessOnPremises) && lead.HO.BusinessOnPremises != "No")
                {
                    isBusinessOnPremises = true;
                    fields.ResidenceOccupancy_NonResidentialIndicator_A = "1";
                    fields.ResidenceOccupancy_NonResidentialIndicator_B = "1";
                    fields.FloodBuilding_Question_KACYesIndicator_A = "1";
                }
                else
                {
                    fields.ResidenceOccupancy_OccupancyType_ResidentialIndicator_A = "1";
                    fields.FloodBuilding_Question_KACNoIndicator_A = "1";
                }

                // Townhouse, rowhouse and mobile home types set the other-residential box only
                // when no business is on the premises. Unlisted types set no occupancy type box.
                switch (lead.HO.StructureType)
                {
                    case "Single Family":
                        fields.ResidenceOccupancy_OneFamilyIndicator_A = "1";
                        break;

                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        if (!isBusinessOnPremises)
                            fields.ResidenceOccupancy_OtherResidentialIndicator_A = "1";

                        fields.ResidenceOccupancy_ResidenceType_TownhouseIndicator_A = "1";
                        break;

                    case "Duplex":
                    case "Triplex":
                    case "Quadplex":
                        fields.ResidenceOccupancy_TwoToFourFamiliesIndicator_A = "1";
                        break;

                    case "Mobile Home":
                        if (!isBusinessOnPremises)
                            fields.ResidenceOccupancy_OtherResidentialIndicator_A = "1";

                        fields.ResidenceOccupancy_ResidenceType_MobileHomeIndicator_A = "1";
                        break;

                    case "Condo":
                        fields.FloodInformation_SingleUnitCoverageYesIndicator_A = "1";
                        fields.ResidenceOccupancy_ResidenceType_TownhouseIndicator_B = "1";
                        break;
                }

                // All three crawl space percentages map to the same box. Any foundation not
                // listed, including null, is reported as having no basement.
                switch (lead.HO.FoundationType)
                {
                    case "Crawl Space (25%)":
                    case "Crawl Space (50%)":
                    case "Crawl Space (100%)":
                        fields.ResidentialStructure_Basement_CrawlSpaceIndicator_A = "1";
                        break;

                    case "Basement":
                        // The digits are pulled out of the percent text first, so "75%" becomes 75
                        // and is marked unfinished. Exactly 100, or a blank value, counts as
                        // finished.
                        var basementPercentFinished = CF.ConvertStringToInteger(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.BasementPercentFinished));
                        if (basementPercentFinished.Equals(100) || string.IsNullOrEmpty(lead.HO.BasementPercentFinished))
                            fields.ResidentialStructure_Basement_FoundationFinishedIndicator_A = "1";
                        else
                            fields.ResidentialStructure_Basement_UnfinishedIndicator_A = "1";
                        break;

                    default:
                        fields.ResidentialStructure_BasementNoIndicator_A = "1";
                        break;
                }

                // Story count boxes are skipped for mobile homes, townhouses and rowhouses. For
                // the rest, "1" and "2" match directly; in the default case a value such as "3"
                // parses above 2 and sets three-or-more, and other text sets nothing.
                if (!lead.HO.StructureType.Equals("Mobile Home") && !lead.HO.StructureType.Contains("Townhouse") && !lead.HO.StructureType.Contains("Rowhouse"))
                {
                    switch (lead.HO.Stories)
                    {
                        case "1":
                            fields.ResidentialStructure_StoreyCount_OneIndicator_A = "1";
                            break;

                        case "2":
                            fields.ResidentialStructure_StoreyCount_TwoIndicator_A = "1";
                            break;

                        default:
                            if (CF.ConvertStringToInteger(lead.HO.Stories) > 2)
                                fields.ResidentialStructure_StoreyCount_ThreeOrMoreIndicator_A = "1";
                            break;
                    }
                }

                // KAA is checked only when the building is not under construction.
                if (lead.HO.UnderConstruction)
                {
                    fields.ResidenceOccupancy_OccupancyType_CourseOfConstructionYesIndicator_A = "1";
                }
                else
                {
                    fields.ResidenceOccupancy_OccupancyType_CourseOfConstructionNoIndicator_A = "1";
                    fields.FloodBuilding_Question_KAAYesIndicator_A = "1";
                }

                if (lead.HO.underwriting.OverWater)
                    fields.FloodInformation_BuildingOverWater_PartialIndicator_A = "1";
                else
                    fields.FloodInformation_BuildingOverWater_NoIndicator_A = "1";

                // Rentals and HO-4 or DP forms answer KAD yes. Only HO-4 forms also answer KAG
                // yes, so a rental on another form leaves KAG unset.
                if (lead.HO.UsageType == "Rental" || lead.HO.FormType.Contains("HO-4") || lead.HO.FormType.Contains("DP"))
                {
                    fields.FloodBuilding_Question_KADYesIndicator_A = "1";

                    if (lead.HO.FormType.Contains("HO-4"))
                        fields.FloodBuilding_Question_KAGYesIndicator_A = "1";
                }
                else
                {
                    fields.FloodBuilding_Question_KADNoIndicator_A = "1";
                    fields.FloodBuilding_Question_KAGNoIndicator_A = "1";
                }

                // A foundation other than Slab or Basement, for example piers or a crawl space,
                // answers AAG yes. A blank foundation leaves both boxes unset.
                if (!string.IsNullOrEmpty(lead.HO.FoundationType))
                {
                    if (lead.HO.FoundationType.Equals("Slab") || lead.HO.FoundationType.Equals("Basement"))
                        fields.FloodBuilding_Question_AAGNoIndicator_A = "1";
                    else
                        fields.FloodBuilding_Question_AAGYesIndicator_A = "1";
                }

                if (CF.IsSFHAFloodZone(lead.Flood.FloodZone))
                    fields.FloodBuilding_Question_ABEYesIndicator_A = "1";
                else
                    fields.FloodBuilding_Question_ABENoIndicator_A = "1";

                // These answers are set only when the prior loss value is exactly "No"; any other
                // value leaves them all blank.
                if (lead.Flood.PriorFloodLoss == "No")
                {
                    fields.FloodBuilding_Question_ABJNoIndicator_A = "1";
                    fields.FloodBuilding_Question_ABINoIndicator_A = "1";
                    fields.FloodBuilding_Question_ABFNoIndicator_A = "1";
                    fields.FloodBuilding_Question_ABGNoIndicator_A = "1";
                    fields.FloodBuilding_Question_ABHNoIndicator_A = "1";
                    fields.FloodBuilding_Question_ABJNoIndicator_A = "1";
                }

                // Flood building coverage is preferred and the home policy's Coverage A is the
                // fallback. In both cases the digits are extracted and formatted as dollars, then
                // the "$" is removed because the form wants a bare amount. Contents coverage below
                // follows the same pattern with Coverage C.
                if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.Flood.BuildingCoverage)))
                    fields.FloodCoverage_Building_BasicLimitAmount_A = CF.GetFormattedDollarAmount(CF.GetNumbersOnlyOrReturnEmpty(lead.Flood.BuildingCoverage)).Replace("$", "");
                else if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageA)))
                    fields.FloodCoverage_Building_BasicLimitAmount_A = CF.GetFormattedDollarAmount(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageA)).Replace("$", "");

                if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.Flood.ContentsCoverage)))
                    fields.FloodCoverage_Contents_BasicLimitAmount_A = CF.GetFormattedDollarAmount(CF.GetNumbersOnlyOrReturnEmpty(lead.Flood.ContentsCoverage)).Replace("$", "");
                else if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageC)))
                    fields.FloodCoverage_Contents_BasicLimitAmount_A = CF.GetFormattedDollarAmount(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageC)).Replace("$", "");

                // Year built goes on the form only when the form type, as normalized by
                // CF.GetFormType, is neither MDP nor MHO.
                if (!string.IsNullOrEmpty(lead.HO.YearBuilt) && CF.GetFormType(lead.HO.FormType) != "MDP" && CF.GetFormType(lead.HO.FormType) != "MHO")
                {
                    fields.FloodInformation_BuildingConstruction_ConstructionIndicator_A = "1";
                    fields.Construction_BuiltDate_A = lead.HO.YearBuilt;
                }

                // Replacement cost always comes from Coverage A, even when flood building coverage
                // was used for the limit above.
                if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageA)))
                    fields.ResidentialStructure_ReplacementCostAmount_A = CF.GetFormattedDollarAmount(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.CoverageA)).Replace("$", "");

                // "Primary" marks a principal residence. Any other non-empty usage is marked as
                // not principal, and its text becomes the other-structure description.
                if (lead.HO.UsageType.Equals("Primary"))
                {
                    fields.CommercialStructure_StructureType_DwellingIndicator_A = "1";
                    fields.ResidentialStructure_PrincipalResidenceYesIndicator_A = "1";
                }
                else if (!string.IsNullOrEmpty(lead.HO.UsageType))
                {
                    fields.ResidentialStructure_PrincipalResidenceNoIndicator_A = "1";
                    fields.CommercialStructure_StructureType_OtherIndicator_A = "1";
                    fields.CommercialStructure_StructureType_OtherDescription_A = lead.HO.UsageType;
                }

                // One garage whose type contains "Attached" is enough to answer yes. An empty
                // garage list answers no.
                if (lead.HO.GarageList.Any(g => g.Type.Contains("Attached")))
                    fields.GarageInformation_AttachedYesIndicator_A = "1";
                else
                    fields.GarageInformation_AttachedNoIndicator_A = "1";

                if (lead.HO.FoundationType.Equals("Piers (elevated)"))
                    fields.MobileHome_Foundation_PiersPostsOrPilesIndicator_A = "1";

                // Mobile home details are copied only for the "Mobile Home" structure type, and
                // each field only when its source is non-empty.
                if (lead.HO.StructureType.Equals("Mobile Home"))
                {
                    if (!string.IsNullOrEmpty(lead.MobileHome.Manufacturer))
                        fields.MobileHome_ManufacturersName_A = lead.MobileHome.Manufacturer;

                    if (!string.IsNullOrEmpty(lead.HO.YearBuilt))
                        fields.MobileHome_ModelYear_A = lead.HO.YearBuilt;

                    if (!string.IsNullOrEmpty(lead.MobileHome.Model))
                        fields.MobileHome_ModelName_A = lead.MobileHome.Model;

                    if (!string.IsNullOrEmpty(lead.MobileHome.SerialNumber))
                        fields.MobileHome_SerialNumberIdentifier_A = lead.MobileHome.SerialNumber;

                    if (!string.IsNullOrEmpty(lead.MobileHome.Length))
                        fields.MobileHome_Length_A = lead.MobileHome.Length;

                    if (!string.IsNullOrEmpty(lead.MobileHome.Width))
                        fields.MobileHome_Width_A = lead.MobileHome.Width;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error while getting ACORD " + PrinoNo.ACORD.AcordFormIdExtensions.ToString(PrinoNo.ACORD.AcordFormId.Form_303) + ": " + ex.Message, LogFileName);
                fields = new Acord303Fields();
            }

            return fields;
        }

        /// <summary>
        /// Finds the driver whose name matches primaryDriverName and returns their 1-based position
        /// as text, or "" when none match.
        /// </summary>
        private static string GetDriverIndex(List<Driver> drivers, string primaryDriverName)
        {
            for (var i = 0; i < drivers.Count; i++)
            {
                var driver = drivers[i];
                // Builds "First M Last" using the first letter of the middle name. An empty middle
                // name makes FirstOrDefault return '\0', which is removed. A null one yields null,
                // which concatenates as empty. Both cases leave "First  Last", and the
                // double-space replace turns it into "First Last".
                var driverName = (driver.NameFirst + " " + driver.NameMiddle?.ToCharArray()?.FirstOrDefault().ToString().Replace('\0'.ToString(), "")
                    + " " + driver.NameLast).Replace("  ", " ");

                // The match ignores case and outer whitespace on both sides.
                if (driverName.ToUpper().Trim() == primaryDriverName.ToUpper().Trim())
                    return (i + 1).ToString();
            }

            return "";
        }

        /// <summary>
        /// Shared log name for the form-building methods of this partial class.
        /// </summary>
        static string LogFileName = "ACORD Form Generator";
    }

    /// <summary>
    /// Reads a property's coordinates by loading a map search in the browser and parsing the
    /// redirected address. Only a Chrome-backed browser is handled; with any other browser both
    /// outputs stay null.
    /// </summary>
    public static class GetLatitudeLongitude_Using_Google
    {
        // ********** GetLatitudeLongitude_Using_Google ********** 
        public static void GetLatLong(CyviRix.Automation.IAutomateBrowser browser, FormSiteInfo infoBox, string LogFileName, HO ho, out string Latitude, out string Longitude)
        {
            string originalUrl = null;
            Logging.writeLog("Starting GetLatitudeLongitude Method", LogFileName);
            if (!string.IsNullOrEmpty(browser.GETURL()))
            {
                // The current page is remembered so the browser can be reattached to it
                // afterwards. If it was empty, no reattach happens.
                originalUrl = browser.GETURL();
                Logging.writeLog("The original url was " + originalUrl, LogFileName);
            }

            Latitude = null;
            Longitude = null;

            //Q from Google Maps - found at https://www.google.com/maps
            var streetAddress = ho.Address.Trim().Replace(" ", "+");
            // Spaces become "+" to form the query string. The state and zip are used as given.
            var streetCity = ho.City.Trim().Replace(" ", "+");
            var streetState = ho.State;
            var streetZip = ho.Zip;

            // One abbreviated city spelling is swapped for its full name before the search.
            if(streetCity.ToUpper() == "P+C+BEACH")
                streetCity = "Panama+City+Beach";

            var url = "https://maps.google.com/maps?q=" + streetAddress + ",+" + streetCity + ",+" + streetState + ",+" + streetZip + "&v=satellite&t=h&z=20";

            Logging.writeLog("The url being used to get lat and long is " + url, LogFileName);

            if (browser is CyviRix.Automation.AutomateChrome chrome)
            {
                infoBox.Update(browser.SafehWnd(), "Preparing Google Maps", LogFileName, false);
                // The map opens in a new tab so the page being automated is not navigated away
                // from. The new tab is assumed to be the last window handle.
                browser.Eval("window.open();");
                var Windows = new List<string>(chrome._driver.WindowHandles);

                Logging.writeLog("There was a total of " + (Windows.Count).ToString() + " browser tabs open.", LogFileName);
                chrome._driver.SwitchTo().Window(Windows[Windows.Count - 1]);   //this needs to switch to the last tab, created by window.open()
                browser.GoTo(url);
                infoBox.Update(browser.SafehWnd(), "Waiting for Google to Load", LogFileName, false);

                try
                {
                    //try to wait for the page to be complete
                    browser.WaitForComplete(10);
                }
                catch
                {
                    // unable to verify the page loaded, continue with flow
                }

                // Extra fixed wait after the load check, giving the map site time to rewrite the
                // address to include the coordinates.
                CF.WaitUsingTicks(4);

                try
                {
                    if (browser.Exists)
                    {
                        infoBox.Update(browser.SafehWnd(), "Getting Lat and Long from Google", LogFileName, false);
                        var newUrl = browser.GETURL();

                        if (!string.IsNullOrEmpty(newUrl))
                        {
                            Logging.writeLog("The resulting url was " + newUrl, LogFileName);

                            // The resolved address carries a path segment such as
                            // "@27.1,-82.4,20z". The first segment starting with "@" is split on
                            // commas, and with exactly three parts gives Latitude "27.1" and
                            // Longitude "-82.4".
                            var urlStrings = newUrl.Split('/');
                            if (urlStrings.Count() > 0)
                            {
                                foreach (var coords in urlStrings)
                                {
                                    if (!string.IsNullOrEmpty(coords))
                                    {
                                        if (coords.StartsWith("@"))
                                        {
                                            var GeoChords = coords.Split(',');

                                            if (GeoChords.Count() == 3)
                                            {
                                                Latitude = GeoChords[0].TrimStart('@');
                                                Longitude = GeoChords[1];

                                                Logging.writeLog("Latitude: " + Latitude + " and Longitude:" + Longitude, LogFileName);
                                            }

                                            // The search stops at the first "@" segment even if it
                                            // did not have three parts, so the outputs can stay
                                            // null.
                                            break;
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    if (browser.Exists && !string.IsNullOrEmpty(originalUrl))
                    {
                        // Runs whether or not parsing succeeded, returning the automation to the
                        // original page as long as the browser still exists.
                        browser.AttachToNewPage(originalUrl, 5, true, true, Array.Empty<string>());
                        Logging.writeLog("Reattaching to the Original URL of " + originalUrl, LogFileName);
                    }

                    Logging.writeLog("GetLatitudeLongitude Method Completed", LogFileName);
                }
            }
        }
    }

    /// <summary>
    /// Requests a secure access link for one policy from a carrier's XML relay service. The company
    /// passed to the constructor selects the carrier name used for logins, log names and file
    /// names. GetAccessUrl is the only entry point and runs the steps in the order they depend on
    /// each other.
    /// </summary>
    class Service_EdisonFlPenOvation_GetAccessUrl
    {
        public string CarrierName { get => GetCarrierName(); }

        /// <summary>
        /// Chooses the test relay only for one demo login combined with matching QR ids, and the
        /// production relay otherwise. It reads CLI, so it works only after the logins are loaded.
        /// </summary>
        private string GetSubmitURL()
        {
            if (CLI.Username == "demo_xml_user" && (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR95417000470")))
            {
                return "https://xmlrelay.quantifiedinsurancesolutions.com/FPMRelayServerTest.aspx";
            }
            else
            {
                return "https://xmlrelay.quantifiedinsurancesolutions.com/FPMRelayServerProd.aspx";
            }
        }

        public CyviRix.Automation.ServiceFormat GetServiceFormat()
        {
            return CyviRix.Automation.ServiceFormat.XML;
        }

        /// <summary>
        /// Only one of these flags is set by the constructor. An unrecognized company sets none,
        /// and CarrierName then returns "".
        /// </summary>
        private bool edison = false;
        private bool floridaPeninsula = false;
        private bool ovation = false;
        private string company;

        private Client client;
        private string policyId;
        private string url;
        private string rquid;
        private QRFrontDoor.CarrierLoginInfo CLI;
        /// <summary>
        /// The digits of the construction time's string form. Fixed per instance, so the log,
        /// request and response names all share one stamp.
        /// </summary>
        private string logDateTime = CF.GetNumbersOnly(DateTime.Now.ToString());

        public Service_EdisonFlPenOvation_GetAccessUrl(Client C, string PolicyId = "", string Company = "Edison")
        {
            client = C;
            policyId = PolicyId;
            company = Company;

            if (company == "Edison")
                edison = true;
            else if (company == "Florida Peninsula")
                floridaPeninsula = true;
            else if (company == "Ovation")
                ovation = true;
        }

        private string result;
        /// <summary>
        /// The order matters: the log name depends on the client, the translator loads CLI and
        /// rquid, and the request built in PerformWebService reads both. The result stays null if
        /// the reply has no usable AccessURL.
        /// </summary>
        public string GetAccessUrl()
        {
            ClearLogFile();
            CF.LogAgencyAndPCDetails(LogFileName);

            LogClientInfo();
            CarrierSpecificTranslator();
            PerformWebService();

            return result;
        }

        private void ClearLogFile()
        {
            try
            {
                // Deletes any earlier log with the same name; failures to delete are ignored.
                if (File.Exists(LogFileLocation))
                {
                    File.Delete(LogFileLocation);
                }
            }
            catch
            {

            }
        }

        private string GetLogFileName()
        {
            // Spaces in the last name become dashes; periods are removed from the carrier name and
            // spaces become underscores. Leading or trailing underscores are trimmed.
            return ("HF_" + client?.NameLast?.Replace(" ", "-") + "_" + CarrierName.Replace(".", "").Replace(" ", "_") + "_VIP_GetAccessURL" + logDateTime).Trim('_');
        }

        private void LogClientInfo()
        {
            Logging.writeLog(String.Format("LEAD: {0} - {1} {2}", client.Id, client.NameFirst, client.NameLast), LogFileName);
        }

        private void GetQuotingLogins()
        {
            // Looks up the stored carrier login for the current user by carrier name. CLI supplies
            // the sign-on credentials and the relay choice.
            CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins(CarrierName, QRGlobals.User.EmailAddress, "", false, "");
        }

        private bool CarrierSpecificTranslator()
        {
            GetQuotingLogins();
            // A fresh request id for each call, placed in InsuranceSvcRq.
            rquid = Guid.NewGuid().ToString();

            return true;
        }

        private void PerformWebService()
        {
            // The request body is built and saved first, then posted. The raw response is written
            // to disk before parsing, so it is kept even when parsing fails.
            var requestObject = CreateRequestObject();

            var rRequest = CreateRestRequest(requestObject);
            var rClient = CreateRestClient();

            var response = SendRequestObject(rClient, rRequest);
            LogResponseFile(response.Content);

            ParseForCarrierResults(response.Content);
        }

        private IRestResponse SendRequestObject(RestClient rClient, RestRequest rRequest)
        {
            return rClient.Execute(rRequest);
        }

        private void LogResponseFile(string rContent)
        {
            File.WriteAllText(responseFileName, rContent);
        }

        private string CreateRequestObject()
        {
            XDocument request = new XDocument(
                new XDeclaration("1.0", "", null),
                new XElement("ACORD",
                CreateSignOnRQ(),
                CreateInsuranceSvcRq()));

            // The request is written to memory and read back for the posted body. The copy saved
            // to disk has the login fields blanked.
            string requestObject = string.Empty;
            // The body must be captured before the blanking loop below, or the posted request
            // would carry empty credentials.
            using (var memoryStream = new MemoryStream())
            {
                request.Save(memoryStream);
                memoryStream.Position = 0;
                using (var fileReader = new StreamReader(memoryStream))
                {
                    requestObject = fileReader.ReadToEnd();
                }
            }

            foreach (var element in request.Descendants().Where(p => p.Name.LocalName == "Pswd" || p.Name.LocalName == "CustLoginId"))
                element.Value = "";
            request.Save(requestFileName);

            Logging.writeLog(CarrierName + " XML file created:\r\n File Name:  " + requestFileName, LogFileName);

            return requestObject;
        }

        private RestClient CreateRestClient()
        {
            var restClient = new RestClient(GetSubmitURL());
            // The format is always XML here, so the handler is always registered for
            // application/xml replies.
            if (GetServiceFormat() == CyviRix.Automation.ServiceFormat.XML)
            {
                restClient.AddHandler("application/xml", () => new JsonDeserializer());
            }

            return restClient;
        }
        private RestRequest CreateRestRequest(string requestObject)
        {
            var request = new RestRequest();
            request.Method = Method.POST;
            request.AddParameter("application/xml; charset=utf-8", requestObject, ParameterType.RequestBody);

            return request;
        }

        private void ParseForCarrierResults(string rContent)
        {
            try
            {
                XDocument doc = new XDocument();
                doc = XDocument.Parse(rContent);

                // Takes the first element named AccessURL at any depth, ignoring namespaces. Parse
                // errors, or a reply without that element, are logged and leave result unchanged.
                url = doc.Descendants()
                        .Where(p => p.Name.LocalName == "AccessURL")
                        .FirstOrDefault().Value;

                if (url != null)
                {
                    result = url;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error Parsing XML file.  " + ex.Message, LogFileName);
            }
        }

        private XElement CreateSignOnRQ()
        {
            // The sign-on block carries the login from CLI, the current local time, a language
            // preference and the client application details.
            return new XElement("SignonRq",
                            new XElement("SignonPswd",
                                CreateCustId(),
                                CreateCustPswd()),
                            new XElement("ClientDt", DateTime.Now.ToString()),
                            new XElement("CustLangPref", "US-en"),
                            CreateClientApp()
                            );
        }

        private XElement CreateCustId()
        {
            return new XElement("CustId",
                                new XElement("SPName", "com.csc_EEQuickQuoteInqRq"),
                                new XElement("CustPermId", ""),
                                new XElement("CustLoginId", CLI?.Username)
                            );
        }

        private XElement CreateCustPswd()
        {
            return new XElement("CustPswd",
                                new XElement("EncryptionTypeCd", ""),
                                new XElement("Pswd", CLI?.Password)
                                );
        }

        private XElement CreateClientApp()
        {
            return new XElement("ClientApp",
                                    new XElement("Org", "BELMERO"),
                                    new XElement("Name", "BELMERO"),
                                    new XElement("Version", QRGlobals.agency.BelmeRoVersion)
                                    );
        }

        private XElement CreateInsuranceSvcRq()
        {
            return new XElement("InsuranceSvcRq",
                        new XElement("RqUID", rquid),
                        CreateAuthenticate());
        }

        /// <summary>
        /// Names the policy to open through the constructor's policyId, which defaults to an empty
        /// string.
        /// </summary>
        private XElement CreateAuthenticate()
        {
            return new XElement("Authenticate",
                                new XElement("Action", "ACCEPT"),
                                new XElement("AgencyId",""),
                                new XElement("PolicyNumber", policyId),
                                new XElement("Module", "0")
                                );
        }

        string GetCarrierName()
        {
            if (edison)
                return "Edison";
            else if (floridaPeninsula)
                return "Florida Peninsula";
            else if (ovation)
                return "Ovation";
            else
                return "";
        }

        /// <summary>
        /// Log and file paths are computed on each access, so they follow the client and carrier at
        /// the time of use.
        /// </summary>
        string LogFileName { get => GetLogFileName(); }
        string LogFileLocation { get => Path.Combine(QRGlobals.LoggingFolder, LogFileName + ".log"); }
        string fileFolder { get => QRGlobals.XMLFileFolder; }
        string requestFolder { get => Path.Combine(fileFolder, "Request"); }
        string responseFolder { get => Path.Combine(fileFolder, "Response"); }
        /// <summary>
        /// Spaces are removed from the whole file name. The request and response names differ only
        /// by the "_Resp" suffix and their folders.
        /// </summary>
        string requestFileName { get => Path.Combine(requestFolder, (CarrierName + "_GetAccessURL_" + client?.NameLast + "_" + client?.NameFirst + "_" + logDateTime + ".xml").Replace(" ", "")); }
        string responseFileName { get => Path.Combine(responseFolder, (CarrierName + "_GetAccessURL_" + client?.NameLast + "_" + client?.NameFirst + "_" + logDateTime + "_Resp.xml").Replace(" ", "")); }
    }
}
