/*
 * Quotes a home risk through a SOAP rating service and turns the XML reply into a quote or a zero
 * quote. PerformWebService drives each run: CarrierSpecificTranslator maps the client and home
 * records into the private fields, GetToken logs in, CreateQuoteObject copies those fields into a
 * typed Quote, SendQuote posts it, and ParseForCarrierResults reads the reply by element local
 * name. The translator must run before anything else, because GetStateId sets the per-state flags
 * and the endpoint name that later steps read. The many Get* helpers map form strings to the
 * carrier's codes or text. A deadlock reply sets a flag that makes PerformWebService run the whole
 * sequence one more time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Web.Services;
using System.Xml.Linq;
using System.Web;
using System.Data;
using CyviRix.EllaNia;
using CyviRix.Automation;
using RestSharp;
using CyviRix.GarneNexRatingService;
using System.Reflection;

namespace CyviRix
{
    /// <summary>
    /// Keeps one quote run's state in instance fields. The translator fills them, CreateQuoteObject
    /// reads them, and the response parse overwrites the resp* fields, so an instance serves a
    /// single client and home at a time.
    /// </summary>
    class Service_UniversalPC_Home : ServicePropertyCarrier
    {
        /// <summary>
        /// When the constructor receives a quote to update, a successful parse only stores the new
        /// quote URL on it. No new quote is created in that case.
        /// </summary>
        private PropertyQuote pqToUpdate;
        // Universal PC Properties

        #region Properties
        private Token token;
        /// <summary>
        /// Built by CreateQuoteObject and then sent by SendQuote together with the token that
        /// GetToken stored in the field above.
        /// </summary>
        private GarneNexRatingService.Quote quote;
        /// <summary>
        /// Whole-dollar limits and deductible sent in the request. Coverage B, C and D can be
        /// derived from Coverage A in the translator.
        /// </summary>
        private int coverageA, coverageB, coverageC, coverageD, coverageE, coverageF, aopDeductible;
        /// <summary>
        /// Holds either a dollar amount (for example 500) or a fraction (for example 0.02 for 2%),
        /// depending on which choice GetHurricaneDeductible matched. It is cast to decimal when
        /// sent.
        /// </summary>
        private double hurricaneDeductible;
        /// <summary>
        /// Carrier-side text values produced by the translator and the Get* mappers, plus the
        /// parsed status, premium, message text and quote URL from the reply.
        /// </summary>
        private string status, theQuote, error, quoteText, address, emailAddress,
            productFamily, usageType, policyEffectiveDate, phoneNumber,
            construction, constructionType, foundation, structureType, roofShape, roofMaterial, heatType, burglarAlarm, fireAlarm, sprinklers, occupiedBy, quoteUrl,
            postUserName, postPassword, runRCE, hydrantDistance;
        /// <summary>
        /// stateId is the numeric code returned by GetStateId. The update years fall back to
        /// yearBuilt when the home record leaves them blank.
        /// </summary>
        private int stateId, squareFeet, yearBuilt, updateElectricalYear, updatePlumbingYear, updateHeatingYear, updateRoofYear, livingUnits, stories, unitFloor, unitsInFirewall;
        /// <summary>
        /// These keep default(DateTime) when the translator finds no usable date. effectiveDate is
        /// the only one that is always assigned.
        /// </summary>
        private DateTime effectiveDate, purchaseDate, currentPolicyExpDate;
        /// <summary>
        /// FL, GA, MA, NC and SC are set only by GetStateId, and only ever to true. resend and
        /// resent limit the deadlock retry in PerformWebService to a single extra run.
        /// </summary>
        private bool currentlyInsured, mobileOrManufactured, hydrantWithin1000, centralAC, swimmingPool, poolFence, dogs, business, dayCare,
            bankruptcy, felony, anyLosses, FL, MA, NC, SC, fuses, knobTube, mobileHome, trustee, withWind, haveWindMitForm, applyWindMitDefaults, resend, resent, GA;

        /// <summary>
        /// claimDate, claimType and claimAmount are parallel lists. GetClaims adds one entry to
        /// each per kept claim, and CreateQuoteObject reads them by a shared index.
        /// </summary>
        private List<DateTime> claimDate = new List<DateTime>();
        private List<string> claimType = new List<string>();
        private List<int> claimAmount = new List<int>();
        /// <summary>
        /// The primary applicant comes first, followed by the joint applicant when both
        /// co-applicant names are present.
        /// </summary>
        private List<Contact> contacts;
        /// <summary>
        /// Filled only when the underwriting record lists dog breeds. Each breed is mapped by
        /// GetDogType.
        /// </summary>
        private List<String> dogTypes;
        /// <summary>
        /// Month names are added only for Secondary or Seasonal usage. The count depends on
        /// MonthsOwnerOccupied.
        /// </summary>
        private List<string> monthsUnoccupied;
        internal List<string> yesNoList = new List<string>() { "Yes", "No" };
        /// <summary>
        /// Concatenated single-digit wind mitigation codes from GetWindMitCredits. It is left unset
        /// unless wind coverage applies and wind mitigation data counts as available.
        /// </summary>
        private string wpdFactor;
        /// <summary>
        /// Parsed from the purchase price after non-digits are stripped. It stays 0 when nothing
        /// numeric is entered.
        /// </summary>
        private double purchasePrice;

        /// <summary>
        /// Values echoed back by the carrier in a priced reply. GetCurrentCoverages prefers them
        /// over the requested amounts when they are not blank.
        /// </summary>
        private string respCovA, respCovB, respCovC, respCovD, respCovE, respCovF, respHurrCov, respAOPCov, respReplacementCost;
        /// <summary>
        /// Names the service client configuration used by both the login and the quote call. The
        /// translator sets it, so it must run before GetToken.
        /// </summary>
        private string endpointConfigurationName;
        /// <summary>
        /// Set once in the constructor. It switches the endpoint configuration and credentials, and
        /// adds QA notes to the quote text.
        /// </summary>
        private bool QAEnvironment;
        #endregion Properties

        public override string CarrierName
        {
            get { return "Universal PC"; }
        }
        /// <summary>
        /// Fixed identifiers handed to the base class. They are constants, not derived from any
        /// input.
        /// </summary>
        public override Guid Carrier_Id
        {
            get { return new Guid("a0feca22-33b1-11ea-b9f6-000d3a7ae61a"); }
        }
        public override Guid Endpoint_Id
        {
            get { return new Guid("a01ee991-6cb7-4f1b-a93d-d94cc3a6f810"); }
        }
        /// <summary>
        /// Returns no URL because both service clients resolve their endpoint from the named WCF
        /// configuration in endpointConfigurationName.
        /// </summary>
        protected override string GetSubmitURL()
        {
            return "";
        }
        /// <summary>
        /// The reply from the rating call is treated as XML and parsed with XDocument in
        /// ParseForCarrierResults.
        /// </summary>
        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.XML;
        }

        /// <summary>
        /// Passes the client, home and run options to the base class. PQToUpdate selects update
        /// mode, in which only the quote URL of an existing quote is refreshed.
        /// </summary>
        public Service_UniversalPC_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, PropertyQuote PQToUpdate = null)
            : base(C, H, HandsFree, TreeNode)
        {
            pqToUpdate = PQToUpdate;
            // The QA flag depends only on the current company's QR id matching the configured
            // list. It is not recomputed later.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs))
                QAEnvironment = true;
        }

        /// <summary>
        /// Looks up carrier defaults by exact name. The null-conditional access leaves a value null
        /// when no default with that name exists.
        /// </summary>
        protected override void GetDefaults()
        {
            runRCE = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "UniversalPCRunRCE")?.DefaultValue;
            // The hydrant distance default keeps only its numeric content, or becomes empty when
            // there is none.
            hydrantDistance = CF.GetNumbersOnlyOrReturnEmpty(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "UPCHydrantDistance")?.DefaultValue);
        }

        /// <summary>
        /// Logs in to the rating service and returns the token GUID as a string. Any other outcome
        /// returns an empty string, which PerformWebService treats as a token failure.
        /// </summary>
        protected override string GetToken()
        {
            //Get Token from Service
            try
            {
                using (RatingServiceClient serviceClient = new RatingServiceClient(endpointConfigurationName))
                {
                    // Sends the stored credentials with a fixed version argument. The returned
                    // Token is kept in the field because SendQuote passes it again with the quote.
                    token = serviceClient.calsarioLogin(postUserName, postPassword, "1.0");
                    CF.WaitUsingTicks(1);
                }
                // Reading TokenGuid here throws when login returned null, so that case also ends
                // up in the catch below.
                Logging.writeLog("Token returned from service:  " + token.TokenGuid.ToString(), LogFileName);
                // The success path returns before the checks below, so those checks run only after
                // an exception.
                return token.TokenGuid.ToString();

            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown, so the method always returns a string to
                // its caller.
                Logging.writeLog("Error Getting Token:  " + e.Message, LogFileName);
            }
            // Picks the zero-quote text. The service's own Message is used when the token object
            // exists and has one; otherwise a generic credential hint is used.
            if (token == null || string.IsNullOrEmpty(token.TokenGuid.ToString()) || token.TokenGuid == Guid.Empty)
            {
                if (!string.IsNullOrEmpty(token?.Message))
                {
                    quoteText = "No token returned from Service. Response has " + token.Message;

                }
                else
                {
                    quoteText = "No token returned from Service for Login Credentials.  Verify Login credentials.";
                }
            }
            // A zero quote is written only when one of the messages above was set. In either case
            // the caller receives an empty string.
            if (!string.IsNullOrEmpty(quoteText))
            {
                CreateZeroQuote(quoteText, "", pqMessages, "");
                // The result marks the token failure for the base class.
                result = "No Token";
                return "";
            }
            return "";
        }

        #region Perform Home Web Service
        /// <summary>
        /// Runs translate, login, build, send, error check and parse in that order. Each failure
        /// stops later steps and leaves its own result value.
        /// </summary>
        protected override void PerformWebService()
        {
            //Translate get the base value 
            if (!CarrierSpecificTranslator())
            {
                Logging.writeLog("The translator couldn't complete.", LogFileName);
                result = "Translation Error";
            }
            else
            {
                // The token is fetched only after translation, because the translator supplies the
                // endpoint name and the credentials used for login.
                string returnedToken = GetToken();
                if (string.IsNullOrWhiteSpace(returnedToken))
                {
                    Logging.writeLog("The token was blank", LogFileName);
                    result = "Token Error";
                }
                else
                {
                    // Builds the typed Quote from the translated fields. The SOAP call sends this
                    // object directly, so no text request body exists.
                    CreateQuoteObject();
                    // The API log still needs a request body value, so a fixed note stands in for
                    // one.
                    Log.RequestBody = "No typical body for Universal PC";
                    //Get Quote
                    var response = SendQuote();

                    // The raw reply is logged before any check, so replies with errors are
                    // recorded too.
                    LogResponseFile(response);

                    //Check for an error here
                    if (!ParseForStandardErrors(response))
                    {
                        // ParseForStandardErrors has already written the zero quote and set
                        // result, so nothing more is done here.
                        return;
                    }
                    else
                    {
                        // Either prices the quote or writes a zero quote. A deadlock reply instead
                        // sets resend and returns early.
                        ParseForCarrierResults(response); // Success or ineligible response
                        // The API log is sent after parsing, so it includes whatever the parse
                        // recorded on Log.
                        CyviRix.EllaNia.QRFrontDoorClient.AddApiLog(Log);

                        // Runs a second full attempt only after a deadlock reply.
                        if (resend && !resent)
                        {
                            // resent is set before the recursive call, so the nested run cannot
                            // start a third attempt even though resend stays true.
                            resent = true;
                            // The messages from the failed attempt are dropped, and the retry's
                            // messages start with a fixed header.
                            pqMessages = "";
                            pqMessages += "VIP Carrier Quote." + Environment.NewLine + Environment.NewLine;
                            // The retry repeats translation, login, quote building and sending
                            // from the start.
                            PerformWebService();
                        }
                    }
                }
            }
        }
        #endregion Perform Home Web Service
        #region Create Quote Object
        /// <summary>
        /// Copies the translated fields and some raw client and home values into a new Quote, then
        /// writes every public property of it to the log file.
        /// </summary>
        private void CreateQuoteObject()
        {
            quote = new GarneNexRatingService.Quote();
            // Names go through CF.GetValidName for the quote header and again for each applicant
            // contact.
            quote.FirstName = CF.GetValidName(client.NameFirst);
            quote.LastName = CF.GetValidName(client.NameLast);
            quote.Email = emailAddress;
            quote.AddressLine1 = address;
            quote.City = ho.City;
            quote.StateId = stateId;
            quote.ZipCode = ho.Zip;
            Contact contact = new Contact();
            contact.Id = new Guid();
            contact.FirstName = CF.GetValidName(client.NameFirst);
            contact.LastName = CF.GetValidName(client.NameLast);
            contact.Email = emailAddress;
            contact.PhoneNumber = phoneNumber;
            // The date of birth is set only when the text passes CF.IsDate. Otherwise the
            // contact's DateOfBirth keeps its default.
            if (!String.IsNullOrEmpty(client.DateOfBirth) && CF.IsDate(client.DateOfBirth))
            {
                contact.DateOfBirth = Convert.ToDateTime(client.DateOfBirth);
            }
            contact.AddressLine1 = client.Address;
            contact.AddressLine2 = client.Address2;
            contact.City = client.City;
            contact.State = CF.GetStateFromAbrev(client.State);
            contact.ZipCode = client.Zip;
            // Rewrites "USA" to "US" anywhere in the client's country text, so "USA" becomes "US".
            contact.Country = client.Country.Replace("USA", "US");

            Contact joint = new Contact();
            // A joint applicant is built only when both co-applicant names are present. It shares
            // the primary applicant's email, phone and mailing address.
            if (!String.IsNullOrEmpty(client.CoApplicantNameFirst) && !string.IsNullOrEmpty(client.CoApplicantNameLast))
            {
                List<Contact> additionalInsureds = new List<Contact>();                
                joint.FirstName = CF.GetValidName(client.CoApplicantNameFirst);
                joint.LastName = CF.GetValidName(client.CoApplicantNameLast);
                joint.Email = emailAddress;
                joint.PhoneNumber = phoneNumber;
                if (!String.IsNullOrEmpty(client.CoApplicantDateOfBirth) && CF.IsDate(client.CoApplicantDateOfBirth))
                {
                    joint.DateOfBirth = Convert.ToDateTime(client.CoApplicantDateOfBirth);
                }
                joint.AddressLine1 = client.Address;
                joint.AddressLine2 = client.Address2;
                joint.City = client.City;
                joint.State = CF.GetStateFromAbrev(client.State);
                joint.ZipCode = client.Zip;
                joint.Country = client.Country;
                additionalInsureds.Add(joint);
            }

            quote.AnyAdditionalInterests = false;            
            // The list is recreated on every build, so a retry does not accumulate applicants.
            contacts = new List<Contact>();
            contacts.Add(contact);
            // Uses the same two-name test as above, so joint is added only when it was filled.
            if (!String.IsNullOrEmpty(client.CoApplicantNameFirst) && !string.IsNullOrEmpty(client.CoApplicantNameLast))
            {
                contacts.Add(joint);
            }
            // The array goes primary first, then joint, for example two entries for a couple and
            // one for a single applicant.
            quote.Applicants = contacts.ToArray();

            quote.ProductId = 1;
            quote.ProductFamily = productFamily;

            quote.OccupiedBy = occupiedBy;
            quote.TypeOfOccupancy = usageType;

            quote.EffectiveDate = effectiveDate;
            if (!String.IsNullOrEmpty(purchaseDate.ToString()))
            {
                quote.DateOfPurchaseOrLease = purchaseDate;
            }
            // purchasePrice is a double in this class but the request needs decimal.
            quote.PurchasePrice = (decimal)purchasePrice;
            quote.CurrentlyInsured = currentlyInsured;
            if (!String.IsNullOrEmpty(currentPolicyExpDate.ToString()))
            {
                quote.CurrentPolicyExpiration = currentPolicyExpDate;
            }
            // The current carrier and policy number are sent only when the home record has them.
            // Otherwise those Quote properties keep their defaults.
            if (!String.IsNullOrEmpty(ho.CurrentCarrier))
            {
                quote.CurrentPolicyCarrier = ho.CurrentCarrier;
            }
            if (!String.IsNullOrEmpty(ho.CurrentPolicyNumber))
            {
                quote.CurrentPolicyNumber = ho.CurrentPolicyNumber;
            }

            // Property characteristics all come from translator fields computed from the home
            // record and mapped by the Get* helpers.
            quote.LivingArea = squareFeet;
            quote.YearBuilt = yearBuilt;
            quote.TypeOfConstruction = constructionType;
            quote.TypeOfFoundation = foundation;
            quote.MobileOrManufactured = mobileOrManufactured;
            quote.Within1000ftOfFireHydrant = hydrantWithin1000;
            quote.ElectricalUpdateYear = updateElectricalYear;
            quote.PlumbingUpdateYear = updatePlumbingYear;
            quote.HeatingUpdateYear = updateHeatingYear;
            quote.RoofingUpdateYear = updateRoofYear;
            quote.LivingUnits = livingUnits;
            quote.StyleOfHome = structureType;
            quote.NumberOfStories = stories;
            quote.RoofShape = roofShape;
            quote.RoofingMaterial = roofMaterial;
            quote.TypeOfHeating = heatType;
            // PortableHeat is always sent as false; no input changes it.
            quote.PortableHeat = false;
            quote.CentralAirConditioning = centralAC;
            quote.BurglarAlarm = burglarAlarm;
            quote.FireAlarm = fireAlarm;
            quote.Sprinklers = sprinklers;
            quote.SwimmingPool = swimmingPool;
            quote.PoolFence = poolFence;
            quote.NumberUnitsInFireDivision = unitsInFirewall;

            quote.Dogs = dogs;
            // DogTypes is set only when dogs is true. Otherwise the property keeps its default.
            if (dogs)
            {
                quote.DogTypes = dogTypes.ToArray();
            }
            // Agriculture, Judgements and LawsuitInsurance are fixed to false here. No input feeds
            // them.
            quote.Agriculture = false;
            quote.Business = business;
            quote.DayCare = dayCare;
            quote.Bankruptcy = bankruptcy;
            quote.Judgements = false;
            quote.Felony = felony;
            quote.LawsuitInsurance = false;
            quote.AnyLosses = anyLosses;
            List<Loss> losses = new List<Loss>();
            // Loops over claimType.Count and reads the other two lists by the same index. This
            // relies on GetClaims adding to all three lists together.
            if (anyLosses)
            {
                for (int i = 0; i < claimType.Count; i++)
                {
                    Loss loss = new Loss();
                    loss.Date = claimDate[i];
                    loss.Amount = claimAmount[i];
                    loss.Description = claimType[i];
                    // Each loss gets a fresh GUID, so identical claims still have distinct ids.
                    loss.Id = Guid.NewGuid();
                    losses.Add(loss);
                }
                quote.Losses = losses.ToArray();
            }
            else
            {
                // With no losses an empty array is sent rather than leaving Losses unset.
                quote.Losses = losses.ToArray();
            }
            quote.AnyScheduledItems = false;
            // Deductibles and coverage limits are the values fixed by the translator, including
            // any derived B, C or D amounts and the Coverage A floor.
            quote.AOPDeductible = aopDeductible;
            quote.Arson = false;
            quote.CarrierId = 1;
            quote.CoverageA = coverageA;
            quote.CoverageB = coverageB;
            quote.CoverageC = coverageC;
            quote.CoverageD = coverageD;
            quote.CoverageE = coverageE;
            quote.CoverageF = coverageF;
            quote.ExoticAnimals = ho.underwriting.ExoticAnimals;
            quote.Fuses = fuses;
            quote.Have1802 = haveWindMitForm;
            quote.HurricaneDeductible = (decimal)hurricaneDeductible;
            quote.InsuranceFraud = false;
            quote.KnobTube = knobTube;
            // MobileOrManufactured is written twice. Both fields come from the same StructureType
            // equals "Mobile Home" test, so the value does not change.
            quote.MobileOrManufactured = mobileHome;
            // MonthsUnoccupied uses the same usage test as the translator, so it is sent only when
            // that list was filled.
            if (ho.UsageType == "Secondary" || ho.UsageType == "Seasonal")
            {
                quote.MonthsUnoccupied = monthsUnoccupied.ToArray();
            }            

            // Optional coverages are added as separate entries, each marked Included when its home
            // option is on.
            List<OtherCoverage> coverages = new List<OtherCoverage>();
            // Requires the exact text "50%". Any other law-and-ordinance choice adds no entry.
            if (ho.AdditionalLawOrdinance == "50%")
            {
                OtherCoverage alizero = new OtherCoverage();
                alizero.Id = 13;//Additional Limits of Liability for Backup and Sump pump Overflow, and Common Law and Ordinance or Law Coverage
                alizero.Included = true;
                coverages.Add(alizero);
            }

            if (ho.OptionalPersonalPropertyReplacementCost)
            {
                OtherCoverage contentsRC = new OtherCoverage();
                contentsRC.Id = 4;//Contents Full-Replacement Cost
                contentsRC.Included = true;
                coverages.Add(contentsRC);
            }
            if (client.EPolicy)
            {
                OtherCoverage policy = new OtherCoverage();
                policy.Id = 57;//Electronic Policy	
                policy.Included = true;
                coverages.Add(policy);
            }
            if (ho.WaterBackup)
            {
                OtherCoverage backupsump = new OtherCoverage();
                backupsump.Id = 29;//29- Water Backup and Sump Pump Overflow/Discharge	
                backupsump.Included = true;
                coverages.Add(backupsump);
            }
            // The water damage entry is always sent. Its Included flag and dropdown value are
            // worked out from the exclusion option and the building's age.
            OtherCoverage waterDamage = new OtherCoverage();
            waterDamage.Id = 61; //Water Damage Coverage
            // For example, a home whose built year is more than 40 years back, with no exclusion,
            // gives Included true.
            waterDamage.Included = ho.WaterDamageExclusion || CF.GetYearsDifferenceFromYear(ho.YearBuilt) > 40; //Answer for the select where clause.
            waterDamage.Fields = new List<OtherCoverageField> {
                    new OtherCoverageField(){
                        // The exclusion wins over age. With no exclusion, a home older than 40
                        // years gets "Limited ($10,000)". Any other home gets "No" together with
                        // Included false.
                        Id = 87, //This is the id for the select box withing the producer question list.
                        Value = ho.WaterDamageExclusion ? "Full - No Coverage" : CF.GetYearsDifferenceFromYear(ho.YearBuilt) > 40 ? "Limited ($10,000)" : "No", //This is the drop down box.
                    }
                }
            .ToArray();
            coverages.Add(waterDamage);
            quote.OtherCoverages = coverages.ToArray();

            // Set only when the plumbing type is exactly "Polybutylene".
            quote.PolyButylene = ho.PlumbingType == "Polybutylene";
            // The requested replacement cost equals Coverage A after the translator's rounding and
            // county floor.
            quote.ReplacementCost = coverageA;
            quote.Service100Amp = true;
            quote.Trustee = trustee;
            // UnitFloor is sent only for positive values. The translator sets it only for
            // apartments and condos that are not HO-4.
            if (unitFloor > 0)
            {
                quote.UnitFloor = unitFloor;
            }
            quote.WithWind = withWind;
            // Stays unset when the translator skipped the wind mitigation credits.
            quote.WPDFactor = wpdFactor;
            quote.ApplyDefaultWindMitCredits = applyWindMitDefaults;

            //add debug code to read through requests before they are posted.
            try
            {
                //this is getting all public properties from the object and then printing it to log.
                foreach (PropertyInfo prop in quote.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    //we have to store the property first to ensure it doesn't cause an error
                    string propName = prop.Name;
                    // Each value is read by looking the property up again by name. A null value is
                    // logged as empty text.
                    var propVal = quote.GetType().GetProperty(propName).GetValue(quote, null);
                    if (propVal == null)
                    {
                        propVal = "";
                    }
                    // Array-valued properties such as Applicants are logged by their ToString,
                    // which for .NET arrays shows the type name rather than the items.
                    Logging.writeLog(propName.ToString() + ":  " + propVal.ToString(), LogFileName);
                }
            }
            catch (Exception e)
            {
                // A single try wraps the whole loop, so one failing getter stops the dump for all
                // remaining properties. The quote itself is unaffected.
                Logging.writeLog("Error while setting property fields: " + e.Message, LogFileName);
            }

            CF.WaitUsingTicks(1);
        }
        #endregion Create Home Quote Object

        #region Create Quote
        /// <summary>
        /// Sends the built Quote with the stored token and returns the raw reply text. It returns
        /// an empty string when the call throws.
        /// </summary>
        private string SendQuote()
        {
            var quoteResult = "";
            //Get Quote
            try
            {
                using (RatingServiceClient serviceClient = new RatingServiceClient(endpointConfigurationName))
                {
                    string[] additionalInterests = new string[1];
                    // The second argument is passed as null. The reply is the text that
                    // ParseForStandardErrors and ParseForCarrierResults read.
                    quoteResult = serviceClient.calsarioProcessQuote(quote, null, token);
                    // The timestamp is taken after the call has returned, so it marks completion
                    // rather than the start of the request.
                    Log.RequestSent = DateTime.UtcNow;
                    CF.WaitUsingTicks(1);
                }
            }
            catch (Exception e)
            {
                // An empty reply fails XDocument.Parse later and ends in the "Parse Error" zero
                // quote, unless the standard error check rejects it first.
                Logging.writeLog("Error submitting quote: " + e.Message, LogFileName);
            }
            return quoteResult;
        }
        #endregion Create Quote

        #region Parse For Standard Errors
        /// <summary>
        /// Checks the xml for standard errors and return false if an error is present. This will also write a zero quote in the client's message window.
        /// </summary>
        /// <param name="rContent">The xml file to be parsed for errors.</param>
        /// <returns>Returns true if no errors were found. False otherwise.</returns>
        private bool ParseForStandardErrors(string rContent)
        {
            // Delegates detection to PostXML. Any error it reports becomes one generic zero quote
            // with no detail from the reply.
            if (PostXML.CheckResponseForErrors(rContent, LogFileName, handsFree))
            {
                CreateZeroQuote("Error from VIP Quote", "", pqMessages, "");
                result = "Error from VIP Quote";
                return false;
            }
            return true;
        }
        #endregion Parse For Standard Errors

        #region Parse For Carrier Results
        /// <summary>
        /// Parses the reply and decides between a priced quote, an update of an existing quote, a
        /// deadlock retry and a zero quote. Results go into PQ, addDesc, pqMessages and result.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            XDocument xDoc = new XDocument();
            bool coverages = false;
            bool premiumBreakdown = false;

            try
            {
                // Malformed or empty text throws here. That aborts with a zero quote before any
                // field is read.
                xDoc = XDocument.Parse(rContent);
            }
            catch (Exception e)
            {
                Logging.writeLog("Error Parsing XML file.  " + e.Message, LogFileName);
                CreateZeroQuote("There was an error reading the response", "", pqMessages, "");
                result = "Parse Error";
                return;
            }

            // Descendants returns elements at every depth. Each lookup below takes the first
            // element in document order with a given local name, whatever its namespace.
            IEnumerable<XElement> upcElement = xDoc?.Descendants();
            try
            {
                // The first element named Message supplies the status, for example "OK" or
                // "ERROR".
                status = upcElement?.Where(p => p.Name.LocalName == "Message").FirstOrDefault()?.Value;

            }
            catch (Exception e)
            {
                Logging.writeLog("Error Getting Status from Message Node:  " + e.Message, LogFileName);
            }
            try
            {
                // The premium flag is true only when a Premium element exists and has text.
                coverages = !string.IsNullOrEmpty(upcElement?.Where(p => p.Name.LocalName == "Premium").FirstOrDefault()?.Value);
            }
            catch (Exception)
            {
            }
            try
            {
                // The link flag is true only when a QuoteLink element exists and has text.
                premiumBreakdown = !string.IsNullOrEmpty(upcElement?.Where(p => p.Name.LocalName == "QuoteLink").FirstOrDefault()?.Value);
            }
            catch (Exception e)
            {
                Logging.writeLog("Error URL:  " + e.Message, LogFileName);
            }

            // Because & binds tighter than ||, this reads as OK, or ERROR with both a premium and
            // a quote link. An ERROR reply that still carries a price is therefore handled as a
            // quote.
            if (status == "OK" || status == "ERROR" & coverages & premiumBreakdown)
            {
                try
                {
                    // The premium text is kept raw here. CF.GetNumbersAndDecimalOnly cleans it
                    // later before it goes into PQ.PremiumText.
                    theQuote = upcElement?.Where(p => p.Name.LocalName == "Premium").FirstOrDefault()?.Value;
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error Getting Premium:  " + e.Message, LogFileName);
                }
                try
                {
                    // When the breakdown contains the marker text below, the quote is switched to
                    // form type HO8 and a warning is put in front of the description.
                    string PreiumBreakdownStr = upcElement?.Where(p => p.Name.LocalName == "PremiumBreakDown").FirstOrDefault()?.Value;
                    if (!String.IsNullOrEmpty(PreiumBreakdownStr) && PreiumBreakdownStr.Contains("UPCIC HO8"))
                    {
                        PQ.FormType = QRFrontDoor.FormType.HO8;
                        addDesc = "****  QUOTED AS HO8 **** Risk may not be eligible for HO3 and Carrier quoted as HO8. " + addDesc;
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error Checking Premium Breakdown:  " + e.Message, LogFileName);
                }
                try
                {
                    // Blank or missing elements leave these null. GetCurrentCoverages then falls
                    // back to the requested amounts.
                    respCovA = upcElement?.Where(p => p.Name.LocalName == "CoverageA").FirstOrDefault()?.Value;
                    respCovB = upcElement?.Where(p => p.Name.LocalName == "CoverageB").FirstOrDefault()?.Value;
                    respCovC = upcElement?.Where(p => p.Name.LocalName == "CoverageC").FirstOrDefault()?.Value;
                    respCovD = upcElement?.Where(p => p.Name.LocalName == "CoverageD").FirstOrDefault()?.Value;
                    respCovE = upcElement?.Where(p => p.Name.LocalName == "CoverageE").FirstOrDefault()?.Value;
                    respCovF = upcElement?.Where(p => p.Name.LocalName == "CoverageF").FirstOrDefault()?.Value;
                    respReplacementCost = upcElement?.Where(p => p.Name.LocalName == "ReplacementCost").FirstOrDefault()?.Value;
                    respHurrCov = upcElement?.Where(p => p.Name.LocalName == "HurricaneDeductible").FirstOrDefault()?.Value;
                    respAOPCov = upcElement?.Where(p => p.Name.LocalName == "AOPDeductible").FirstOrDefault()?.Value;
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error while getting coverages: " + e.Message, LogFileName);
                }
                //The carrier returns these values during premium calculation. so I'm using the returning value and not what was asked for.

                try
                {
                    // The same QuoteLink element that set premiumBreakdown is kept as the quote
                    // URL.
                    quoteUrl = upcElement?.Where(p => p.Name.LocalName == "QuoteLink").FirstOrDefault()?.Value;
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error URL:  " + e.Message, LogFileName);
                }

                // A blank premium, even with status OK, skips every step below. No quote and no
                // zero quote are written in that case.
                if (!string.IsNullOrEmpty(theQuote))
                {
                    // Binding eligibility is not checked here, so every priced quote carries these
                    // notes.
                    addDesc += "Due to ever changing binding restrictions, this quote may be invalid. ";
                    pqMessages += "Carrier's API returns a premium even when risk is not eligible for binding. Open quote on site to verify eligibility.\r\n" +
                        "Per carrier request, binding restrictions are not implemented in BelmeRo.\r\n\r\n";
                    //DE-146 - This is to update replacement cost or quote and not new quote. So we are skipping.
                    if(pqToUpdate != null)
                    {
                        // In update mode only the URL of the existing quote is refreshed.
                        // Coverages, premium and result are left untouched.
                        pqToUpdate.urlQuote = quoteUrl;
                    }
                    else
                    {
                        // Each new quote gets the QA marker when applicable, the link expiry note
                        // and a creation timestamp in the messages.
                        if (QAEnvironment)
                            addDesc += "Quoted in QA Environment. ";
                        addDesc += "URL from API expires after 30 minutes. See messages for details. ";
                        pqMessages += "Universal PC VIP Quotes return a premium but the quote is not created on Universal's Atlas bridge site until the carrier is clicked on the Overview tab.\r\n" +
                        " If the link is clicked more than 30 minutes after the quote was created, the quote will run again as a new VIP quote.\r\n";
                        pqMessages += "* QUOTE CREATED AT " + DateTime.Now.ToString() + "*\r\n\r\n";
                        // A priced ERROR reply may carry a roof age message explaining why the
                        // carrier changed the roof update year.
                        if (status == "ERROR")
                        {
                            try
                            {
                                // The error text is read from the element name given below, not
                                // from the Message element used for status.
                                quoteText = upcElement?.Where(p => p.Name.LocalName == "_x003C_Message_x003E_k__BackingField").FirstOrDefault()?.Value;
                                // The note is added only when the text mentions old roofing, a
                                // roof update year was entered, and the carrier's
                                // RoofingUpdateYear differs from the sent one. For example, sent
                                // 2005 against returned 2015 adds a note with 2015.
                                if (!string.IsNullOrWhiteSpace(quoteText) && quoteText.Contains("roofing over 15 years old") && !String.IsNullOrEmpty(ho.UpdateRoofYear) && updateRoofYear != CF.ConvertStringToInteger(upcElement?.Where(p => p.Name.LocalName == "RoofingUpdateYear").FirstOrDefault()?.Value))
                                {
                                    string roofingUpdateYear = upcElement?.Where(p => p.Name.LocalName == "RoofingUpdateYear").FirstOrDefault()?.Value;
                                    pqMessages += "Roof Update Year overwritten by Carrier: " + roofingUpdateYear;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // Coverages are copied into PQ before CreateQuote, so the saved quote
                        // holds the carrier's echoed limits.
                        GetCurrentCoverages();
                        // The premium is stored without currency symbols or separators. result
                        // keeps the raw text.
                        PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                        PQ.urlQuote = quoteUrl;
                        CreateQuote();
                        result = theQuote;
                    } 
                }
            }
            else
            {
                try
                {
                    // No price was returned, so the error text element supplies the reason shown
                    // in the zero quote.
                    quoteText = upcElement?.Where(p => p.Name.LocalName == "_x003C_Message_x003E_k__BackingField").FirstOrDefault()?.Value;
                    // The deadlock check runs only while resend is still false, so the retry run's
                    // own deadlock falls through to a zero quote.
                    if (!string.IsNullOrWhiteSpace(quoteText) && quoteText.Contains("deadlocked on lock") && !resend)
                    {
                        // The early return skips the zero quote, so PerformWebService can start
                        // the retry cleanly.
                        resend = true;
                        CF.WaitUsingTicks(1.5);
                        // Deadlocks are also reported to the central error log with the agency
                        // name and lead id.
                        CyviRix.EllaNia.QRFrontDoorClient.WriteToErrorLog("BelmeRo - Universal PC", "Universal PC Deadlock error", string.Format("Agency: {0}, Lead Id: {1}", QRGlobals.agency.AgencyName, client.Id));
                        return;
                    }
                }
                catch (Exception e)
                {
                    Logging.writeLog("Error Getting Error Details:  " + e.Message, LogFileName);
                }

                // An empty reason is replaced with a generic message, and prefixed with the QA
                // marker when applicable.
                if (string.IsNullOrEmpty(quoteText))
                {
                    if (QAEnvironment)
                        quoteText += "Quoted in QA Environment. ";
                    quoteText += "No Premium returned from VIP Quote.";
                }

                // Every unpriced reply other than the first deadlock ends here as an ineligible
                // zero quote.
                CreateZeroQuote(quoteText, "", pqMessages, "");
                result = "Risk Ineligible";
                return;
            }
        }
        #endregion Parse For Carrier Results

        #region Create Request Object
        /// <summary>
        /// The typed Quote replaces a serialized request, so there is no body text to build.
        /// </summary>
        protected override string CreateRequestObject()
        {
            return "";
        }
        #endregion Create Request Object

        #region Create Rest Requests
        /// <summary>
        /// REST is not used here. The SOAP service client handles both calls.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            return null;
        }
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            return null;
        }
        #endregion Create Rest Requests
        #region Get Current COverages
        /// <summary>
        /// Fills PQ's coverages, taking each echoed value when it is not blank and the requested
        /// amount otherwise. Deductibles and options are formatted for display.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            if (!string.IsNullOrWhiteSpace(respCovA))
            {
                PQ.CoverageA = respCovA;
                // The text comparison flags any change to Coverage A. For example, a requested
                // 250000 against a returned 275000 adds both notes.
                if (respCovA != coverageA.ToString())
                {
                    addDesc += "Coverage A set to " + respCovA + " by carrier based on their estimated replacement cost.";
                    pqMessages += "Carrier requires Coverage A to be within 20% of their estimated replacement cost of " + respReplacementCost + ". Carrier updated all coverages to an acceptable amount.\r\n";
                }
            }
            else
            {
                // Without an echoed Coverage A, the requested amount is shown after the
                // translator's rounding and floor.
                PQ.CoverageA = coverageA.ToString();
            }

            if (!string.IsNullOrWhiteSpace(respCovB))
            {
                PQ.CoverageB = respCovB;
            }
            else
            {
                PQ.CoverageB = coverageB.ToString();
            }
            if (!string.IsNullOrWhiteSpace(respCovC))
            {
                PQ.CoverageC = respCovC;
            }
            else
            {
                PQ.CoverageC = coverageC.ToString();
            }
            if (!string.IsNullOrWhiteSpace(respCovD))
            {
                PQ.CoverageD = respCovD;
            }
            else
            {
                PQ.CoverageD = coverageD.ToString();
            }
            if (!string.IsNullOrWhiteSpace(respCovE))
            {
                // Drops a ".000" suffix, so "300000.000" becomes "300000".
                PQ.CoverageE = respCovE.Replace(".000", "");
            }
            else
            {
                PQ.CoverageE = coverageE.ToString();
            }
            if (!string.IsNullOrWhiteSpace(respCovF))
            {
                PQ.CoverageF = respCovF;
            }
            else
            {
                PQ.CoverageF = coverageF.ToString();
            }
            // An excluded hurricane deductible stays "Excluded" whatever the reply says.
            if (ho.HurricaneDeductible == "Excluded")
            {
                PQ.HurricaneDeductible = "Excluded";
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(respHurrCov))
                {
                    // Short text with a dot is treated as a fraction and turned into a percent.
                    // For example, "0.02" becomes 2 and then "2%". Longer text such as "500.00"
                    // passes through unchanged.
                    if (respHurrCov.Length <= 4 && respHurrCov.Contains('.')) //double percentage
                        respHurrCov = string.Format("{0}%", CF.ConvertStringToDouble(respHurrCov) * 100);
                    PQ.HurricaneDeductible = respHurrCov;
                }
                else
                {
                    // The fallback keeps only the digits of the requested choice and adds "%" back
                    // for percent choices. For example, "2%" gives "2%".
                    PQ.HurricaneDeductible = CF.GetNumbersOnly(ho.HurricaneDeductible);
                    if (!String.IsNullOrEmpty(ho.HurricaneDeductible) && ho.HurricaneDeductible.Contains("%"))
                        PQ.HurricaneDeductible += "%";
                }
            }
            // The echoed AOP deductible wins. Either way only its digits are stored.
            if (!string.IsNullOrWhiteSpace(respAOPCov))
                PQ.AllOtherPerils = CF.GetNumbersOnly(respAOPCov);
            else
                PQ.AllOtherPerils = CF.GetNumbersOnly(ho.AllOtherPerilsDeductible);
            // Always formatted as digits plus "%". For example, "50%" stays "50%".
            PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(ho.AdditionalLawOrdinance) + "%";
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
            PQ.HaveWindMit = ho.HaveWindMitForm;
        }
        #endregion
        #region Carrier Specific Translator
        /// <summary>
        /// Converts the client and home records into carrier values in the fields. It returns false
        /// only when Coverage A is above the maximum, after writing a zero quote.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Credentials are looked up by carrier name and used only outside QA.
            List<string> userCred = QRFrontDoorClient.GetAPINetworkCredentials(CarrierName);
            // Production uses this configuration name. QA swaps in its own name and fixed
            // credentials.
            endpointConfigurationName = "BasicHttpsBinding_IRatingService";
            if (QAEnvironment)
            {
                endpointConfigurationName = "BasicHttpsBinding_IRatingServiceQA";
                postUserName = "QA_USERNAME";
                postPassword = "QA_PASSWORD";
            }
            else
            {
                // Credentials are taken only when exactly two entries come back, name then
                // encrypted password. Any other count leaves them unset for login.
                if (userCred.Count == 2)
                {
                    postUserName = userCred[0];
                    postPassword = Encryption.DecryptIt(userCred[1]);
                }
            }

            //Quote Objects
            stateId = GetStateId(ho.State);
            // GetStateId, called just before, sets the FL, GA, MA, NC and SC flags. The AOP and
            // hurricane deductibles, coverage rules and wind credits all read those flags later.
            productFamily = GetFormType(ho.FormType);
            //occupiedBy defaults to owner, unless we have a renter.
            //Set Effective date
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);

            //now check that policyEffectiveDate isn't more than 45 days from current date
            if(CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 45)
            {
                // An effective date more than 45 days out is pulled back to exactly 45 days from
                // today.
                policyEffectiveDate = DateTime.Now.AddDays(45).ToString("MM/dd/yyyy");
            }

            effectiveDate = Convert.ToDateTime(policyEffectiveDate);
            //Contact address is driven by the home address.
            address = ho.Address;
            if (!string.IsNullOrEmpty(ho.Address2))
            {
                // The home's second address line is appended to the first with a space.
                address += " " + ho.Address2;
            }
            emailAddress = CF.GetValidEMail(client.EmailAddress);
            if (String.IsNullOrEmpty(emailAddress))
                emailAddress = "noemail@upc.com";
            // Takes the first of home, cell and alternate phone that has at least 10 digits. "("
            // is removed and ")" becomes "-", so "(555)123-4567" becomes "555-123-4567". If none
            // qualifies, phoneNumber is not assigned.
            if(CF.GetNumbersOnly(client.PhoneNumber).Length >= 10)
                phoneNumber = client.PhoneNumber.Replace("(", "").Replace(")", "-");
            else if (CF.GetNumbersOnly(client.PhoneCell).Length >= 10)
                phoneNumber = client.PhoneCell.Replace("(", "").Replace(")", "-");
            else if (CF.GetNumbersOnly(client.PhoneNumberAlt).Length >= 10)
                phoneNumber = client.PhoneNumberAlt.Replace("(", "").Replace(")", "-");
            // HO-4 forms and Rental usage both count as tenant-occupied.
            if (ho.FormType.Contains("HO-4") || ho.UsageType == "Rental")
            {
                occupiedBy = "Tenant";
            }
            else
            {
                occupiedBy = "Owner";
            }
            usageType = GetUsageType(ho.UsageType);
            // The purchase date is used only when it parses as a date. Otherwise purchaseDate
            // keeps its default.
            if (!String.IsNullOrEmpty(ho.PurchaseDate.ToString()) && CF.IsDate(ho.PurchaseDate))
            {
                purchaseDate = Convert.ToDateTime(ho.PurchaseDate);
            }
            // The price is converted only when some numeric content remains, so blank or text-only
            // prices stay 0.
            if (!String.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(ho.PurchasePrice)))
            {
                purchasePrice = CF.ConvertStringToDouble(CF.GetNumbersOnlyOrReturnEmpty(ho.PurchasePrice));
            }
            // Only the exact answer "Yes" sets the insured flag.
            if (ho.CurrentlyInsured == "Yes")
            {
                currentlyInsured = true;
            }
            //effectiveDate but he said this is the start date of their next policy.
            if (!String.IsNullOrEmpty(ho.PropertyCurrentPolicyExpDate.ToString()) && CF.IsDate(ho.PropertyCurrentPolicyExpDate)) //If Policy Exp Date is empty and already insured.
            {
                // An entered expiration date wins. Insured clients and new purchases fall back to
                // the effective date, and everyone else gets the current time.
                currentPolicyExpDate = Convert.ToDateTime(ho.PropertyCurrentPolicyExpDate);
            }
            else if (currentlyInsured || ho.NewPurchase == "Yes")
            {
                currentPolicyExpDate = effectiveDate;
            }
            else
            {
                currentPolicyExpDate = DateTime.Now;
            }


            // Square footage and year built are converted to integers here. yearBuilt also serves
            // as the default for every update year below.
            squareFeet = CF.ConvertStringToInteger(ho.SquareFeet);
            yearBuilt = CF.ConvertStringToInteger(ho.YearBuilt);
            constructionType = GetConstructionType(ho.ConstructionType);
            // Construction text containing "Veneer" or "Superior" overrides the type mapped from
            // ConstructionType. This check runs after the mapping so the override wins.
            if (ho.Construction.Contains("Veneer"))
            {
                constructionType = "Masonry Veneer";
            }
            else if (ho.Construction.Contains("Superior"))
            {
                constructionType = "Superior - Masonry Non-Combustible";
            }
            foundation = GetFoundation(ho.FoundationType);

            // A blank firewall unit count defaults to 1.
            if (!String.IsNullOrEmpty(ho.UnitsInFirewall))
                unitsInFirewall = CF.ConvertStringToInteger(ho.UnitsInFirewall);
            else
                unitsInFirewall = 1;
            if (ho.StructureType == "Mobile Home")
                mobileOrManufactured = true;
            else
                mobileOrManufactured = false;

            // Only the exact text "More than 1000 Feet" marks the hydrant as far. Blank or any
            // other answer counts as within 1000 feet.
            if (ho.FireHydrant == "More than 1000 Feet")
                hydrantWithin1000 = false;
            else
                hydrantWithin1000 = true;

            // Each update year keeps the numeric part of the entry. A blank entry falls back to
            // yearBuilt, so a 1990 home with no roof update sends 1990.
            if (!String.IsNullOrEmpty(ho.UpdateElectricalYear))
                updateElectricalYear = CF.ConvertStringToInteger((CF.GetNumbersOnly(ho.UpdateElectricalYear)));
            else
                updateElectricalYear = yearBuilt;

            if (!String.IsNullOrEmpty(ho.UpdatePlumbingYear))
                updatePlumbingYear = CF.ConvertStringToInteger((CF.GetNumbersOnly(ho.UpdatePlumbingYear)));
            else
                updatePlumbingYear = yearBuilt;

            if (!String.IsNullOrEmpty(ho.UpdateHeatingYear))
                updateHeatingYear = CF.ConvertStringToInteger((CF.GetNumbersOnly(ho.UpdateHeatingYear)));
            else
                updateHeatingYear = yearBuilt;

            if (!String.IsNullOrEmpty(ho.UpdateRoofYear))
                updateRoofYear = CF.ConvertStringToInteger((CF.GetNumbersOnly(ho.UpdateRoofYear)));
            else
                updateRoofYear = yearBuilt;

            // Living units and the structure style both come from StructureType, through separate
            // mappers.
            livingUnits = GetLivingUnits(ho.StructureType);
            structureType = GetStructureType(ho.StructureType);
            stories = GetStories(ho.Stories);
            roofShape = GetRoofShape(ho.RoofShape);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            // Heat type is "Central" unless central heat and air is exactly "No", in which case
            // the primary heat source is mapped.
            if (ho.CentralHeatAndAir == "No")
                heatType = GetPrimaryHeatSource(ho.PrimaryHeatSource);
            else
                heatType = "Central";
            // Central air is true only when heatType came out as "Central".
            centralAC = heatType == "Central" ? true : false;
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            sprinklers = GetSprinklers(ho.Sprinklers);
            swimmingPool = false;
            // A pool counts when the answer is neither blank nor "None". A fence or a screened
            // enclosure both count as a pool fence.
            if (!String.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
            {
                swimmingPool = true;
                poolFence = false;
                if (ho.PoolFence || ho.PoolScreenedEnclosure)
                {
                    poolFence = true;
                }
            }
            dogs = false;
            dogTypes = new List<String>();
            // Any dog breed text sets dogs to true and fills dogTypes.
            if (!String.IsNullOrEmpty(ho.underwriting.DogBreeds))
            {
                dogs = true;
                if (ho.underwriting.DogBreeds.Contains("*"))
                {
                    // Breeds are separated by '*'. For example, "Akita*Beagle" gives Akita and
                    // Other.
                    var split = ho.underwriting.DogBreeds.Split(new char[] { '*' });
                    foreach (string str in split)
                    {
                        dogTypes.Add(GetDogType(str));
                    }
                }
                else
                {
                    dogTypes.Add(GetDogType(ho.underwriting.DogBreeds));
                }
            }

            business = false;
            //a bool would not do.
            if (!String.IsNullOrEmpty(ho.BusinessOnPremises) && ho.BusinessOnPremises != "No")
            {
                // Any business answer other than blank or "No" counts as a business. Daycare is
                // flagged only for the exact answer "Daycare".
                business = true;
                dayCare = false;
                if (ho.BusinessOnPremises == "Daycare")
                {
                    dayCare = true;
                }
            }
            // Bankruptcy and felony are copied directly from the underwriting record.
            bankruptcy = ho.underwriting.Bankruptcy;
            felony = ho.underwriting.Conviction;

            anyLosses = false;
            // Claims are fetched only when the answer is "Yes". GetClaims then decides anyLosses
            // from the claim dates.
            if (ho.Claims == "Yes")
            {
                GetClaims(QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));
            }
            // The AOP deductible is computed before the hurricane deductible because the GA HO-3
            // branch reuses it.
            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            // Florida maps the hurricane choice. Other states map the wind/hail choice, except GA
            // HO-3, which uses the AOP dollar amount.
            if (FL)
                hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
            else
            {
                //Georgia has followed up with a statement that the Hurricane Deductible should be set at the base AOP deductible in the event of anything else.
                if(ho.State == "GA" && ho.FormType.Contains("HO-3"))
                    hurricaneDeductible = aopDeductible;
                else
                    hurricaneDeductible = GetHurricaneDeductible(ho.WindHailDeductible);
            }

            // Liability and medical payments are mapped from fixed choice lists. Unrecognized text
            // falls back to each mapper's default.
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);

            // Fuses and knob-and-tube are exact electrical type matches.
            fuses = ho.ElectricalType == "Fuses";
            knobTube = ho.ElectricalType == "Knob and Tube";
            mobileHome = ho.StructureType == "Mobile Home";

            monthsUnoccupied = new List<string>();
            // July is always listed. The two tests below add five and three more months depending
            // on MonthsOwnerOccupied, which must not be null here.
            if (ho.UsageType == "Secondary" || ho.UsageType == "Seasonal")
            {
                monthsUnoccupied.Add("July");
                // && binds tighter than ||. For example, "6" has no 9, so April–June and
                // August–September are added, while "9" adds nothing here.
                if (!ho.MonthsOwnerOccupied.Contains("9") || ho.MonthsOwnerOccupied.Length < 3 && CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.MonthsOwnerOccupied)) < 9)
                {
                    monthsUnoccupied.Add("April");
                    monthsUnoccupied.Add("May");
                    monthsUnoccupied.Add("June");
                    monthsUnoccupied.Add("August");
                    monthsUnoccupied.Add("September");
                }
                // For example, "3" adds March, October and November for nine months in total,
                // while "6" skips this set and leaves six months.
                if (ho.MonthsOwnerOccupied.Contains("3") || ho.MonthsOwnerOccupied.Length < 3 && !(CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.MonthsOwnerOccupied)) > 3))
                {
                    monthsUnoccupied.Add("March");
                    monthsUnoccupied.Add("October");
                    monthsUnoccupied.Add("November");
                }
            }
            // Only the exact entity type "Trust" marks the applicant as trustee.
            trustee = client.EntityType == "Trust";

            // A floor is set only for apartment and condo structures that are not HO-4. A blank
            // floor defaults to 1.
            if ((ho.StructureType == "Apartment" || ho.StructureType == "Condo") && !ho.FormType.Contains("HO-4"))
            {
                if (String.IsNullOrEmpty(ho.Floor))
                    unitFloor = 1;
                else
                    unitFloor = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.Floor));
            }

            // Coverage A is passed through CF.RoundUp with 100, and its digits are then converted
            // to an integer.
            coverageA = CF.ConvertStringToInteger(CF.GetNumbersOnly(CF.RoundUp(ho.CoverageA, 100)));

            // Amounts above 1,000,000 stop translation with a zero quote. PerformWebService then
            // sets "Translation Error". Exactly 1,000,000 passes.
            if (coverageA > 1000000)
            {
                CreateZeroQuote(string.Format("Coverage A of {0} is above the carrier's maximum allowed.", coverageA), "", pqMessages, "");
                return false;
            }

            //Carrier minimum Coverage A for the Dade/Broward/Palm Beach counties is 250k.
            if(ho.County == "Miami-dade" || ho.County == "Broward" || ho.County == "Palm Beach")
            {
                // The raise applies only to HO-3 forms in the three named counties. For example,
                // 200000 becomes 250000. The county names must match exactly.
                if(ho.FormType.Contains("HO-3"))
                {
                    if (coverageA < 250000)
                    {
                        coverageA = 250000;
                    }
                }
            }

            // Coverage B is read after the Coverage A floor, so the 10% minimum below uses the
            // raised amount.
            coverageB = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageB));
            if (!GA)
            {
                // Outside GA, Coverage B is at least 10% of A, truncated. For example, A 300000
                // lifts a B of 20000 to 30000.
                double returnedValue = coverageA * 0.1;
                if (coverageB < returnedValue)
                {
                    coverageB = (int) returnedValue;
                }
            }
            // Coverage C starts from the entered amount and may be replaced below.
            coverageC = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageC));
            // GA uses the entered Coverage D. Other states use 20% of A, so A 300000 gives 60000.
            if (GA)
                coverageD = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageD));
            else
                coverageD = (int) (coverageA * .2);

            // Outside GA, HO-3 with personal property replacement cost sets Coverage C to half of
            // A, for example 150000 for A 300000.
            if (!GA && ho.FormType.Contains("HO-3"))
            {
                if (ho.OptionalPersonalPropertyReplacementCost)
                {
                    try
                    {
                        double value = (double)coverageA * .50;
                        coverageC = (int)value;
                    }
                    catch
                    {
                    }
                }
            }

            // Wind is excluded when the hurricane deductible is excluded, or in GA when the
            // wind/hail deductible is excluded.
            if (ho.HurricaneDeductible == "Excluded" || (GA && ho.WindHailDeductible == "Excluded"))
            {
                withWind = false;
            }
            else
            {
                withWind = true;
            }
            // By De Morgan this is true when a form exists and hurricane is not excluded, or in GA
            // when wind/hail is not excluded, or for any hip roof. For example, non-GA with no
            // form and a gable roof gives false.
            haveWindMitForm = !((!ho.HaveWindMitForm || ho.HurricaneDeductible == "Excluded") && (!GA || ho.WindHailDeductible == "Excluded")) || ho.RoofShape == "Hip";
            // Credits are computed only when both flags hold. Otherwise wpdFactor stays unset.
            if (withWind && haveWindMitForm)
            {
                wpdFactor = GetWindMitCredits();
            }

            // Default wind credits are requested only for Florida homes built in 2002 or later.
            if (FL && yearBuilt >= 2002)
            {
                applyWindMitDefaults = true;
            }

            return true;
        }
        #endregion Carrier Specific Translator

        #region Get State Id
        /// <summary>
        /// Maps a state abbreviation to the carrier's numeric id and sets the matching state flag
        /// for FL, GA, MA, NC and SC. Other states get only the id.
        /// </summary>
        private int GetStateId(string Submitted)
        {
            switch (Submitted)
            {
                case "AL":
                    {
                        return 3;
                    }
                case "FL":
                    {
                        FL = true;
                        return 15;
                    }
                case "GA":
                    {
                        GA = true;
                        return 17;
                    }
                case "LA":
                    {
                        return 28;
                    }
                case "MA":
                    {
                        MA = true;
                        return 30;
                    }
                case "MS":
                    {
                        return 39;
                    }
                case "NC":
                    {
                        NC = true;
                        return 42;
                    }
                case "NH":
                    {
                        return 46;
                    }
                case "SC":
                    {
                        SC = true;
                        return 67;
                    }
                case "TX":
                    {
                        return 73;
                    }
                // An unlisted state gets 0 and no flag, so every state-specific branch later takes
                // its general path.
                default:
                    {
                        return 0;
                    }
            }
        }
        #endregion Get State Id

        #region Get Wind Mit Credits
        /// <summary>
        /// Concatenates one-character codes into a single string whose meaning depends on position.
        /// Changing the order of the pieces in any branch changes what the carrier reads.
        /// </summary>
        private string GetWindMitCredits()
        {
            //The quote request has 13 fields for WindMit information.
            string calculation = "";
            string roofCovering = "";
            string roofDeckAttachment = "";
            string roofWallConnection = "";
            string openingProtection = "";
            string terrain = "";
            string roofShape = "";
            string windSpeed = "";
            string iBHS = "";
            string maximumWindSpeed = "";
            string endorsementForType = "";
            string windBorneDebrisRegion = "";
            string secondaryWaterResistance = "";
            // Branches on the raw state text rather than the flags, although both come from
            // ho.State.
            switch (ho.State)
            {
                case "FL":
                    {
                        //7 for most, 6 for MC-6 and 9 for -9
                        if (yearBuilt >= 2002)
                        {
                            roofDeckAttachment = GetRoofDeckAttachmentFactor9(ho.RoofDeckAttachment);
                            terrain = GetTerrain(ho.Terrain);
                            windSpeed = GetWindSpeed(ho.WindSpeedDesign);
                            // maximumWindSpeed copies windSpeed, and GetWindSpeed always returns
                            // "1".
                            maximumWindSpeed = windSpeed; //they pass in a duplicate.
                            endorsementForType = "1";
                            windBorneDebrisRegion = GetWindBorneDebriRegion(ho.County);
                            roofShape = GetRoofShapeWM(ho.RoofShape);
                            openingProtection = GetOpeningProtection(ho.OpeningProtection);
                            // A mapped "3" is lowered to "2", so this string never carries a 3 for
                            // opening protection.
                            if (openingProtection == "3") //They have removed option 3 for WM-9
                            {
                                openingProtection = "2";
                            }
                            secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);

                            // Nine codes. For example, Broward, reinforced concrete deck, terrain
                            // C, hip roof, hurricane protection and SWR Yes give "221112222".
                            calculation = roofDeckAttachment + terrain + windSpeed + maximumWindSpeed + endorsementForType + windBorneDebrisRegion + roofShape + openingProtection + secondaryWaterResistance;
                        }
                        else
                        {
                            roofCovering = GetRoofCovering(ho.RoofCovering);
                            roofDeckAttachment = GetRoofDeckAttachmentFactor7(ho.RoofDeckAttachment);
                            roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
                            openingProtection = GetOpeningProtection(ho.OpeningProtection);
                            terrain = GetTerrain(ho.Terrain);
                            roofShape = GetRoofShapeWM(ho.RoofShape);
                            secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);

                            // Seven codes. For example, no wind mitigation form, terrain B and a
                            // gable roof give "1111111". A hip roof with terrain C gives
                            // "1111221".
                            calculation = roofCovering + roofDeckAttachment + roofWallConnection + openingProtection + terrain + roofShape + secondaryWaterResistance;
                        }
                        break;

                    }
                case "NC":
                    {
                        roofShape = GetRoofShapeWM(ho.RoofShape);
                        openingProtection = GetOpeningProtection(ho.OpeningProtection);
                        iBHS = GetIBHS(ho.IBHS);

                        // North Carolina sends only roof shape, opening protection and the IBHS
                        // level. For example, hip, basic and Silver give "225".
                        calculation = roofShape + openingProtection + iBHS;
                        break;
                    }
                case "GA":
                    {
                        iBHS = GetIBHS(ho.IBHS);
                        roofShape = GetRoofShapeWM(ho.RoofShape);

                        // Georgia sends the IBHS level then roof shape. For example, Gold and hip
                        // give "52".
                        calculation = iBHS + roofShape;
                        break;
                    }
                default:
                    {
                        // All other states use the six-code variants of the mappers, which number
                        // their choices differently from the Florida ones.
                        roofShape = GetRoofShapeWM(ho.RoofShape);
                        openingProtection = GetOpeningProtection6(ho.OpeningProtection);
                        roofWallConnection = GetRoofWallConnection6(ho.RoofWallConnection);
                        roofDeckAttachment = GetRoofDeckAttachmentFactor6(ho.RoofDeckAttachment);
                        // The debris region code comes only from the building code discount
                        // answer: "Yes" gives "2" and anything else "1".
                        if (ho.BuildingCodeDiscount == "Yes")
                        {
                            windBorneDebrisRegion = "2";
                        }
                        else
                        {
                            windBorneDebrisRegion = "1";
                        }
                        secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
                        calculation = roofShape + openingProtection + roofWallConnection + roofDeckAttachment + windBorneDebrisRegion + secondaryWaterResistance;
                        break;
                    }
            }
            return calculation;
        }
        #endregion Get Wind Mit Calculation Value
        #region Get IBHS
        /// <summary>
        /// Maps the IBHS level to a code whose scale differs by state. In GA, Gold and Fortified
        /// share "5". Elsewhere Fortified is "1". Blank, None and unknown give "0".
        /// </summary>
        private string GetIBHS(string Submitted)
        {
            if (GA)
            {
                switch (Submitted)
                {
                    case "":
                    case "None":
                        {
                            return "0";
                        }
                    case "Bronze":
                        {
                            return "3";
                        }
                    case "Silver":
                        {
                            return "4";
                        }
                    case "Gold":
                    case "Fortified":
                        {
                            return "5";
                        }
                    default:
                        {
                            return "0";
                        }
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "":
                    case "None":
                        {
                            return "0";
                        }
                    case "Bronze":
                        {
                            return "3";
                        }
                    case "Silver":
                        {
                            return "5";
                        }
                    case "Gold":
                        {
                            return "7";
                        }
                    case "Fortified":
                        {
                            return "1";
                        }
                    default:
                        {
                            return "0";
                        }
                }
            }
        }
        #endregion
        #region Get Roof Covering
        /// <summary>
        /// Without a wind mitigation form every code is "1". Otherwise only the listed
        /// code-compliant and concrete deck answers give "2".
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            if (!ho.HaveWindMitForm)
            {
                return "1";
            }
            switch (Submitted)
            {
                case "Unknown":
                case "Non-FBC":
                    {
                        return "1";
                    }
                case "Meets FBC 2001":
                case "Meets FBC 1994":
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    {
                        return "2";
                    }
                default:
                    {
                        return "1";
                    }
            }
        }
        #endregion Get Roof Covering
        #region Get RoofDeckAttachment 7
        /// <summary>
        /// Seven-code variant. Levels A through C and concrete map to 1–4. Unknown and Level A
        /// share "1".
        /// </summary>
        private string GetRoofDeckAttachmentFactor7(string Submitted)
        {
            if (!ho.HaveWindMitForm)
            {
                return "1";
            }
            switch (Submitted)
            {
                case "Unknown":
                case "Level A":
                    {
                        return "1";
                    }
                case "Level B":
                    {
                        return "2";
                    }
                case "Level C":
                    {
                        return "3";
                    }
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    {
                        return "4";
                    }
                default:
                    {
                        return "1";
                    }
            }
        }
        #endregion Get RoofDeckAttachment 7
        #region Get RoofDeckAttachment 6
        /// <summary>
        /// Six-code variant. Levels A through C map to 2–4, and both unknown and concrete give "1".
        /// </summary>
        private string GetRoofDeckAttachmentFactor6(string Submitted)
        {
            if (!ho.HaveWindMitForm)
            {
                return "1";
            }
            switch (Submitted)
            {
                case "Unknown":
                    {
                        return "1";
                    }
                case "Level A":
                    {
                        return "2";
                    }
                case "Level B":
                    {
                        return "3";
                    }
                case "Level C":
                    {
                        return "4";
                    }
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    {
                        return "1";
                    }
                default:
                    {
                        return "1";
                    }
            }
        }
        #endregion Get RoofDeckAttachment 6
        #region Get RoofDeckAttachment 9
        /// <summary>
        /// Nine-code variant. Only a concrete roof deck gives "2"; every level gives "1".
        /// </summary>
        private string GetRoofDeckAttachmentFactor9(string Submitted)
        {
            if (!ho.HaveWindMitForm)
                return "1";

            switch (Submitted)
            {
                case "Unknown":
                case "Level A":
                case "Level B":
                case "Level C":
                    {
                        return "1";
                    }
                case "Reinf Concrete Roof Deck":
                case "Reinforced Concrete Roof Deck":
                    {
                        return "2";
                    }
                default:
                    {
                        return "1";
                    }
            }
        }
        #endregion Get RoofDeckAttachment 9
        #region Get Roof Wall Connection
        /// <summary>
        /// A concrete roof covering or poured concrete roof material returns "4" before the
        /// connection answer is read. RoofMaterial must be non-null for this check.
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            if (!ho.HaveWindMitForm)
            {
                return "1";
            }
            else if (ho.RoofCovering == "Reinf Concrete Roof Deck" || ho.RoofMaterial.Contains("Poured Concrete"))
            {
                return "4"; //This is only for an older version.
            }
            switch (Submitted)
            {
                case "Unknown":
                case "Toe Nails":
                    {
                        return "1";
                    }
                case "Clips":
                    {
                        return "2";
                    }
                case "Single Wraps":
                    {
                        return "3";
                    }
                case "Double Wraps":
                case "Structural":
                    {
                        return "4";
                    }
                default:
                    {
                        return "1";
                    }
            }
        }
        /// <summary>
        /// Same concrete shortcut as the seven-code version but returning "5". Unknown through
        /// double wraps map to 1–5.
        /// </summary>
        private string GetRoofWallConnection6(string Submitted)
        {
            if (!ho.HaveWindMitForm)
            {
                return "1";
            }
            else if (ho.RoofCovering == "Reinf Concrete Roof Deck" || ho.RoofMaterial.Contains("Poured Concrete"))
            {
                return "5";
            }
            switch (Submitted)
            {
                case "Unknown":
                    {
                        return "1";
                    }
                case "Toe Nails":
                    {
                        return "2";
                    }
                case "Clips":
                    {
                        return "3";
                    }
                case "Single Wraps":
                    {
                        return "4";
                    }
                case "Double Wraps":
                    {
                        return "5";
                    }
                default:
                    {
                        return "1";
                    }
            }
        }
        #endregion Get Roof Wall Connection
        #region Get Opening Protection
        /// <summary>
        /// Without a form the code is "1". The A3 flag lifts blank, unknown and Basic answers to
        /// "3", and Hurricane Protection is always "3".
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {
            if (!ho.HaveWindMitForm)
            {
                return "1";
            }
            switch (Submitted)
            {
                case "":
                case "Unknown or None":
                    {
                        if(ho.OpeningProtectionA3)
                            return "3";
                        // Without the A3 flag, blank and unknown answers leave the switch and
                        // reach the final return of "1".
                        break;
                    }
                case "Basic":
                    {
                        if (ho.OpeningProtectionA3)
                            return "3";
                        return "2";
                    }
                case "Hurricane Protection":
                    {
                        return "3";
                    }
                default:
                    {
                        return "1";
                    }
            }
            return "1";
        }
        /// <summary>
        /// Six-code variant. Only "Hurricane Protection" gives "2"; everything else gives "1".
        /// </summary>
        private string GetOpeningProtection6(string Submitted)
        {
            if (!ho.HaveWindMitForm)
            {
                return "1";
            }
            switch (Submitted)
            {
                case "":
                case "Unknown or None":
                case "Basic":
                    {
                        return "1";
                    }
                case "Hurricane Protection":
                    {
                        return "2";
                    }
                default:
                    {
                        return "1";
                    }
            }
        }
        #endregion Get Opening Protection
        #region Get Terrain
        /// <summary>
        /// A blank terrain is worked out from county and miles to coast by CF.TerrainCalculation,
        /// then mapped. Exposure C gives "2" and anything else "1".
        /// </summary>
        private string GetTerrain(string Submitted)
        {
            if (string.IsNullOrEmpty(Submitted))
            {
                Submitted = CF.TerrainCalculation(ho.County, ho.MilesToCoast);
            }
            switch (Submitted)
            {
                case "B":
                case "Exposure B":
                    {
                        return "1";
                    }
                case "C":
                case "Exposure C":
                    {
                        return "2";
                    }
                default:
                    {
                        return "1";
                    }
            }
        }
        #endregion Get Terrain
        #region Get Roof Shape - Wind Mit
        /// <summary>
        /// Only a hip roof earns "2". Gable, flat and unknown shapes all give "1".
        /// </summary>
        private string GetRoofShapeWM(string Submitted)
        {
            switch (Submitted)
            {
                case "Gable":
                    {
                        return "1";
                    }
                case "Hip":
                    {
                        return "2";
                    }
                case "Flat":
                    {
                        return "1";
                    }
                default:
                    {
                        return "1";
                    }
            }
        }
        #endregion Get Roof Shape - Wind Mit
        #region Get Secondary Water Resistance
        /// <summary>
        /// Without a form, or for any answer other than "Yes", the code is "1".
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            if (!ho.HaveWindMitForm)
            {
                return "1";
            }
            switch (Submitted)
            {
                case "Yes":
                    {
                        return "2";
                    }
                case "No":
                    {
                        return "1";
                    }
                default:
                    {
                        return "1";
                    }
            }
        }
        #endregion Get Secondary Water Resistance
        #region Get Wind Speed
        private string GetWindSpeed(string Submitted)
        {
            //The carrier has updated this and we are using the default for everyone.
            return "1";
        }
        #endregion Get Wind Speed
        #region Get Wind Borne Debris Region
        /// <summary>
        /// Substring match on the county, so any county text containing one of the three names
        /// gives "2". The county must be non-null.
        /// </summary>
        private string GetWindBorneDebriRegion(string Submitted)
        {
            if (Submitted.Contains("Miami") || Submitted.Contains("Broward") || Submitted.Contains("Palm Beach"))
                return "2";
            else
                return "1";
        }
        #endregion Get Wind Borne Debris Region
        #region Get CoverageE
        /// <summary>
        /// Any listed limit above $100,000 is capped at 300000. For example, "$500,000" gives
        /// 300000. Unknown text gives 100000.
        /// </summary>
        private int GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$100,000":
                    {
                        return 100000;
                    }
                case "$200,000":
                case "$300,000":
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    {
                        return 300000;
                    }
                default:
                    {
                        return 100000;
                    }
            }
        }
        #endregion Get CoverageE
        #region Get CoverageF
        private int GetCoverageF(string Submitted)
        {
            switch (ho.State)
            {
                case "GA":
                    // Each branch of the inner switch returns, so control never falls through from
                    // the GA case into the default case.
                    switch (Submitted)
                    {
                        //$5,000 is an available option, but I don't have a line at $3,000 for while the absolute max is $3,500. They have rejected this value as well.
                        case "":
                        case "$0":
                        case "$1,000": { return 1000; }
                        case "$2,000": { return 2000; }
                        case "$2,500":
                        case "$3,000": { return 3000; }
                        case "$4,000":
                        case "$5,000": { return 5000; }
                        default: { return 1000; }
                    }
                    // Outside GA, every choice from $2,500 up to $5,000 maps to 3000.
                    default:
                    switch (Submitted)
                    {
                        case "":
                        case "$0":
                        case "$1,000":
                        { return 1000; }
                        case "$2,000": { return 2000; }
                        case "$2,500":
                        case "$3,000":
                        case "$4,000":
                        case "$5,000":
                        { return 3000; }
                        default: { return 1000; }
                    }
            }
        }
        #endregion Get CoverageF
        #region Get Hurricane Deductible
        /// <summary>
        /// Returns dollar choices as amounts and percent choices as fractions in one double. For
        /// example, "2%" gives 0.02 and, in GA, "$500" gives 500.
        /// </summary>
        private double GetHurricaneDeductible(string Submitted)
        {
            switch (ho.State)
            {
                case "GA":
                    switch (Submitted)
                    {
                        case "Excluded":
                            { return 0; }
                        case "$500":
                            { return 500; }
                        case "$1,000":
                            { return 1000; }
                        case "1%":
                            { return 0.01; }
                        case "2%":
                            { return 0.02; }
                        case "3%":
                            { return 0.03; }
                        case "5%":
                            { return 0.05; }
                        case "10%":
                            { return 0.10; }
                        default:
                            { return 0.01; }
                    }
                // Outside GA, dollar choices and 1% are all raised to 0.02. Unknown text also
                // gives 0.02.
                default:
                    switch (Submitted)
                    {
                        case "Excluded":
                            { return 0; }
                        case "$500":
                        case "$1,000":
                        case "1%":
                            { return 0.02; }
                        case "2%":
                            { return 0.02; }
                        case "3%":
                            { return 0.03; }
                        case "5%":
                            { return 0.05; }
                        case "10%":
                            {
                                // South Carolina caps a 10% choice at 0.05.
                                if (SC) return 0.05;
                                return 0.10;
                            }
                        default:
                            { return 0.02; }
                    }
            }
        }
        #endregion Get Hurricane Deductible

        #region Get AOP Deductible
        /// <summary>
        /// Maps the AOP choice to whole dollars. Unknown text defaults to 1000.
        /// </summary>
        private int GetAOPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$500":
                    {
                        return 500;
                    }
                case "$1,000":
                    {
                        return 1000;
                    }
                case "$2,500":
                    {
                        return 2500;
                    }
                case "$5,000": //Needs to be due to state
                    {
                        // Florida lowers a $5,000 choice to 2500. The FL flag must already be set
                        // by GetStateId.
                        if (FL) return 2500;
                        return 5000;
                    }
                default:
                    {
                        return 1000;
                    }
            }
        }
        #endregion Get AOP Deductible

        #region Get Losses
        /// <summary>
        /// Keeps up to four claims dated within the last 10 years and appends them to the three
        /// parallel lists. anyLosses is set only when at least one claim is kept.
        /// </summary>
        private void GetClaims(List<Claim> lstClaims)
        {
            int activeClaims = 0;
            foreach (Claim cl in lstClaims)
            {
                // Claims without a date, or more than 10 years old, are skipped entirely.
                if (!String.IsNullOrEmpty(cl.Date) && CF.GetYearsDifferenceFromDate(cl.Date) <= 10)
                {
                    anyLosses = true;
                    activeClaims++;
                    claimDate.Add(Convert.ToDateTime(cl.Date));
                    claimType.Add(GetLossType(cl.ClaimDetail));
                    if (!String.IsNullOrEmpty(cl.Amount))
                        claimAmount.Add(CF.ConvertStringToInteger(CF.RoundUpToNextWholeNumber(cl.Amount)));
                    else
                        claimAmount.Add(1000);
                    // The count is checked after adding, so exactly four claims are kept and any
                    // later ones are ignored.
                    if (activeClaims >= 4)
                    {
                        break;
                    }
                }
            }
            // When no claim is kept, including when every claim is too old, the description notes
            // that the quote went out with no claims.
            if (claimDate.Count() == 0)
                addDesc += "Claims set to Yes in BelmeRo with no details. Details required by carrier. Quoted with No claims. ";
        }

        #endregion Get Losses
        #region Get LossType
        /// <summary>
        /// Maps the claim detail text to the carrier's loss description. Several fire and liability
        /// variants collapse into one value each.
        /// </summary>
        private string GetLossType(string Submitted)
        {
            switch (Submitted)
            {
                case "Falling Objects":
                    {
                        return "All other physical damage"; //AC4
                    }
                case "Lightning":
                    {
                        return "Lightning";
                    }
                case "Hail":
                    {
                        return "Hail";
                    }
                case "Wind":
                    {
                        return "Wind";
                    }
                case "Hurricane":
                    {
                        return "Hurricane";
                    }
                case "Earthquake":
                    {
                        return "Earthquake";
                    }
                case "Landslide":
                    {
                        return "Earth movement"; //AC5
                    }
                case "Flood":
                    {
                        return "Flood"; //AC6
                    }
                case "Tornado":
                    {
                        return "Wind"; //AC4
                    }
                case "Sinkhole":
                    {
                        return "Sinkhole";
                    }
                case "Loss Assessment - Act of God":
                case "Loss Assessment - Non Act of God":
                    {
                        return "All other physical damage"; //AC7
                    }
                case "Electrical Fire":
                case "Fireplace Fire":
                case "Heating System Fire":
                case "Woodburning Stove Fire":
                case "Grease Fire":
                case "Smoking, Matches Fire":
                case "Storage of combustible materials Fire":
                case "Off Premises Fire":
                case "Undetermined Fire":
                    {
                        return "Fire";
                    }
                case "Animal Bite - Bodily Injury":
                    {
                        return "Dog Bite"; //BL4
                    }
                case "Animal Related (non-bite) - Bodily Injury":
                    {
                        return "Animal"; //BL5
                    }
                case "Fall on Ice and Snow - Bodily Injury":
                case "Fall Inside Home - Bodily Injury":
                case "Fall Outside Home - Bodily Injury":
                case "Sports Related - Bodily Injury":
                case "Other Bodily Injury":
                    {
                        return "Bodily Injury to Others"; //BL2
                    }
                case "Animal Related - Property Damage":
                case "Sports Related - Property Damage":
                case "Property Damage to Property of Others":
                    {
                        return "Damage to property of others"; //BL3
                    }
                case "Residence Employee Liability":
                case "Additional Dwelling Rented to Others Liability":
                case "Additional Dwelling Maintained by Insured Liability":
                case "Business Pursuits Liability":
                case "Incidental Office Occupancy Liability":
                case "Day Care Liability":
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
                case "Watercraft Liability":
                    {
                        return "Liability"; //BL6
                    }
                case "Theft":
                    {
                        return "Theft"; //PP2
                    }
                case "Mysterious Disappearance - On Premises":
                case "Mysterious Disappearance - Off Premises":
                    {
                        return "Theft"; //PP3 (They combined these two values).
                    }
                case "Plumbing":
                case "Sewer Back-up":
                case "Water Damage":
                    {
                        return "Water Damage"; //PP4
                    }
                case "Credit Card":
                case "Money":
                case "Securities":
                    {
                        return "Theft involving scheduled property"; //PP5
                    }
                case "Computer":
                case "Refrigerator Contents":
                case "SPP Physical Damage":
                case "Watercraft Physical Damage":
                case "Other Personal Property":
                case "Explosion":
                case "Falling Trees":
                case "Glass":
                    {
                        return "All other physical damage"; //PP6
                    }
                case "Smoke":
                    {
                        return "Smoke"; //PP7
                    }
                case "Vandalism, Riot, Civil Commotion":
                    {
                        return "Vandalism and malicious mischief"; //PP8
                    }
                case "Rot/Mold/Fungi":
                    {
                        return "Mold";
                    }
                // Unlisted details and "Other Physical Damage" both become the general physical
                // damage description.
                case "Other Physical Damage":
                default:
                    {
                        return "All other physical damage"; //PP1
                    }
            }
        }
        #endregion Get LossType
        #region Get DogType
        /// <summary>
        /// Only the listed breeds keep a carrier-specific name. Every other breed, including an
        /// empty split piece, becomes "Other".
        /// </summary>
        private string GetDogType(string Submitted)
        {
            switch (Submitted)
            {
                case "Akita":
                    {
                        return "Akita";
                    }
                case "American Eskimo Dog":
                    {
                        return "American Eskimo";
                    }
                case "Chow Chow":
                    {
                        return "Chow";
                    }
                case "Doberman Pinscher":
                    {
                        return "Doberman";
                    }
                case "German Shepherd":
                    {
                        return "German Shepard";
                    }
                case "Pit Bull":
                    {
                        return "Pit Bull";
                    }
                case "Presa Canario":
                    {
                        return "Presa Canarios";
                    }
                case "Rottweiler":
                    {
                        return "Rottweiler";
                    }
                case "American Staffordshire Terrier":
                case "Staffordshire Bull Terrier":
                    {
                        return "Staffordshire Terrier";
                    }
                default:
                    {
                        return "Other"; //German Shorthaired Pointer, Husky, Golden Retriever, Siberian Husky, Mastiff, Labrador Retriever, 
                    }
            }
        }
        #endregion Get DogType
        #region Get Sprinkler Type
        /// <summary>
        /// Partial and full sprinklers map to two carrier classes. Anything else is "None".
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    {
                        return "None";
                    }
                case "Partial":
                    {
                        return "Class A";
                    }
                case "Full":
                    {
                        return "Class B";
                    }
                default:
                    {
                        return "None";
                    }
            }
        }
        #endregion Get Sprinkler Type
        #region Get Burglar Alarms
        /// <summary>
        /// Maps the alarm choice to None, Central or Local. Unknown text is "None".
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    {
                        return "None";
                    }
                case "Rep to Central Station":
                    {
                        return "Central";
                    }
                case "Local Burglar Alarm":
                    {
                        return "Local";
                    }
                default:
                    {
                        return "None";
                    }
            }
        }
        /// <summary>
        /// A smoke alarm alone counts as no fire alarm.
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                case "Smoke Alarm":
                    {
                        return "None";
                    }
                case "Rep to Central Station":
                    {
                        return "Central";
                    }
                case "Local Fire Alarm":
                    {
                        return "Local";
                    }
                default:
                    {
                        return "None";
                    }
            }
        }
        #endregion Get Burglar and Fire Alarms
        #region Get Primary Heat Source
        /// <summary>
        /// Used only when central heat and air is "No". Blank and unknown sources default to
        /// Electric, and propane maps to Gas.
        /// </summary>
        private string GetPrimaryHeatSource(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    {
                        return  "Electric";
                    }
                case "None":
                    {
                        return ""; //our no heat value is blank
                    }
                case "Gas":
                    {
                        return "Gas";
                    }
                case "Electric":
                    {
                        return "Electric";
                    }
                case "Propane":
                    {
                        return "Gas";
                    }
                case "Oil tank located inside":
                case "Oil tank located outside above ground":
                case "Oil tank located outside underground":
                    {
                        return "Heating Oil";
                    }
                default:
                    {
                        return "Electric";
                    }
            }
        }
        #endregion Get Location of Primary HeatSource
        #region Get Roof Material
        /// <summary>
        /// Some materials map to numeric code strings and others to text names. Unknown materials
        /// become "Other".
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":
                case "Composite Shingle":
                    {
                        return "15001";
                    }
                case "Superior Construction w/Poured Concrete":
                    {
                        return "15039";
                    }
                case "Wood Shingle":
                    {
                        return "15013";
                    }
                case "Architectural Shingles":
                    {
                        return "Shingles, Architectural";
                    }
                case "Barrel Tile":
                    {
                        return "Barrel Tile";
                    }
                case "Flat Tile":
                case "Tile":
                    {
                        return "15005";
                    }
                case "Tile-Concrete":
                    {
                        return "15006";
                    }
                case "Metal":
                    {
                        return "15011";
                    }
                case "Tar and Gravel":
                    {
                        return "15004";
                    }
                case "Poured Concrete":
                    {
                        return "Poured Concrete";
                    }
                case "Rolled Roofing":
                    {
                        return "15040";
                    }
                case "Rubber":
                    {
                        return "15009";
                    }
                case "Other":
                    {
                        return "Other";
                    }
                default:
                    {
                        return "Other";
                    }
            }
        }
        #endregion Get Roof Material
        #region Get Roof Shape
        /// <summary>
        /// Unknown shapes default to Gable.
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Gable":
                    {
                        return "Gable";
                    }
                case "Hip":
                    {
                        return "Hip";
                    }
                case "Flat":
                    {
                        return "Flat";
                    }
                default:
                    {
                        return "Gable";
                    }
            }
        }
        #endregion Get Roof Shape
        #region Get Stories
        /// <summary>
        /// Half-stories round up, so "1.5" gives 2 and "2.5" gives 3. Bi-level and tri-level give 2
        /// and 3, and unknown gives 1.
        /// </summary>
        private int GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    {
                        return 1;
                    }
                case "1.5":
                    {
                        return 2;
                    }
                case "2":
                    {
                        return 2;
                    }
                case "2.5":
                    {
                        return 3;
                    }
                case "3":
                    {
                        return 3;
                    }
                case "4":
                    {
                        return 4;
                    }
                case "Bi-Level":
                    {
                        return 2;
                    }
                case "Tri-Level":
                    {
                        return 3;
                    }
                default:
                    {
                        return 1;
                    }
            }
        }
        #endregion Get Stories
        #region Get Structure Type
        /// <summary>
        /// Apartments are styled as condos. Duplex through quadplex and mobile homes are sent as
        /// dwellings.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    {
                        return "Dwelling";
                    }
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                    {
                        return "Townhouse";
                    }
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    {
                        return "Rowhouse";
                    }
                case "Duplex":
                    {
                        return "Dwelling";
                    }
                case "Triplex":
                    {
                        return "Dwelling";
                    }
                case "Quadplex":
                    {
                        return "Dwelling";
                    }
                case "Condo":
                    {
                        return "Condo";
                    }
                case "Apartment":
                    {
                        return "Condo";
                    }
                case "Mobile Home":
                    {
                        return "Dwelling";
                    }
                default:
                    {
                        return "Dwelling";
                    }
            }
        }
        #endregion Get Structure Type
        #region Get Living units
        /// <summary>
        /// Only duplex, triplex and quadplex report more than one unit: 2, 3 and 4.
        /// </summary>
        private int GetLivingUnits(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    {
                        return 1;
                    }
                case "Townhouse (End Unit)":
                    {
                        return 1;
                    }
                case "Townhouse (Center Unit)":
                    {
                        return 1;
                    }
                case "Rowhouse(End Unit)":
                    {
                        return 1;
                    }
                case "Rowhouse(Center Unit)":
                    {
                        return 1;
                    }
                case "Duplex":
                    {
                        return 2;
                    }
                case "Triplex":
                    {
                        return 3;
                    }
                case "Quadplex":
                    {
                        return 4;
                    }
                case "Condo":
                    {
                        return 1;
                    }
                case "Apartment":
                    {
                        return 1;
                    }
                case "Mobile Home":
                    {
                        return 1;
                    }
                default:
                    {
                        return 1;
                    }
            }
        }
        #endregion Get Living units
        #region Get Foundation
        /// <summary>
        /// Only open foundations and elevated piers differ. Slab, crawl space, basement and unknown
        /// all count as closed.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    {
                        return "Closed";
                    }
                case "Open Foundation":
                    {
                        return "Open";
                    }
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    {
                        return "Closed";
                    }
                case "Piers (elevated)":
                    {
                        return "Piers";
                    }
                case "Basement":
                    {
                        return "Closed";
                    }
                default:
                    {
                        return "Closed";
                    }
            }
        }
        #endregion Get Foundation
        #region Get Construction Type
        /// <summary>
        /// Mixed construction is Masonry only for the exact "Masonry 75% - Frame 25%" text, and
        /// Frame otherwise. The translator may still override the result with veneer or superior
        /// types.
        /// </summary>
        private string GetConstructionType(string Submitted)
        {
            switch (Submitted)
            {
                case "Masonry":
                    {
                        return "Masonry";
                    }
                case "Frame":
                    {
                        return "Frame";
                    }
                case "Mixed Masonry-Frame":
                    {
                        if (ho.Construction == "Masonry 75% - Frame 25%")
                            return "Masonry";
                        return "Frame";
                    }
                default:
                    {
                        return "Masonry";
                    }
            }
        }
        #endregion Get Construction Type
        #region Get Form Type
        /// <summary>
        /// Form types must match the full display text. Only HO-4 becomes Renters and HO-6 Condo;
        /// every other form is sent as Homeowners.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    {
                        return "Homeowners";
                    }
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    {
                        return "Renters";
                    }
                case "HO-6: Condo Owners Policy":
                    {
                        return "Condo";
                    }
                case "HO-8: Actual Cash Value":
                    {
                        return "Homeowners";
                    }
                case "DP-3 Dwelling Fire/Renters":
                    {
                        return "Homeowners";
                    }
                case "DP-1: Dwelling Fire (Basic)":
                    {
                        return "Homeowners";
                    }
                default:
                    {
                        return "Homeowners";
                    }
            }
        }
        #endregion Get Form Type
        #region Get Usage Type
        /// <summary>
        /// Primary, Secondary and Seasonal pass through unchanged. Rental and unknown usages become
        /// Primary.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    {
                        return "Primary";
                    }
                case "Secondary":
                    {
                        return "Secondary";
                    }
                case "Seasonal":
                    {
                        return "Seasonal";
                    }
                case "Rental":
                    {
                        return "Primary"; //2 (different application)
                    }
                default:
                    {
                        return "Primary"; //2 (different application)
                    }
            }
        }
        #endregion Get Usage Type
    }
}
