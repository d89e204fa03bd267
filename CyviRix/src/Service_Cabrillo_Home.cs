/*
 * Rates a home policy through a carrier's web rating service. The constructor fixes the carrier
 * name, clears the old log and records any RCE value. GetQuotingLogins and GetDefaults load the
 * logins and agency defaults that the request builders read. PerformWebService builds an ACORD XML
 * document, saves it to requestFileName and reads it back, then sends it base64-encoded inside a
 * JSON body with a bearer token. It logs and parses the response, then may call itself again once
 * for each requote reason the parsing raised. The requote flags, pqMessages and the coverage
 * fields are state shared across those repeated calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using RestSharp;
using RestSharp.Serialization.Json;
using RestSharp.Authenticators;
using System.Xml.Linq;
using System.Net.Http;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using System.Net;
using System.IO;
using System.Text.Json;
using System.Net.Http.Headers;
using RestSharp.Serializers;
using Newtonsoft.Json;
using WebDriverManager;
using WebDriverManager.DriverConfigs.Impl;
using System.IO.Compression;
using CyviRix.Automation;

namespace CyviRix
{
    partial class Service_Cabrillo_Home : ServicePropertyCarrier
    {
        #region Member Variables
        string addDescBU, pqMessagesBU, carrier, rceValue, coverageEF, wind, productName, specPP, sink, creditReport,
            county, waterHeaterType, buildingCodeDiscount, IBHS, smokeDetector, stormShutters, lobcd, formNumber,
            companyCd, lossSettlement, bookTransfer, mhManufacturer, mhParkSubdivision, mhLocation, floodAmt,
            floodStatus, floodmsg, mhLandOwner, mhTieDown, animalLiability, mdpBusiness, mdpAccess, mdpPool, writtenLease, rented12Months, mdpDivingBoard,
            dpTrampoline, numberOfOccupants, acreage, farm, rentalFrequency, fungusMold2, mhAnchored, floorsLower, purchaseDate, maritalStatus,
            exteriorFinish, earthquakeDeductible, priorLiability, basementFinished, anyUpdates, windPool, slip, badDog, fuses, pex, oilTank, propaneTank,
            waterBackupAmount, forceSurplusLine, refrigeratedContents, golfCart, children, firstTimeOwner, neighborhood, complex, surplusPoolFenced,
            phone, email, sinkhole, dogLiability, theft, pqCoverageD, isCorp, iwl, animalLiabilityExclude, longitude, latitude, srplsNoAdmitted, srplsDecline, solarPanel, ho32Pool,
            fireHydrantInd, mhAddress, mhLot, windHailDeductible, companyCode, lienHolder, sinkActivity, bankruptcy, equipmentBreakdown, serviceLine, numberOfNightsRented,
            pqCoverageFDP, waterDamageExclusion, crawlSpaceType, covCPct, coverageCPct, roofLossACV, roofFBC, code, limit, deductible, autoPolicyWithinAgency, mhoLandOwnerSubdivisionOverride,
            overFiveAcres, waterHeaterLocation;
        int yearBuiltInt;
        double[] SiteAOP, SiteHurr;
        /// <summary>
        /// The requoteX and requotedX pairs work together: parsing sets requoteX to ask for another
        /// attempt, and PerformWebService sets requotedX before recursing, so each reason triggers
        /// at most one extra request.
        /// </summary>
        bool surplusAMBest, quoteOnEntireProperty, surplus, mobileHome,
            HO3, HO6, DP3, MHO, MDP, SC, FL, NC, TX, NY, mobileHomeInd,
            floodComp, requoteWithWaterBackup, requotedWithWaterBackup, quoteWithLatLong, requotedWithLatLong, requoteCovA, requotedCovA,
            porch, patio, requoteWithPPRC, requotedWithPPRC, requoteEffectiveDate, requotedWithEffectiveDate, requoteWithoutWind,
            requotedWithoutWind, requoteWithRoofACV, requotedWithRoofACV;
        Dictionary<string, string> companyQuotes;

        MobileHome mh;
        #endregion Member Variables
        #region Public Properties

        /// <summary>
        /// User names allowed to reach the test endpoints; GetSubmitURL and GetTokenURL check
        /// membership with an exact, case-sensitive List.Contains.
        /// </summary>
        List<string> uatUserList = new List<string>
        {
            "UatTester02",
            "700001",
            "700002",
            "cab700001"

        };

        #endregion Public Properties

        #region Initialization
        public override string CarrierName { get { return carrier; } }
        /// <summary>
        /// Only an exact match on the surplus carrier name selects the first Guid. Any other value,
        /// including other hyphenated names passed to the constructor, gets the default Guid.
        /// </summary>
        public override Guid Carrier_Id
        {
            get
            {
                if (carrier == "Cabrillo - Surplus")
                    return new Guid("b513eb08-99e2-4abf-a8f7-547a1cffb67c");
                else
                    return new Guid("a0fec09b-33b1-11ea-b9f6-000d3a7ae61a");
            }
        }
        public override Guid Endpoint_Id
        {
            get { return new Guid("81e98e6b-b20d-4e68-a8a6-e9614a82e8dd"); }
        }


        /// <summary>
        /// Picks the test endpoint only when both conditions hold: the quoting company matches one
        /// of the listed QR ids, and the login user is in uatUserList. A null CLI gives a null user
        /// name, which is not in the list, so production is used.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if ((CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR100000000001")) && uatUserList.Contains(CLI?.Username))
            {
                string TestURL = "https://test.cabgen.com/agents/bridge/rate";

                // This is appended on every call. CreateRestClient calls this method once per
                // request, so each requote adds the line again.
                pqMessages += "Quoted in UAT Environment.\r\n\r\n";

                Logging.writeLog("TEST URL:  " + TestURL, LogFileName);
                return TestURL;
            }
            else
            {
                string ProductionURL = "https://agents.cabgen.com/bridge/rate";

                Logging.writeLog("PRODUCTION URL:  " + ProductionURL, LogFileName);
                return ProductionURL;
            }

        }

        /// <summary>
        /// Uses the same test-or-production rule as GetSubmitURL, so the token and the rating call
        /// always go to the same environment.
        /// </summary>
        protected string GetTokenURL()
        {
            if ((CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR100000000001")) && uatUserList.Contains(CLI?.Username))
            {
                string TestURL = "https://test.cabgen.com/agents/token";

                Logging.writeLog("TEST TOKEN URL:  " + TestURL, LogFileName);
                return TestURL;
            }
            else
            {
                string ProductionURL = "https://agents.cabgen.com/token";

                Logging.writeLog("PRODUCTION TOKEN URL:  " + ProductionURL, LogFileName);
                return ProductionURL;
            }

        }

        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.XML;
        }
        #endregion Initialization
        #region Private Variables
        List<string> claimDate = new List<string>(),
        claimType = new List<string>(),
        claimAmount = new List<string>();
        internal List<string> harborMasterList = new List<string>()
        {
            "None",
            "Harbor Master Package"
        },
        limitedWaterDamageCountyList = new List<string>()
        {
            "Broward",
            "Miami-dade",
            "Orange",
            "Osceola",
            "Palm Beach",
            "Seminole"
        },
        dogBreedsIneligible = new List<string>()
        {
            "Akita",
            "American Bulldog",
            "American Staffordshire Terrier",
            "Chow Chow",
            "Doberman Pinscher",
            "Pit Bull",
            "Presa Canario",
            "Rottweiler",
            "Wolf"
        },
        TXMinimumWindHail2Pct = new List<string>()
        {
            "Aransas", "Brazoria", "Calhoun",
            "Cameron", "Chambers", "Galveston",
            "Harris", "Jefferson", "Kenedy",
            "Matagorda", "Nueces", "Refugio",
            "San Patricio", "Willacy"
        };

        /// <summary>
        /// Keys are company code strings, not numbers, so a lookup must use the exact text, such as
        /// "11" and not "011".
        /// </summary>
        internal Dictionary<string, string> CompanyNames = new Dictionary<string, string> 
        { 
            { "11", "US Coastal P&C" } ,
            {"20", "Safe Harbor" },
            {"30", "Spinnaker" },
            {"33", "Orange Insurance Exchange" },
            {"35", "Palomar" },
            { "42", "Surplus - National Fire" },
            { "44", "Surplus - HDI Global Specialty" }
        };
        #endregion Private Variables

        #region Constructors
        /// <summary>
        /// A company value is used as the carrier name only when it contains a hyphen. For example,
        /// "" or a name without a hyphen gives the default name, which then drives CarrierName and
        /// Carrier_Id.
        /// </summary>
        public Service_Cabrillo_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TN = null, string RCEValue = "", string company = "")
            : base(C, H, HandsFree, TN)
        {
            if (!string.IsNullOrEmpty(company) && company.ToString().Contains("-"))
                carrier = company;
            else
                carrier = "Cabrillo";

            try
            {
                // The previous log is removed only when RCE was not requested; an RCE run keeps
                // the existing file and appends to it.
                if (File.Exists(LogFileName) && !ho.RCE)
                {
                    File.Delete(LogFileName);
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error while deleting log file: " + ex.Message, LogFileName);
            }

            if (ho.RCE)
            {
                rceValue = RCEValue;
                // An empty RCE value is not an error: the quote goes ahead with the entered
                // Coverage A and a message is added for the user.
                if (string.IsNullOrEmpty(rceValue))
                {
                    pqMessages += "RCE was requested but no RCE value was returned. Quoted with Coverage A from BelmeRo.\r\n";
                    Logging.writeLog("RCE was requested but no RCE value was returned. Quoted with Coverage A from BelmeRo.", LogFileName);
                }
                else
                {
                    Logging.writeLog("RCE was run and amount is " + rceValue, LogFileName);
                }
            }

        }
        #endregion Constructors
        #region Override Methods
        /// <summary>
        /// Runs one full quote attempt, then recurses for at most one requote per reason, in a
        /// fixed order. Each nested call re-runs this whole sequence, so the requotedX flags must
        /// be set before recursing, or a reason that parsing keeps raising would recurse without
        /// end.
        /// </summary>
        protected override void PerformWebService()
        {
            var token = GetToken();
            string request = CreateRequestObject();
            Log.RequestBody = request;
            RestRequest RCERequest = CreateRestRequest(request);
            Log.RequestSent = DateTime.UtcNow;
            var client = CreateRestClient();
            IRestResponse RCEResponse = SendRequestObject(client, RCERequest);
            LogResponseFile(RCEResponse.Content);

            // ParseForStandardErrors sets valid, which decides whether carrier results are parsed.
            // The API log is written either way.
            ParseForStandardErrors(RCEResponse, false);

            if (valid)
                ParseForCarrierResults(RCEResponse.Content);

            CyviRix.EllaNia.QRFrontDoorClient.AddApiLog(Log);
            if (requoteWithPPRC && !requotedWithPPRC)
            {
                requotedWithPPRC = true;
                PerformWebService();
            }
            if (requoteEffectiveDate && !requotedWithEffectiveDate)
            {
                requotedWithEffectiveDate = true;
                PerformWebService();
            }
            if (requoteWithWaterBackup && !requotedWithWaterBackup)
            {
                requotedWithWaterBackup = true;
                PerformWebService();
            }
            if (requoteWithoutWind && !requotedWithoutWind)
            {
                requotedWithoutWind = true;
                PerformWebService();
            }
            if (requoteWithRoofACV && !requotedWithRoofACV)
            {
                requotedWithRoofACV = true;
                PerformWebService();
            }
            if (requoteCovA && !requotedCovA)
            {
                requotedCovA = true;
                PerformWebService();
            }
            // When coordinates are found and no coordinate requote has run yet, the quote is
            // retried once. Otherwise a zero quote marked "Risk Ineligible" is recorded with a
            // note that the quote can be made on the carrier site.
            if (quoteWithLatLong)
            {
                GetLatLong();
                if (!string.IsNullOrWhiteSpace(latitude) && !string.IsNullOrWhiteSpace(longitude) && !requotedWithLatLong)
                {
                    requotedWithLatLong = true;
                    PerformWebService();
                }
                else
                {
                    quoteText = "The address information you provided does not match any known addresses.  Please verify the address and zip code for accuracy.";
                    pqMessages += "Quote can be created on the site with the Latitude and Longitude.\r\n";
                    CreateZeroQuote(quoteText, pqMessages, "", "");
                    result = "Risk Ineligible";
                }
            }
        }
        #endregion Override Methods
        #region Protected Overrides
        protected override void GetQuotingLogins()
        {
            string EmailAddress = QRGlobals.User.EmailAddress;
            // In multi-user mode the selected agent's identity replaces the signed-in user's email
            // for the login lookup.
            if (QRGlobals.MultiUser && QRGlobals.SelectedAgent != null)
                EmailAddress = QRGlobals.SelectedAgent;

            this.CLI = CyviRix.EllaNia.LoginToolBox.GetCarrierLogins("Cabrillo", EmailAddress, QuotingState.ToUpper(), handsFree, "");
        }

        /// <summary>
        /// Copies the coverages used for the request into PQ. DP3 takes Coverage B from ho and the
        /// DP-specific E and F values and sets no Coverage D; other forms use the shared B, D, E
        /// and F fields.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            PQ.CoverageA = coverageA;
            if (DP3)
            {
                PQ.CoverageB = ho.CoverageB;
                PQ.CoverageE = coverageEF;
                PQ.CoverageF = pqCoverageFDP;
            }
            else
            {
                PQ.CoverageB = coverageB;
                PQ.CoverageD = pqCoverageD;
                PQ.CoverageE = coverageE;
                PQ.CoverageF = coverageF;
            }

            PQ.CoverageC = coverageC;


            // Only FL, SC and TX set a wind deductible here. FL sets the hurricane deductible and
            // SC and TX set the wind/hail deductible, SC from the hurricane field and TX from its
            // own field. "Excluded" in ho always wins.
            if (FL)
            {
                if (ho.HurricaneDeductible == "Excluded")
                {
                    PQ.HurricaneDeductible = "Excluded";
                }
                else
                {
                    PQ.HurricaneDeductible = hurricaneDeductible;
                }
            }
            else if (SC)
            {
                if (ho.WindHailDeductible == "Excluded")
                {
                    PQ.WindHailDeductible = "Excluded";
                }
                else
                {
                    PQ.WindHailDeductible = hurricaneDeductible;
                }
            }
            else if (TX)
            {
                if (ho.WindHailDeductible == "Excluded")
                {
                    PQ.WindHailDeductible = "Excluded";
                }
                else
                {
                    PQ.WindHailDeductible = windHailDeductible;
                }
            }

            PQ.AllOtherPerils = allOtherPerils;
            // The stored value is a bare number, so "25" becomes "25%".
            PQ.AdditionalLawOrdinance = ordinanceOrLaw + "%";

            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
            PQ.HaveWindMit = ho.HaveWindMitForm;

            // Formatting runs after every assignment above, so it applies to values from all
            // branches, including "Excluded".
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
            PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
        }

        /// <summary>
        /// Reads agency defaults for this carrier's Guid, so a surplus carrier name looks up
        /// defaults under the other Guid.
        /// </summary>
        protected override void GetDefaults()
        {
            CarrierDefaults = CyviRix.EllaNia.QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), Carrier_Id.ToString());
            harborMaster = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CabrilloHarborMaster")?.DefaultValue;
            // When the standing harbor master default is empty, the one-time default is used
            // instead.
            if (string.IsNullOrEmpty(harborMaster))
                harborMaster = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CabrilloHarborMasterOnce")?.DefaultValue;

            autoPolicyWithinAgency = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CabrilloAutoPolicyWithinAgency")?.DefaultValue;
            // An absent auto policy default is treated as "No". The subdivision override and
            // acreage defaults stay null when missing.
            if (string.IsNullOrEmpty(autoPolicyWithinAgency))
                autoPolicyWithinAgency = "No";

            mhoLandOwnerSubdivisionOverride = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CabrilloMHOSubDivOwner")?.DefaultValue;

            overFiveAcres = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CabrilloOverFiveAcers")?.DefaultValue;


        }
        #endregion
        #region Private Methods
        #region Create Request Object

        /// <summary>
        /// The ACORD root holds four child sections in a fixed order. The document is saved to
        /// requestFileName and read back, so the returned text is exactly what was written to disk,
        /// declaration included.
        /// </summary>
        protected override string CreateRequestObject()
        {
            XDocument payloadFormat = new XDocument(
            new XDeclaration("1.0", "", null),
            new XElement("ACORD",
                CreateIgnoredExtensions(),
                CreateInsuranceSvcRq(),
                CreateSPXInterview(),
                CreateSurplusLine()));

            payloadFormat.Save(requestFileName);

            string requestObject = string.Empty;
            StreamReader reader = new StreamReader(requestFileName);
            requestObject = reader.ReadToEnd();
            reader.Close();
            if (QRGlobals.IsQRMaster)
                Logging.writeLog(CarrierName + " XML file created:" + "\r\n File Name:  " + requestFileName, LogFileName);

            return requestObject;

        }
        #endregion

        /// <summary>
        /// A new client is built for each request, so every attempt re-evaluates GetSubmitURL.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            var client = new RestClient(GetSubmitURL());
            client.AddHandler("application/xml", () => new JsonDeserializer());
            return client;
        }

        /// <summary>
        /// The XML travels as base64 inside a JSON body. For example, "&lt;A/&gt;" becomes the
        /// bytes 3C 41 2F 3E and then "PEEvPg==". That string is wrapped together with the token
        /// member, which is also sent in the Authorization header.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest request = new RestRequest();
            request.Method = Method.POST;
            request.JsonSerializer = new JsonNetSerializer();
            request.AddHeader("Authorization", "Bearer " + token); 
            var bytes = System.Text.Encoding.ASCII.GetBytes(requestObject);
            string payload = Convert.ToBase64String(bytes);

            var CabrilloPayload = new CabrilloPayload(payload, token);
            var jsonPayload = request.JsonSerializer.Serialize(CabrilloPayload);
            request.AddParameter("application/json", jsonPayload, ParameterType.RequestBody);

            return request;
        }
        #endregion
    }
}
