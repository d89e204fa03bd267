/*
 * Builds a carrier personal-auto quote request as ACORD-style XML, posts it inside a SOAP
 * envelope, and turns the reply into a quote or a zero quote. CarrierSpecificTranslator checks the
 * garage state and agency code, then maps client, home, policy, driver and auto data into private
 * string fields and sets the FL or TX flag. CreateRequestObject reads those fields through a tree
 * of Create methods that each return one XElement, a sequence of them, or null to leave a part
 * out. CreateRestClient and CreateRestRequest send the text to GetSubmitURL.
 * ParseForCarrierResults extracts status, carrier messages, policy number, link and premium from
 * the reply. The Create methods depend on the fields, so they only give a complete request after a
 * translation that returned true.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;
using CyviRix;
using System.Diagnostics;

namespace CyviRix
{
    /// <summary>
    /// Carrier adapter over the ServiceAutoCarrier base. Nearly all state lives in the instance
    /// fields below: the translator writes them, and both the request builders and the response
    /// parser read them. FL and TX are the switch that several mapping tables branch on.
    /// </summary>
    internal class Service_Mercury_Auto : Automation.ServiceAutoCarrier
    {
        /// <summary>
        /// The name is also used as the prefix of the log line written after the request file is
        /// saved.
        /// </summary>
        public override string CarrierName
        {
            get { return "Mercury"; }
        }
        /// <summary>
        /// A new Guid is parsed from the same fixed text on every read, so repeated reads return
        /// equal values.
        /// </summary>
        public override System.Guid Carrier_Id
        {
            get { return new Guid("a0fed8fe-33b1-11ea-b9f6-000d3a7ae61a"); }
        }
        public override System.Guid Endpoint_Id
        {
            get { return new Guid("50e744b9-d216-4bd8-bb2b-435fa0bd60e7"); }
        }

        #region Constructors and Variables

        /// <summary>
        /// Filled by AutoPolicy.GetGarageLocations with the "NoDuplicates" option. Its positions
        /// become the Location ids L100, L200, L300 in CreateLocations, and its Count drives the
        /// LocationRef choice in CreatePersVehs.
        /// </summary>
        List<Address> garageList;
        /// <summary>
        /// Replaced with an empty document at the start of each parse, then with the parsed carrier
        /// payload. Every lookup on it matches elements by local name.
        /// </summary>
        XDocument xmlResponse;

        /// <summary>
        /// currentDate becomes ClientDt in SignonRq and currentDateTime becomes
        /// TransactionRequestDt. Both come from CF.CreateAcordDateTime with an empty input and
        /// different flag sets.
        /// </summary>
        string currentDate;
        string currentDateTime;
        /// <summary>
        /// Phone fields stay null unless the source number strips to exactly 10 digits. They are
        /// then held in "+1-AAA-NNNNNNN" form until CreateCommunications reads them.
        /// </summary>
        string phoneHome;
        string PhoneType;
        /// <summary>
        /// Fresh GUID strings are made on each translation. ISRRquid goes into InsuranceSvcRq and
        /// PAPRquid into PersAutoPolicyQuoteInqRq.
        /// </summary>
        string ISRRquid;
        string PAPRquid;

        string emailAddress;
        string nameSuffix;
        string coAppNameSuffix;
        string phoneAlt;
        string phoneCell;
        string generalAddress;
        string generalAddress2;
        string generalCity;
        string generalState;
        string generalZip;
        string generalCounty;
        /// <summary>
        /// Holds the digits of the current policy term, or "6" when there are none.
        /// ParseForCarrierResults can reset it to "6" after a carrier message, and that value is
        /// then stored as AQ.Term.
        /// </summary>
        string term;
        string effectiveDate;
        string currentExpirationDate;
        /// <summary>
        /// Holds the yyyy-MM-dd text returned by AddMonthsToDate. It is written as ExpirationDt of
        /// the new policy's ContractTerm.
        /// </summary>
        object expirationDate;
        string currentCarrier;
        string monthsInsured;
        string residenceType;
        string residenceOwnership;
        string residenceYears;
        string creditPermission;
        string ePolicy;
        string stackedCoverage;
        string licenseStatus;
        string defensiveDriverCourseDate;
        string matureDriver;
        string bodilyInjury;
        string biPerPerson;
        string biPerAccident;
        string priorAddress;
        string priorAddress2;
        string priorCity;
        string priorState;
        string priorZip;
        string priorCounty;
        string propertyDamage;
        string uninsuredMotorist;
        string umPerPerson;
        string umPerAccident;
        string medicalPayment;
        string pipDeductible;
        string pipAppliesTo;
        string wageLoss;
        string theQuote;
        /// <summary>
        /// Becomes "1" only when the home policy's carrier name contains the carrier's name.
        /// Otherwise it stays null and goes to CreateNodeIfNotBlank as com.mercury_MultiPolicyCd.
        /// </summary>
        string multiPolicy;
        string aaaMember;
        /// <summary>
        /// Set per vehicle, and only for TX, inside CreateUninsuredMotoristCoveragePD. It holds the
        /// UMPD tier of the vehicle most recently built.
        /// </summary>
        object uninsuredMotoristPD;
        string pipCoverage;
        /// <summary>
        /// Set from the garage state in the translator. Within one translation at most one of them
        /// turns true. The BI, UM, PD, prior-liability, SR filing and PIP helpers branch on them,
        /// so those helpers only give state-correct values after the state check.
        /// </summary>
        bool FL;
        bool TX;

        #endregion

        /// <summary>
        /// The two staging user names pick the staging host, and every other user name picks
        /// production. CreateRestClient calls this each time it builds a client.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (CLI.Username == "stageuser01" || CLI.Username == "stageuser02")
            {
                return "https://mrstage.mercuryinsurance.com/QuoteServicePAWeb/QuoteRatePA";
            }
            else
                return "https://mr.mercuryinsurance.com/QuoteServicePAWeb/QuoteRatePA";                
        }
        public override Automation.ServiceFormat GetServiceFormat()
        {
            return Automation.ServiceFormat.XML;
        }

        /// <summary>
        /// Hands every argument to the base constructor and sets nothing itself. All carrier fields
        /// stay at their defaults until CarrierSpecificTranslator runs.
        /// </summary>
        public Service_Mercury_Auto(Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, TreeNodeClass TreeNode = null) : base(C, H, AP, D, A, HandsFree, TreeNode)
        {

        }

        #region Data Translation  

        /// <summary>
        /// Returns false after recording a zero quote when the garage state is neither FL nor TX or
        /// the agency id is blank. Otherwise it fills every field the request builders read and
        /// returns true. Message text for the agent accumulates in aqMessages in the order the
        /// steps run.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            PreviousAddress pa;

            //RESTRICT TO ONLY FL and TX
            if (autoPolicy.GarageState == "FL")
                FL = true;
            else if (autoPolicy.GarageState == "TX")
                TX = true;

            // Each early exit creates a zero quote and returns false, so no request is built for
            // unsupported states or a missing agency code.
            if (!FL && !TX)
            {
                // The leading space in the denial text is passed as is to CreateZeroQuote.
                string denied = " Mercury is only available for quoting in FL and TX.";

                // This is an assignment rather than an append, so the state message replaces
                // anything aqMessages already held. The agency-code branch below does the same.
                aqMessages = "Mercury is not available to quote in " + autoPolicy.GarageState + ".\r\n\r\n";
                aqMessages += "No quote created on the Mercury site.\r\n";
                valid = false;
                
                CreateZeroQuote(denied, "", aqMessages, "");
                return false;
            }
            else if(string.IsNullOrWhiteSpace(CLI.AgencyId))
            {
                string denied = " Agency code is required to quote Mercury. ";

                aqMessages = "Please have your agency admin add your Mercury agency code to BelmeRo Site Manager.\r\n\r\n";
                aqMessages += "No quote created on the Mercury site.\r\n";
                valid = false;
                
                CreateZeroQuote(denied, "", aqMessages, "");
                return false;
            }
            else
            {
                // The staging user names select the staging endpoint in GetSubmitURL. This message
                // only tells the agent the quote came from there.
                if(CLI.Username == "stageuser01" || CLI.Username == "stageuser02")
                {
                    aqMessages += "Quoted in staging environment.\r\n\r\n";
                }


                // The order of garageList fixes the Location ids L100, L200, L300, which
                // CreatePersVehs references by position.
                garageList = AutoPolicy.GetGarageLocations(autosList, client, ho, new string[] { "NoDuplicates"});

                // These are two distinct request ids, one for InsuranceSvcRq and one for
                // PersAutoPolicyQuoteInqRq. A fresh pair is made on every translation.
                ISRRquid = System.Guid.NewGuid().ToString();
                PAPRquid = System.Guid.NewGuid().ToString();

                //Dates
                currentDate = CF.CreateAcordDateTime("", true, true, false, false);
                currentDateTime = CF.CreateAcordDateTime("", false, true, false, false);

                #region Phone Numbers

                // Only exactly 10 digits after stripping count, e.g. "(555) 123-4567" becomes
                // "+1-555-1234567". Anything else leaves the number null, and CreatephoneInfo
                // omits it.
                if (CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumber).Length == 10)
                {
                    phoneHome = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumber);
                    phoneHome = "+1-" + phoneHome.Substring(0, 3) + "-" + phoneHome.Substring(3);
                    PhoneType = "Home";
                }
                // Alternate and cell numbers pass the same 10-digit test. CreateCommunications
                // later sends the cell number with use code "Alternate" and the alternate number
                // with "Business".
                if (CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumberAlt).Length == 10)
                {
                    phoneAlt = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumberAlt);
                    phoneAlt = "+1-" + phoneAlt.Substring(0, 3) + "-" + phoneAlt.Substring(3);
                    PhoneType = "Alternate";
                }
                if (CF.GetNumbersOnlyOrReturnEmpty(client.PhoneCell).Length == 10)
                {
                    phoneCell = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneCell);
                    phoneCell = "+1-" + phoneCell.Substring(0, 3) + "-" + phoneCell.Substring(3);
                    PhoneType = "Alternate";
                }

                #endregion

                // CF.GetValidEMail decides what counts as usable. A blank result makes
                // CreateEmailAddress return null, so no EmailInfo is sent.
                emailAddress = CF.GetValidEMail(client.EmailAddress);
                // Applicant and co-applicant suffixes go through the same table. Only the codes it
                // knows survive, and everything else becomes empty.
                nameSuffix = GetNameSuffix(client.NameSuffix);
                coAppNameSuffix = GetNameSuffix(client.CoApplicantNameSuffix);

                #region Address

                // The property address is used only when every field, including county, is filled
                // and its state matches the garage state. Otherwise the client's mailing address
                // is sent.
                if (!string.IsNullOrWhiteSpace(ho.Address) && !string.IsNullOrWhiteSpace(ho.City) && !string.IsNullOrWhiteSpace(ho.State) && !string.IsNullOrWhiteSpace(ho.Zip) && !string.IsNullOrWhiteSpace(ho.County) && ho.State == autoPolicy.GarageState)
                {
                    generalAddress = ho.Address;
                    generalAddress2 = ho.Address2;
                    generalCity = ho.City;
                    generalState = ho.State;
                    generalZip = ho.Zip;
                    generalCounty = ho.County;
                }
                else
                {
                    generalAddress = client.Address;
                    generalAddress2 = client.Address2;
                    generalCity = client.City;
                    generalState = client.State;
                    generalZip = client.Zip;
                    generalCounty = client.County;
                }

                // The previous address is fetched by the client's id, with an empty second
                // argument. Only the null and street-line checks below decide whether it is used.
                pa = QRFrontDoor.QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(),"");

                // A previous address is sent only when a street line exists. An empty or missing
                // record leaves the prior fields null, and CreatePreviousAddrInfo then emits
                // nothing.
                if(pa != null && !string.IsNullOrEmpty(pa.Address))
                {
                    priorAddress = pa.Address;
                    priorAddress2 = pa.Address2;
                    priorCity = pa.City;
                    priorState = pa.State;
                    priorZip = pa.Zip;
                    priorCounty = pa.County;
                }


                #endregion

                #region Policy Terms

                // For example, "12 months" gives "12", while text with no digits gives an empty
                // string and falls to the default below.
                term = CF.GetNumbersOnlyOrReturnEmpty(autoPolicy.CurrentPolicyTerm);

                // If the term has no digits, it defaults to a 6-month term.
                if (string.IsNullOrWhiteSpace(term))
                    term = "6";

                string tempEffDate = CF.DateSetPolicyEffectiveDate(autoPolicy.EffectiveDate, LogFileName);


                //Check Current System Date
                if(CF.GetDaysDifferenceFromDate(tempEffDate) > 60)
                {
                    DateTime tempDate = DateTime.Now;
                    tempDate = tempDate.AddDays(60);
                    tempEffDate = tempDate.ToString("MM/dd/yyyy");
                }

                // This single ACORD value is reused as the new policy's EffectiveDt, as the prior
                // policy's EffectiveDt in CreateOtherOrPriorPolicy, as the base for
                // expirationDate, and sometimes as currentExpirationDate.
                effectiveDate = CF.CreateAcordDateTime(tempEffDate, true, true, false, false);

                currentExpirationDate = "";

                if (string.IsNullOrWhiteSpace(autoPolicy.CurrentExpirationDate))
                {
                    // Without an entered expiration date, a continuously insured client (or one
                    // with a named carrier) gets the new effective date as the prior policy's
                    // expiration. Otherwise it stays empty.
                    if (autoPolicy.CurrentlyInsured == "Continuous Insurance - 6+ months")
                        currentExpirationDate = effectiveDate;
                    else if(!string.IsNullOrWhiteSpace(autoPolicy.CurrentCarrier) && !string.IsNullOrWhiteSpace(autoPolicy.CurrentCarrier))
                        currentExpirationDate = effectiveDate;
                }
                else
                {
                    // An entered expiration date is converted with a different flag set from the
                    // effective date, and it is used as is with no check against the new effective
                    // date.
                    currentExpirationDate = CF.CreateAcordDateTime(autoPolicy.CurrentExpirationDate, true, false, false, false);
                }
                

                // The expiration is effective plus term months, e.g. 2024-03-15 with term "6"
                // gives 2024-09-15.
                expirationDate = AddMonthsToDate(effectiveDate, term);

                #endregion

                #region Current Policy

                currentCarrier = autoPolicy.CurrentCarrier;
                // Must run after the policy fields are read, because GetMonthsInsured reads
                // autoPolicy directly. Its value only reaches the request when
                // CreateOtherOrPriorPolicy builds the prior policy block.
                monthsInsured = GetMonthsInsured();

                #endregion

                // Type and ownership both come from the single ResidenceType answer. For example,
                // "Rental Home/Condo" gives type "CD" and ownership "RENTD".
                residenceType = GetResidenceType(autoPolicy.ResidenceType);
                residenceOwnership = GetResidenceOwnership(autoPolicy.ResidenceType);
                residenceYears = GetYearsAtResidence(autoPolicy.YearsAtCurrentResidence);
                // GetYNFromYesNo is given a literal "Yes", so the client's own answer never
                // reaches the request. It only decides whether the message below is added.
                creditPermission = GetYNFromYesNo("Yes");

                // Credit permission is always sent as Yes, and this message tells the agent the
                // carrier quoted with it set to Yes.
                if(client.CreditPermission != "Yes")
                {
                    aqMessages += "Carrier requires Credit Permission to quote. Quoted with Credit Permission set to Yes.\r\n";
                }

                ePolicy = GetYNFromTrueFalse(client.EPolicy);

                //Multi-Policy
                if (!string.IsNullOrWhiteSpace(ho.CurrentCarrier) && ho.CurrentCarrier.ToLower().Contains("mercury")){
                    multiPolicy = "1";
                }

                //AAA
                if (CF.GetNumbersOnly(autoPolicy.AAAMember) != "0"){
                    aaaMember = "AAA";
                }

                // The stacking choice is a policy-level value that CreatePersVehs repeats on every
                // vehicle.
                if (autoPolicy.StackedCoverage)
                    stackedCoverage = "STACK";
                else
                    stackedCoverage = "UNSTACK";


                bodilyInjury = GetBodilyInjury(autoPolicy.BodilyInjury);
                // The mapped limit determines the shape. "25000/50000" splits into per person and
                // per accident. A CSL value like "100000" fills per person only. "REJ" leaves both
                // empty.
                string[] bi = bodilyInjury.Split('/');
                if (bi.Length == 2)
                {
                    biPerPerson = bi[0];
                    biPerAccident = bi[1];
                }
                else if (bi.Length == 1 && bi[0] != "REJ")
                {
                    biPerPerson = bi[0];
                    biPerAccident = "";
                }
                else
                {
                    biPerPerson = "";
                    biPerAccident = "";
                }

                // Under a combined single limit, property damage is included in the CSL, so no
                // separate PD limit is carried.
                if (IsCSL(autoPolicy.BodilyInjury))
                {
                    propertyDamage = "";
                }
                else
                {
                    propertyDamage = GetPropertyDamage(autoPolicy.PropertyDamage);
                }

                // UM uses the same split as bodily injury. For example, "25/50" maps to
                // "25000/50000" and fills both parts. "No Coverage" maps to "REJ" and empties
                // both, which CreateUninsuredMotoristCoverage then sends as an exclusion.
                uninsuredMotorist = GetUninsuredMotorist(autoPolicy.UninsuredMotorist);
                string[] um = uninsuredMotorist.Split('/');
                if (um.Length == 2)
                {
                    umPerPerson = um[0];
                    umPerAccident = um[1];
                }
                else if (um.Length == 1 && um[0] != "REJ")
                {
                    umPerPerson = um[0];
                    umPerAccident = "";
                }
                else
                {
                    umPerPerson = "";
                    umPerAccident = "";
                }

                // "None" and unknown input both become "0". That is not blank, so CreatePersVehs
                // still sends a MEDPM coverage with limit 0, and GetPIPCoverage treats "0" as no
                // MedPay.
                medicalPayment = GetMedicalPayment(autoPolicy.MedicalPayments);
                // Must stay before the PIP coverage is built, because GetPIPDeductible also sets
                // pipAppliesTo, and CreatePIPCoverageDeductible sends both values for FL.
                pipDeductible = GetPIPDeductible(autoPolicy.PIPDeductible);

                // Any WageLoss value other than exactly "Included" maps to "WI".
                if (autoPolicy.WageLoss == "Included")
                    wageLoss = "W";
                else
                    wageLoss = "WI";

                // PIP coverage limits apply only in TX. GetPIPCoverage reads medicalPayment, so it
                // must run after GetMedicalPayment.
                if (TX)
                {
                    pipCoverage = GetPIPCoverage(autoPolicy.PIPCoverge);
                }


                
                //Swap Insured
                TrySwapInsured();

                return true;
            }
        }

        /// <summary>
        /// If the applicant appears in the driver list but is not the one marked Insured, the two
        /// swap roles. The old insured takes the reverse of the applicant's relationship. Matching
        /// is on exact first, middle and last name.
        /// </summary>
        private void TrySwapInsured()
        {

            // The local named client shadows the field. The lambdas compare against this.client,
            // the applicant record, while the local holds the matching Driver.
            Driver client = driversList.Where(x => x.NameFirst == this.client.NameFirst && x.NameMiddle == this.client.NameMiddle && x.NameLast == this.client.NameLast).FirstOrDefault();
            Driver insured = driversList.Where(x => x.Relationship == "Insured").FirstOrDefault();

            // There is nothing to swap when the applicant isn't listed as a driver, when no driver
            // is marked Insured, or when the applicant already is.
            if (client == null || insured == null || client.Relationship == "Insured")
                return;

            // The old insured's new relationship is computed from the applicant's relationship
            // before it is overwritten. For example, an applicant listed as "Child" makes the
            // former insured "Parent".
            insured.Relationship = SwapRelationship(client.Relationship);
            client.Relationship = "Insured";
        }

        /// <summary>
        /// Child and Parent invert when roles swap. Every other relationship is kept as is.
        /// </summary>
        private string SwapRelationship(string submitted)
        {
            if (submitted == "Child")
                return "Parent";
            else if (submitted == "Parent")
                return "Child";
            else return submitted;
        }

        /// <summary>
        /// This is a substring test, so "100 CSL" and similar UI values count as combined single
        /// limit.
        /// </summary>
        private bool IsCSL(string Submitted)
        {
            // Callers pass the raw UI value, not the mapped limit. For example, BodilyInjury "100
            // CSL" tests true even though GetBodilyInjury turns it into "100000". Null or
            // whitespace input returns false.
            if (!string.IsNullOrWhiteSpace(Submitted) && Submitted.Contains("CSL"))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Only I, II, III, Sr. and Jr. produce a code. IV, professional suffixes and anything
        /// unknown become empty.
        /// </summary>
        private string GetNameSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I": return "I";
                case "II": return "II";
                case "III": return "III";
                case "IV":return "";
                case "Sr.":return "SR";
                case "Jr.":return "JR";
                case "Esq.":return "";
                case "D.D.S": case "D.D.S.":return "";
                case "M.D.":return "";
                case "Ph.D.":return "";
                default: return "";
            }
        }
        /// <summary>
        /// Unknown descriptions return "", which makes CreateViolation return null so the violation
        /// is left out. "Other Major Violations" and "Vehicular Manslaughter" share the code "MAJ".
        /// </summary>
        private string GetViolationCode(string Submitted)
        {

            switch (Submitted)
            {
                case "Accident - At Fault": return "AF";
                case "Accident - Not At Fault": return "NAF";
                case "Careless/Reckless driving": return "1810";
                case "Carpool violation": return "TOTH";
                case "Comprehensive Claim < $1000": return "OTHER12";
                case "Comprehensive Claim > $1000": return "OTHER11";
                case "Drag Racing": return "Viol96";
                case "Driving Under The Influence": return "DWIDD";
                case "Driving With A Suspended/Revoked License": return "3200";
                case "Failure To Report Accident": return "Viol204";
                case "Failure to stop for a school bus": return "Viol211";
                case "Failure to Yield": return "Viol52";
                case "Failure to Obey Traffic Device": return "2440";
                case "Felony Involving a Motor Vehicle": return "Viol206";
                case "Following Too Closely": return "Viol53";
                case "Improper child restraint": return "Viol440";
                case "Improper Passing": return "Viol56";
                case "Improper Turn": return "Viol55";
                case "Leave Scene of Accident": return "Viol151";
                case "Open Container": return "Viol208";
                case "Other Major Violations": return "MAJ";
                case "Other Minor Violation": return "MMV";
                case "Seat belt violation": return "Viol214";
                case "Speeding 1 - 5 Over Limit": return "SPEED1";
                case "Speeding 6 - 10 Over Limit": return "SPEED2";
                case "Speeding 11 - 15 Over Limit": return "SPEED3";
                case "Speeding 16 - 20 Over Limit": return "SPEED4";
                case "Speeding 21+ Over Limit": return "SPEED5";
                case "Unsafe vehicle/equipment": return "Viol218";
                case "Vehicular Manslaughter": return "MAJ";
                case "Wrong way/wrong lane": return "Viol106";
                default: return "";
            }
        }

        /// <summary>
        /// "Passive" and "Both Active and Passive" both map to "P". "None" and unknown values
        /// return "", which CreateNodeIfNotBlank receives for AntiTheftDeviceCd.
        /// </summary>
        public string GetAntiTheft(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "";
                case "Vehicle Recovery System": return "O";
                case "Active": return "D";
                case "Alarm Only": return "A";
                case "Passive": return "P";
                case "Both Active and Passive": return "P";
                case "VIN# Etching": return "K";
                default: return "";
            }
        }

        /// <summary>
        /// Only the daily part of the UI value is kept, e.g. "30/900" becomes "30", and it is sent
        /// as the RREIM limit with LimitAppliesToCd "PerDay". "No Coverage" and unknown values
        /// become empty.
        /// </summary>
        private string GetRental(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage": return "";
                case "20/600": return "20";
                case "30/900": return "30";
                case "40/1200": return "40";
                case "50/1500": return "50";
                default: return "";
            }
        }

        /// <summary>
        /// "Unlimited" is sent as the 1000 limit. "No Coverage" and unknown values return "", so
        /// CreateCoverageCdLimit returns null and no TL coverage is sent.
        /// </summary>
        public string GetTowing(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage": return "";
                case "25": return "25";
                case "50": return "50";
                case "75": return "75";
                case "100": return "100";
                case "200": return "200";
                case "Unlimited": return "1000";
                default: return "";
            }
        }

        /// <summary>
        /// Unknown values default to the 250 deductible, while "No Coverage" returns "" and
        /// CreateCoverageCd then leaves COLL out. GetComprehensive below follows the same pattern
        /// without the 2500 and 5000 options.
        /// </summary>
        private string GetCollision(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage": return "";
                case "0": return "0";
                case "50": return "50";
                case "100": return "100";
                case "200": return "200";
                case "250": return "250";
                case "500": return "500";
                case "1000": return "1000";
                case "2500": return "2500";
                case "5000": return "5000";
                default: return "250";
            }
        }

        public string GetComprehensive(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage": return "";
                case "0": return "0";
                case "50": return "50";
                case "100": return "100";
                case "200": return "200";
                case "250": return "250";
                case "500": return "500";
                case "1000": return "1000";
                default: return "250";
            }
        }

        /// <summary>
        /// This also sets pipAppliesTo as a side effect. Values with "+ Rel" apply to the insured
        /// and relatives ("R"); the rest apply to the insured only ("I"). Unknown input becomes 250
        /// for the insured.
        /// </summary>
        private string GetPIPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "0":
                    pipAppliesTo = "I";
                    return "0";
                case "250":
                    pipAppliesTo = "I";
                    return "250";
                case "500":
                    pipAppliesTo = "I";
                    return "500";
                case "1000":
                    pipAppliesTo = "I";
                    return "1000";
                case "250 + Rel":
                    pipAppliesTo = "R";
                    return "250";
                case "500 + Rel":
                    pipAppliesTo = "R";
                    return "500";
                case "1000 + Rel":
                    pipAppliesTo = "R";
                    return "1000";
                default:
                    pipAppliesTo = "I";
                    return "250";
            }
        }
        /// <summary>
        /// Runs only for TX and must come after GetMedicalPayment, because it reads medicalPayment.
        /// For example, MedPay "1000" with PIP "5000" gives "" plus a message, while MedPay "None"
        /// (mapped to "0") with PIP "5000" gives "5000".
        /// </summary>
        private string GetPIPCoverage(string Submitted)
        {
            // PIP and medical payments are mutually exclusive for the carrier. When MedPay is
            // anything but "0", the PIP request is dropped with a note to the agent.
            if(medicalPayment != "0" && Submitted != "No Coverage")
            {
                aqMessages += "PIP Coverage is not available when Medical Payments are included on quote.\r\n";
                return "";
            }

            // Values not listed in the switch fall through to the final empty return, and
            // CreatePIPCoverageDeductible then sends no TX PIP.
            switch (Submitted)
            {
                case "No Coverage":
                    return "";
                case "2500":
                    return "2500";
                case "5000":
                    return "5000";
                case "10000":
                    return "10000";
                case "25000":
                    return "25000";
            }
            return "";
        }

        private string GetMedicalPayment(string Submitted)
        {
            switch (Submitted)
            {
                case "None": return "0";
                case "500": return "500";
                case "1000": return "1000";
                case "2000": return "2000";
                case "2500": return "2500";
                case "5000": return "5000";
                case "10000": return "10000";
                case "15000": return "15000";
                case "25000": return "25000";
                case "50000": return "50000";
                case "100000": return "100000";
                default: return "0";
            }
        }

        /// <summary>
        /// The TX table starts at 30/60 and the other state's table at 10/20. Unknown input falls
        /// back to the state minimum, while "No Coverage" becomes "REJ", which is sent as an
        /// explicit exclusion.
        /// </summary>
        private string GetUninsuredMotorist(string Submitted)
        {
            if (TX)
            {
                switch (Submitted)
                {
                    case "No Coverage": return "REJ";
                    case "30/60": return "30000/60000";
                    case "50/100": return "50000/100000";
                    case "100/300": return "100000/300000";
                    case "250/500": return "250000/500000";
                    case "500/500": return "500000/500000";
                    case "50 CSL": return "55000";
                    case "100 CSL": return "100000";
                    case "300 CSL": return "300000";
                    case "500 CSL": return "500000";
                    default: return "30000/60000";
                }
            }
            switch (Submitted)
            {
                case "No Coverage": return "REJ";
                case "10/20": return "10000/20000";
                case "15/30": return "15000/30000";
                case "25/50": return "25000/50000";
                case "50/100": return "50000/100000";
                case "100/300": return "100000/300000";
                case "250/500": return "250000/500000";
                case "500/500": return "500000/500000";
                case "50 CSL": return "55000";
                case "100 CSL": return "100000";
                case "300 CSL": return "300000";
                case "500 CSL": return "500000";
                default: return "10000/20000";
            }
        }

        /// <summary>
        /// Called per vehicle with the auto's UMPDLimit, and only from the TX branch of
        /// CreateUninsuredMotoristCoveragePD. Unknown values take the lowest tier, 25000.
        /// </summary>
        private string GetUninsuredMotoristPD(string Submitted)
        {
            switch (Submitted)
            {
                // Requested UMPD limits are rounded to the carrier's tiers: anything up to 25000
                // becomes 25000, and 100000 and 200000 both become 100000.
                case "7500":case "10000":case "15000":case "20000":case "25000": return "25000";
                case "50000": return "50000";
                case "100000":case "200000": return "100000";
                default: return "25000";
            }
        }

        /// <summary>
        /// For example, "15000" stays 15000 in FL but is raised to 25000 elsewhere. Unknown values
        /// take each table's floor. The result is only used when bodily injury is not CSL.
        /// </summary>
        private string GetPropertyDamage(string Submitted)
        {
            // In FL the property damage floor is 10000. Elsewhere, values below 25000 are raised
            // to 25000.
            if (FL)
            {
                switch (Submitted)
                {
                    case "State Minimum": case "10000": return "10000";
                    case "15000": return "15000";
                    case "25000": return "25000";
                    case "50000": return "50000";
                    case "100000": return "100000";
                    case "250000": return "250000";
                    case "500000": return "500000";
                    default: return "10000";
                }
            }
            switch (Submitted)
            {
                case "State Minimum": case "10000": case "15000": case "25000": return "25000";
                case "50000": return "50000";
                case "100000": return "100000";
                case "250000": return "250000";
                case "500000": return "500000";
                default: return "25000";
            }
        }

        /// <summary>
        /// In TX, "No Coverage" is sent as the 30/60 minimum rather than "0/0", because liability
        /// can't be declined there.
        /// </summary>
        private string GetBodilyInjury(string Submitted)
        {
            // Outside TX, "15/30" is raised to 25000/50000 and "No Coverage" becomes "0/0", which
            // the translator splits into "0" and "0" for the BI limits. Unknown input falls to
            // each state table's lowest split limit.
            if (TX)
            {
                switch (Submitted)
                {
                    case "No Coverage":case "30/60": return "30000/60000";
                    case "50/100": return "50000/100000";
                    case "100/300": return "100000/300000";
                    case "250/500": return "250000/500000";
                    case "500/500": return "500000/500000";
                    case "50 CSL": return "55000";
                    case "100 CSL": return "100000";
                    case "300 CSL": return "300000";
                    case "500 CSL": return "500000";
                    default: return "30000/60000";
                }
            }
            switch (Submitted)
            {
                case "No Coverage": return "0/0";
                case "10/20": return "10000/20000";
                case "15/30":case "25/50": return "25000/50000";
                case "50/100": return "50000/100000";
                case "100/300": return "100000/300000";
                case "250/500": return "250000/500000";
                case "500/500": return "500000/500000";
                case "50 CSL": return "55000";
                case "100 CSL": return "100000";
                case "300 CSL": return "300000";
                case "500 CSL": return "500000";
                default: return "10000/20000";
            }
        }

        /// <summary>
        /// Unknown use types are sent as "DW", the same code as "To Work".
        /// </summary>
        private string GetVehicleUseCode(Auto auto)
        {
            switch (auto.UseType)
            {
                case "Business": return "BU";
                case "Farming": return "FM";
                case "Pleasure": return "PL";
                case "To Work": return "DW";
                case "To School": return "E";
                default: return "DW";
            }
        }

        /// <summary>
        /// SR-22/FR-44 filing codes are sent only for FL. In TX, the empty result makes
        /// CreateNodeIfNotBlank omit the element.
        /// </summary>
        private string GetSRFilingType(string Submitted)
        {
            if (FL)
            {
                switch (Submitted)
                {
                    case "No": return "0";
                    case "SR-22 Required": return "1";
                    case "FR-44 Required": return "2";
                    default: return "0";
                }
            }
            return "";
        }

        /// <summary>
        /// Unknown relationships share "OT" with "Other". Because TrySwapInsured runs first, this
        /// reads the relationship after any swap.
        /// </summary>
        private string GetRelationshipToApplicant(string Submitted)
        {
            switch (Submitted)
            {
                case "Insured": return "IN";
                case "Spouse": return "SP";
                case "Child": return "CH";
                case "Parent": return "PA";
                case "Relative": return "RE";
                case "Domestic Partner": return "SO";
                case "Employee": return "EM";
                case "Other": return "OT";
                default: return "OT";
            }
        }

        /// <summary>
        /// Known levels pass through unchanged. Anything else returns "", so CreateNodeIfNotBlank
        /// receives an empty value for com.mercury_EducationLevel.
        /// </summary>
        private string GetEducationLevel(string Submitted)
        {
            switch (Submitted)
            {
                case "No High School Diploma": return "No High School Diploma";
                case "High School Diploma": return "High School Diploma";
                case "Some College - No Degree": return "Some College - No Degree";
                case "Vocational/Technical Degree": return "Vocational/Technical Degree";
                case "Associates Degree": return "Associates Degree";
                case "Bachelors": return "Bachelors";
                case "Masters": return "Masters";
                case "Phd": return "Phd";
                case "Medical Degree": return "Medical Degree";
                case "Law Degree": return "Law Degree";
                default: return "";
            }
        }

        private string GetGenderCode(string Submitted)
        {
            // This throws on a null gender. Anything unrecognized is sent as "M".
            switch (Submitted.ToUpper())
            {
                case "M":case "MALE": return "M";
                case "F":case "FEMALE": return "F";
                default: return "M";
            }
        }

        /// <summary>
        /// Unknown statuses are sent as single, "S". A "Domestic Partner" status and a single
        /// driver in a domestic partner relationship both give "C".
        /// </summary>
        private string GetMaritalStatusCode(Driver dr)
        {
            switch (dr.MaritalStatus)
            {
                // A Single driver whose relationship is Domestic Partner is sent with the domestic
                // partner code "C".
                case "Single":
                    if (dr.Relationship == "Domestic Partner")
                        return "C";
                    else
                        return "S"; 
                case "Married": return "M";
                case "Separated": return "P";
                case "Divorced": return "D";
                case "Widowed": return "W";
                case "Domestic Partner": return "C";
                default: return "S";
            }
        }

        /// <summary>
        /// Both not-licensed answers share "NotLicensed", and unknown statuses default to "Active".
        /// </summary>
        private string GetLicenseStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Valid": return "Active";
                case "Permit": return "Temporary";
                case "Suspended": return "Suspended";
                case "Permanently Revoked": return "PermRevoked";
                case "Expired": return "Expired";
                case "Never Licensed - Does not drive": return "NotLicensed";
                case "No License due to age or medical condition": return "NotLicensed";
                default: return "Active";
            }
        }

        /// <summary>
        /// An empty date means the months are added to today. Output is always yyyy-MM-dd, e.g.
        /// "2024-01-31" plus 1 month gives "2024-02-29".
        /// </summary>
        private string AddMonthsToDate(string theDate, string Mths)
        {
            string returnDate = "";

            // The month count comes from CF.ConvertStringToInteger of the term text, so the "6"
            // default adds six months.
            int month = CF.ConvertStringToInteger(Mths);

            if (string.IsNullOrWhiteSpace(theDate))
            {
                DateTime today = DateTime.Now;
                today = today.AddMonths(month);
                returnDate = today.ToString("yyyy-MM-dd");
            }
            else
            {

                // The non-empty branch parses the ACORD date text back with Convert.ToDateTime
                // before adding months. Only the empty case uses today.
                DateTime dt = Convert.ToDateTime(theDate);
                dt = dt.AddMonths(month);


                returnDate = dt.ToString("yyyy-MM-dd");
            }

            return returnDate;
        }

        /// <summary>
        /// The result is sent as LengthTimeWithPreviousInsurer in months: years times 12, e.g. 3
        /// years gives "36". With zero years, continuous coverage of 6+ months is sent as 7, and
        /// anything else as 0.
        /// </summary>
        private string GetMonthsInsured()
        {
            // "6" is returned only when the block below throws. Every normal path overwrites it
            // with "7", "0" or a multiple of 12.
            string months = "6";

            try
            {
                int years = CF.ConvertStringToInteger(CF.GetNumbersOnly(autoPolicy.YearsWithCurrentCarrier));

                if (years == 0)
                {
                    if (autoPolicy.CurrentlyInsured == "Continuous Insurance - 6+ months")
                    {
                        months = "7";
                    }
                    else
                    {
                        months = "0";
                    }
                }
                else
                {
                    months = (years * 12).ToString();
                }
            }
            catch { }

            return months;
        }

        /// <summary>
        /// Years 12 and above, including "15+", are capped at 11. Unrecognized input is sent empty.
        /// </summary>
        private string GetYearsAtResidence(string Submitted)
        {
            // For example, "7" is returned as "7", while "14" and "15+" both become "11".
            switch (Submitted)
            {
                case "0": case "1": case "2": case "3": case "4": case "5": case "6": case "7": case "8": case "9": case "10": case "11": return Submitted;
                case "12": case "13": case "14": case "15": case "15+": return "11";
                default: return "";
            }
        }

        /// <summary>
        /// Unknown types default to "OWNED". "Mobile Home" counts as owned, while "Live With
        /// Parents" and "Other" count as rented.
        /// </summary>
        private string GetResidenceOwnership(string Submitted)
        {
            switch (Submitted)
            {
                case "Home (owned)": case "Condo (owned)": case "Mobile Home": return "OWNED";
                case "Apartment": case "Rental Home/Condo": return "RENTD";
                case "Live With Parents": case "Other": return "RENTD";
                default: return "OWNED";
            }
        }

        /// <summary>
        /// Owned condos and rentals both send type "CD". The ownership code from
        /// GetResidenceOwnership is what tells them apart.
        /// </summary>
        private string GetResidenceType(string Submitted)
        {
            switch (Submitted)
            {
                case "Home (owned)": return "HO";
                case "Condo (owned)": return "CD";
                case "Apartment": return "APT";
                case "Rental Home/Condo": return "CD";
                case "Mobile Home": return "MH";
                case "Live With Parents": return "LWP";
                case "Other": return "OTH";
                default: return "OTH";
            }
        }

        /// <summary>
        /// In TX, prior limits below 30/60 are raised to 30/60. Unknown or declined limits return
        /// empty, so no prior BI coverage is sent.
        /// </summary>
        private string GetPriorLiability(string Submitted)
        {
            // The result feeds only CreatPriorBodilyInjuryCoverage. A split value there becomes
            // two limits and a CSL value one, e.g. "100 CSL" gives "100000".
            if (TX)
            {
                switch (Submitted)
                {
                    case "None Needed": case "No Coverage": return "";
                    case "10/20":case "15/30":case "25/50":case "30/60": return "30000/60000";
                    case "50/100": return "50000/100000";
                    case "100/300": return "100000/300000";
                    case "250/500": return "250000/500000";
                    case "500/500": return "500000/500000";
                    case "50 CSL": return "55000";
                    case "100 CSL": return "100000";
                    case "300 CSL": return "300000";
                    case "500 CSL": return "500000";
                    default: return "";
                }
            }
            switch (Submitted)
            {
                case "None Needed": case "No Coverage": return "";
                case "10/20": return "10000/20000";
                case "15/30": return "15000/30000";
                case "25/50": return "25000/50000";
                case "30/60": return "30000/60000";
                case "50/100": return "50000/100000";
                case "100/300": return "100000/300000";
                case "250/500": return "250000/500000";
                case "500/500": return "500000/500000";
                case "50 CSL": return "55000";
                case "100 CSL": return "100000";
                case "300 CSL": return "300000";
                case "500 CSL": return "500000";
                default: return "";
            }
        }

        #endregion

        #region Submit Process

        /// <summary>
        /// Wraps the ACORD body in a SOAP Envelope declaring the soapenv and pa prefixes. Body
        /// holds pa:processAcord, whose arg0 child carries the ACORD text. The returned string is
        /// the request body that CreateRestRequest posts.
        /// </summary>
        protected override String CreateRequestObject()
        {
            XNamespace soapenv = "http://schemas.xmlsoap.org/soap/envelope/";
            XNamespace pa = "http://pa.mercuryinsurance.com";

            var doc = new XDocument(
                new XElement(soapenv + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "soapenv", soapenv),
                    new XAttribute(XNamespace.Xmlns + "pa", pa),
                        new XElement(soapenv + "Body",
                            new XElement(pa + "processAcord", CreateAcord()))));

            // The request is written to disk and read back, so the logged file and the sent body
            // are identical.
            doc.Save(requestFileName);
            string docTxt = string.Empty;

            using (StreamReader sr = new StreamReader(requestFileName))
            {
                docTxt = sr.ReadToEnd();
                sr.Close();
            }
            // Only the file name is logged, not the content.
            Logging.writeLog(CarrierName + " XML file created:\r\n File Name:  " + requestFileName, LogFileName);
            return docTxt;
        }


        private XElement CreateAcord()
        {
            // The whole ACORD document is serialized to text and wrapped in CDATA inside arg0, so
            // the SOAP layer carries it as an opaque string.
            return new XElement("arg0",
                new XCData(new XElement("ACORD",
                        CreateSignOnRQ(),
                        CreateInsuranceSvcRq()).ToString()));
        }

        /// <summary>
        /// Sign-on carries fixed customer id and password blocks, the currentDate stamp, the
        /// language preference and the client application details.
        /// </summary>
        private XElement CreateSignOnRQ()
        {
            return new XElement("SignonRq",
                new XElement("SignonPswd",
                    CreateCustId(),
                    CreateCustPswd()),
                    new XElement("ClientDt", currentDate),
                    new XElement("CustLangPref", "EN-US"),
                    CreateClientApp());
        }

        private XElement CreateCustId()
        {
            return new XElement("CustId",
                new XElement("SPName", "QR"),
                new XElement("CustLoginId", "QR"));
        }

        private XElement CreateCustPswd()
        {
            return new XElement("CustPswd",
                new XElement("EncryptionTypeCd", "NONE"),
                new XElement("Pswd", "YOUR_PASSWORD"));
        }

        /// <summary>
        /// The version text is read from QRGlobals.agency when the request is built.
        /// </summary>
        private XElement CreateClientApp()
        {
            return new XElement("ClientApp",
                new XElement("Org", "QR"),
                new XElement("Name", "BelmeRo"),
                new XElement("Version", QRGlobals.agency.BelmeRoVersion));
        }


        private XElement CreateInsuranceSvcRq()
        {
            return new XElement("InsuranceSvcRq",
                new XElement("RqUID", ISRRquid),
                CreatePersAutoPolicyQuoteInqRq());
        }

        /// <summary>
        /// Children are written in this fixed order. The co-applicant builder can return null, and
        /// XElement skips null content, so that party simply disappears.
        /// </summary>
        private XElement CreatePersAutoPolicyQuoteInqRq()
        {
            return new XElement("PersAutoPolicyQuoteInqRq",
                new XElement("RqUID", PAPRquid),
                new XElement("TransactionRequestDt", currentDateTime),
                new XElement("CurCd", "USD"),
                CreateProducer(),
                CreateInsuredOrPrincipal(),
                CreateInsuredOrPrincipalCoApp(),
                    CreatePersPolicy(),
                    CreatePersAutoLineBusiness(),
                    CreateLocations());
        }

        /// <summary>
        /// The agency id is known to be non-blank here, because the translator stops with a zero
        /// quote otherwise.
        /// </summary>
        private XElement CreateProducer()
        {
            return new XElement("Producer",
                new XElement("ProducerInfo",
                    new XElement("ContractNumber", CLI.AgencyId)));
        }

        /// <summary>
        /// Any exception while building the insured's party info is logged with its message and
        /// turns into null. The request is then built without the insured block instead of failing.
        /// </summary>
        private XElement CreateInsuredOrPrincipal()
        {
            try
            {
                return new XElement("InsuredOrPrincipal",
                    CreateGeneralPartyInfo(false),
                    CreateInsuredOrPrincipalInfo());

            }
            catch (Exception ex)
            {
                string exText = ex.ToString();

                Logging.writeLog("Error in CreateInsuredOrPrincipal:  " + ex.Message, LogFileName);
                return null;
            }
            finally { }
        }

        private XElement CreateInsuredOrPrincipalInfo()
        {
            return new XElement("InsuredOrPrincipalInfo",
                new XElement("InsuredOrPrincipalRoleCd", "Insured"));
        }

        private XElement CreateInsuredOrPrincipalCoApp()
        {
            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
            {
                return new XElement("InsuredOrPrincipal",
                        CreateGeneralPartyInfo(true));
            }
            // A null result adds nothing to the parent element, so no co-applicant party appears
            // unless both first and last names exist.
            return null;
        }

        /// <summary>
        /// Single elements and the enumerables from CreateDriverViolations and CreateDriverVehs are
        /// mixed as content. XElement adds each item of a sequence as its own child and skips
        /// nulls.
        /// </summary>
        private XElement CreatePersPolicy()
        {
            return new XElement("PersPolicy",
                new XElement("PolicyNumber", ""),
                new XElement("LOBCd", "AUTOP"),
                new XElement("ControllingStateProvCd", generalState),
                CreateContractTerm(),
                CreateNodeIfNotBlank("GroupId", aaaMember),
                CreateOtherOrPriorPolicy(),
                CreatePersApplicationInfo(),
                CreateDriverViolations(),
                CreateDriverVehs(),
                new XElement("com.mercury_CreditCheckAuthorized", creditPermission),
                CreateNodeIfNotBlank("com.mercury_MultiPolicyCd", multiPolicy),
                new XElement("com.mercury_ESign", ePolicy)
                );
        }

        /// <summary>
        /// The driver number is the list position plus one, so it matches the PersDriver ids. For
        /// example, a violation of the third driver gets DriverRef "D300". Only violations within 5
        /// years by CF.GetYearsDifferenceFromDate are kept, and the final null adds nothing to the
        /// parent.
        /// </summary>
        private IEnumerable<XElement> CreateDriverViolations()
        {
            for (int d = 0; d < driversList.Count; d++)
            {
                if (driversList[d].DriverViolationsList != null)
                {
                    for (int v = 0; v < driversList[d].DriverViolationsList.Count; v++)
                    {
                        if (!string.IsNullOrWhiteSpace(driversList[d].DriverViolationsList[v].Violation))
                        {
                            //Verify date is not prior to 5 years
                            if(CF.GetYearsDifferenceFromDate(driversList[d].DriverViolationsList[v].ViolationDate) <= 5)
                                yield return CreateViolation((d + 1).ToString(), driversList[d].DriverViolationsList[v]);
                        }
                    }
                }
            }

            yield return null;
        }

        private XElement CreateViolation(string driverNumber, DriverViolation DV)
        {
            string violationCode = GetViolationCode(DV.Violation);

            // Violations with no carrier code return null and are left out of the request.
            if (!string.IsNullOrWhiteSpace(violationCode))
            {
                return new XElement("AccidentViolation",
                    new XAttribute("DriverRef", "D" + driverNumber + "00"),
                    new XElement("AccidentViolationCd", violationCode),
                    new XElement("AccidentViolationDt", CF.CreateAcordDateTime(DV.ViolationDate, true, true)));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The new policy's term uses effectiveDate, the computed expirationDate, and term as a
        /// count of months.
        /// </summary>
        private XElement CreateContractTerm()
        {
            return new XElement("ContractTerm",
                new XElement("EffectiveDt", effectiveDate),
                new XElement("ExpirationDt", expirationDate),
                new XElement("DurationPeriod",
                    new XElement("NumUnits", term),
                    new XElement("UnitMeasurementCd", "MON")));
        }

        private XElement CreateOtherOrPriorPolicy()
        {

            // Without both a carrier and an insured status, the prior policy block is omitted and
            // the agent is warned about eligibility.
            if(string.IsNullOrWhiteSpace(autoPolicy.CurrentCarrier) || string.IsNullOrWhiteSpace(autoPolicy.CurrentlyInsured))
            {
                aqMessages += "Risk may not be eligible with no prior insurance.\r\n\r\n";
                return null;
            }
            else { 

                // The prior policy's ContractTerm reuses the new effective date and term together
                // with currentExpirationDate. ContinuousInd is sent as "1" whenever this block
                // exists.
                return new XElement("OtherOrPriorPolicy",
                    new XElement("PolicyCd", "Prior"),
                    new XElement("LOBCd", "AUTOP"),
                    new XElement("InsurerName", currentCarrier),
                    new XElement("ContractTerm",
                    new XElement("EffectiveDt", effectiveDate),
                    new XElement("ExpirationDt", currentExpirationDate),
                    new XElement("DurationPeriod",
                    new XElement("NumUnits", term),
                    new XElement("UnitMeasurementCd", "MON")),
                    new XElement("ContinuousInd", "1")),
                    new XElement("LengthTimeWithPreviousInsurer",
                    new XElement("NumUnits", monthsInsured),
                    new XElement("UnitMeasurementCd", "MON")),
                    CreatPriorBodilyInjuryCoverage());
            }
        }

        /// <summary>
        /// For example, prior limits "100/300" give a BI coverage with PerPerson 100000 and PerAcc
        /// 300000, while "100 CSL" gives one PerPerson limit of 100000. An empty mapping returns
        /// null and no prior coverage is sent.
        /// </summary>
        private XElement CreatPriorBodilyInjuryCoverage()
        {
            string priorLimits = GetPriorLiability(autoPolicy.PriorLiabilityLimits);

            if (string.IsNullOrEmpty(priorLimits))
            {
                return null;
            }
            else if (priorLimits.Contains("/"))
            {
                string[] limits = priorLimits.Split('/');

                return new XElement("Coverage",
                    new XElement("CoverageCd", "BI"),
                    new XElement("Limit",
                        new XElement("FormatInteger", limits[0]),
                        new XElement("LimitAppliesToCd", "PerPerson")
                    ),
                    new XElement("Limit",
                        new XElement("FormatInteger", limits[1]),
                        new XElement("LimitAppliesToCd", "PerAcc")
                    )
               );
            }
            else
            {
                return new XElement("Coverage",
                    new XElement("CoverageCd", "BI"),
                    new XElement("Limit",
                            new XElement("FormatInteger", priorLimits),
                            new XElement("LimitAppliesToCd", "PerPerson")
                        )
                   );
            }
        }

        /// <summary>
        /// The InsuredOrPrincipal child is always written empty, and the previous address drops out
        /// when CreatePreviousAddrInfo returns null.
        /// </summary>
        private XElement CreatePersApplicationInfo()
        {
            return new XElement("PersApplicationInfo",
                new XElement("InsuredOrPrincipal", ""),
                new XElement("ResidenceOwnedRentedCd", residenceOwnership),
                new XElement("ResidenceTypeCd", residenceType),
                CreatePreviousAddrInfo());
        }

        private IEnumerable<XElement> CreateDriverVehs()
        {
            for (int x = 0; x < autosList.Count; x++)
            {
                var drvTag = GetDriverRef(autosList[x]);

                // Each vehicle is tied to its primary driver at 100% use. The vehicle and driver
                // ids follow list positions, e.g. the second auto is "V200".
                yield return new XElement("DriverVeh",
                    new XAttribute("DriverRef", drvTag),
                    new XAttribute("VehRef", "V" + (x+1) + "00"),
                    new XElement("UsePct", "100"));
            }
        }

        /// <summary>
        /// Drivers are checked in list order and the first match wins. For example, a driver with
        /// first "Ann", middle "B", last "Lee" matches a PrimaryDriver of "ANN LEE" or "ann b lee".
        /// </summary>
        private string GetDriverRef(Auto auto)
        {
            for (int x = 0; x < driversList.Count; x++)
            {
                Driver dr = driversList[x];
                var driverName = (dr.NameFirst + " " + dr.NameLast).Trim();
                var driverNameMid = driverName;

                if (!string.IsNullOrWhiteSpace(dr.NameMiddle))
                {
                    driverNameMid = (dr.NameFirst + " " + dr.NameMiddle + " " + dr.NameLast).Trim();
                }

                // The primary driver name is compared case-insensitively, both with and without a
                // middle name. With no match, the first driver "D100" is used.
                if (driverName.ToUpper() == auto.PrimaryDriver.ToUpper() || driverNameMid.ToUpper() == auto.PrimaryDriver.ToUpper())
                {
                    return "D" + (x + 1) + "00";
                }
            }
            return "D100";
        }

        private XElement CreateGeneralPartyInfo(bool CoApp = false, Driver driver = null)
        {
            // Drivers and the co-applicant carry only a name. Address and communications are sent
            // once, for the primary insured.
            if (CoApp || driver != null)
            {
                return new XElement("GeneralPartyInfo",
                    CreateNameInfo(CoApp, driver));
            }
            else
            {
                return new XElement("GeneralPartyInfo",
                    CreateNameInfo(CoApp, driver),
                    CreateAddrInfo(),
                    CreateCommunications());
            }
        }

        /// <summary>
        /// Only the applicant and co-applicant go through CreateNodeIfNotBlank for the middle name
        /// and the mapped suffix. A driver always gets an OtherGivenName element, and the suffix is
        /// taken from driver.NameSuffix without mapping.
        /// </summary>
        private XElement CreateNameInfo(bool CoApp = false, Driver driver = null)
        {
            if (CoApp)
            {
                return new XElement("NameInfo",
                    new XElement("PersonName",
                        new XElement("Surname", client.CoApplicantNameLast),
                        new XElement("GivenName", client.CoApplicantNameFirst),
                        CreateNodeIfNotBlank("OtherGivenName", client.CoApplicantNameMiddle),
                        CreateNodeIfNotBlank("NameSuffix", coAppNameSuffix)
                   ));
            }
            else if (driver == null)
            {
                return new XElement("NameInfo",
                    new XElement("PersonName",
                        new XElement("Surname", client.NameLast),
                        new XElement("GivenName", client.NameFirst),
                        CreateNodeIfNotBlank("OtherGivenName", client.NameMiddle),
                        CreateNodeIfNotBlank("NameSuffix", nameSuffix)
                    ));
            }
            else
            {
                return new XElement("NameInfo",
                    new XElement("PersonName",
                        new XElement("Surname", driver.NameLast),
                        new XElement("GivenName", driver.NameFirst),
                        new XElement("OtherGivenName", driver.NameMiddle),
                        CreateNodeIfNotBlank("NameSuffix", driver.NameSuffix)
                    ));
            }

        }

        /// <summary>
        /// Street address fields come from the property or mailing address chosen in the
        /// translator. generalState also feeds ControllingStateProvCd in PersPolicy.
        /// </summary>
        private XElement CreateAddrInfo()
        {
            return
                new XElement("Addr",
                    new XElement("AddrTypeCd", "StreetAddress"),
                    new XElement("Addr1", generalAddress),
                    CreateNodeIfNotBlank("Addr2", generalAddress2),
                    new XElement("City", generalCity),
                    CreateNodeIfNotBlank("StateProvCd", generalState),
                    new XElement("PostalCode", generalZip),
                    CreateNodeIfNotBlank("County", generalCounty)
                );
        }

        /// <summary>
        /// Only the street line decides, matching the translator's check, so the prior fields are
        /// null unless a street line was stored.
        /// </summary>
        private XElement CreatePreviousAddrInfo()
        {
            if (!string.IsNullOrEmpty(priorAddress))
            {
                return
                    new XElement("Addr",
                        new XElement("AddrTypeCd", "PreviousAddress"),
                        new XElement("Addr1", priorAddress),
                        CreateNodeIfNotBlank("Addr2", priorAddress2),
                        new XElement("City", priorCity),
                        CreateNodeIfNotBlank("StateProvCd", priorState),
                        new XElement("PostalCode", priorZip),
                        CreateNodeIfNotBlank("County", priorCounty)
                    );
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Each builder returns null for a missing value, so Communications may end up with no
        /// children at all.
        /// </summary>
        private XElement CreateCommunications()
        {
            return new XElement("Communications",
                CreatephoneInfo(phoneHome, "Home"),
                CreatephoneInfo(phoneCell, "Alternate"),
                CreatephoneInfo(phoneAlt, "Business"),
                CreateEmailAddress());
        }

        private XElement CreateEmailAddress()
        {
            if (!string.IsNullOrWhiteSpace(emailAddress))
            {
                return new XElement("EmailInfo",
                    new XElement("EmailAddr", emailAddress));
            }
            else
            {
                return null;
            }
        }

        private XElement CreatephoneInfo(string Number, string Type)
        {
            if (!string.IsNullOrWhiteSpace(Number))
            {
                return new XElement("PhoneInfo",
                    new XElement("PhoneTypeCd", "Phone"),
                    new XElement("CommunicationUseCd", Type),
                    new XElement("PhoneNumber", Number));
            }
            else
                return null;
        }

        /// <summary>
        /// Location ids follow list positions, e.g. the second garage address is "L200". These are
        /// the ids CreatePersVehs refers to in LocationRef.
        /// </summary>
        private IEnumerable<XElement> CreateLocations()
        {
            for (int i = 0; i < garageList.Count; i++)
            {
                yield return new XElement("Location",
                    new XAttribute("id", "L" + (i + 1) + "00"),
                    new XElement("ItemIdInfo", ""),
                    new XElement("Addr",
                        new XElement("AddrTypeCd", "GaragingAddress"),
                        new XElement("Addr1", garageList[i].Line1),
                        CreateNodeIfNotBlank("Addr2", garageList[i].Line2),
                        new XElement("City", garageList[i].City),
                        CreateNodeIfNotBlank("StateProvCd", garageList[i].State),
                        new XElement("PostalCode", garageList[i].Zip),
                        CreateNodeIfNotBlank("County", garageList[i].County)));
            }
        }

        /// <summary>
        /// Line-of-business codes are fixed. Drivers are written first, then vehicles.
        /// </summary>
        private XElement CreatePersAutoLineBusiness()
        {
            return new XElement("PersAutoLineBusiness",
                new XElement("LOBCd", "AUTOP"),
                new XElement("LOBSubCd", "VOL"),
                new XElement("NAICCd", "19867"),
                new XElement("CompanyProductCd", "StandardAuto"),
                CreatePersDrivers(),
                CreatePersVehs());
        }

        /// <summary>
        /// Ids come from list positions, e.g. the tenth driver becomes "D1000". Violations,
        /// DriverVeh links and vehicle rated-driver refs use the same scheme.
        /// </summary>
        private IEnumerable<XElement> CreatePersDrivers()
        {
            for (int x = 0; x < driversList.Count; x++)
            {
                Driver driver = driversList[x];
                string drvNum = "D" + (x + 1) + "00";

                yield return new XElement("PersDriver",
                    new XAttribute("id", drvNum),
                    CreateGeneralPartyInfo(false, driver),
                    CreateDriverInfo(driver),
                    CreatePersDriverInfo(driver));
            }
        }

        private XElement CreateDriverInfo(Driver driver)
        {
            string occupation = driver.Occupation;
            // A blank occupation title becomes "Unknown", or "Retired" when the occupation is
            // Retired.
            string occupationTitle = string.IsNullOrEmpty(driver.OccupationTitle) ? "Unknown" : driver.OccupationTitle;

            if (occupation == "Retired" && occupationTitle == "Unknown")
                occupationTitle = "Retired";

            return new XElement("DriverInfo",
                new XElement("PersonInfo",
                    new XElement("GenderCd", GetGenderCode(driver.Gender)),
                    new XElement("BirthDt", CF.CreateAcordDateTime(driver.DateOfBirth, true, false, false, false)),
                    new XElement("MaritalStatusCd", GetMaritalStatusCode(driver)),
                    CreateNodeIfNotBlank("IndustryDesc", driver.Occupation),
                    new XElement("OccupationDesc", occupationTitle)),
                CreateDriversLicense(driver),
                CreateNodeIfNotBlank("com.mercury_FilingType", GetSRFilingType(driver.SR22FR44)));
        }

        /// <summary>
        /// licenseStatus is a shared field that is overwritten for each driver just before use.
        /// </summary>
        private XElement CreateDriversLicense(Driver driver)
        {
            // The license number is stored encrypted and decrypted only at request build time. An
            // empty result omits the element.
            licenseStatus = GetLicenseStatus(driver.LicenseStatus);

            // The first-licensed date comes from CF.GetDriverDateFirstLicensed and is then
            // converted to ACORD form with the same flags as the birth date.
            string firstLicensed = CF.GetDriverDateFirstLicensed(driver);
            firstLicensed = CF.CreateAcordDateTime(firstLicensed, true, false, false, false);

            return new XElement("License",
                new XElement("LicenseStatusCd", licenseStatus),
                new XElement("LicensedDt", firstLicensed),
                CreateNodeIfNotBlank("LicensePermitNumber", Encryption.DecryptIt(driver.LicenseNumber)),
                CreateNodeIfNotBlank("StateProvCd", driver.LicenseState));
        }

        /// <summary>
        /// GetDefensiveDriver must run before the element is built, because it sets the
        /// defensiveDriverCourseDate field that the first child reads.
        /// </summary>
        private XElement CreatePersDriverInfo(Driver driver)
        {
            string defensiveDriver = GetDefensiveDriver(driver);

            return new XElement("PersDriverInfo",
                CreateNodeIfNotBlank("DefensiveDriverDt", defensiveDriverCourseDate),
                new XElement("DefensiveDriverCd", defensiveDriver),
                new XElement("DistantStudentInd", Get01FromTrueFalse(driver.StudentOver100MilesAway)),
                new XElement("DriverRelationshipToApplicantCd", GetRelationshipToApplicant(driver.Relationship)),
                new XElement("GoodStudentCd", GetYNFromTrueFalse(driver.GoodStudent)),
                CreateNodeIfNotBlank("com.mercury_EducationLevel", GetEducationLevel(driver.EducationLevel)));
        }

        /// <summary>
        /// For example, a driver aged 60 with a course 2 years ago gives "Y" and an ACORD course
        /// date. A driver aged 50, or one without a date of birth (age stays 0), gives "N" and an
        /// empty date.
        /// </summary>
        private string GetDefensiveDriver(Driver driver)
        {
            string defensiveDriver = "N";
            int age = 0;

            defensiveDriverCourseDate = "";
            matureDriver = "0";

            if (!string.IsNullOrWhiteSpace(driver.DateOfBirth))
                age = CF.GetYearsDifferenceFromDate(driver.DateOfBirth);

            // The defensive driver credit is considered only for drivers aged 55 and over, with a
            // course taken within the last 3 years. This also resets the course date and mature
            // driver fields for each driver.
            if (age >= 55)
            {
                matureDriver = "1";

                if (!string.IsNullOrWhiteSpace(driver.DefensiveDriverCourseDate) && CF.IsDate(driver.DefensiveDriverCourseDate) && CF.GetYearsDifferenceFromDate(driver.DefensiveDriverCourseDate) <= 3)
                {
                    defensiveDriver = "Y";
                    defensiveDriverCourseDate = CF.CreateAcordDateTime(driver.DefensiveDriverCourseDate, true, false, false, false);
                }
            }

            return defensiveDriver;
        }

        /// <summary>
        /// Builds one PersVeh per auto with ids V100, V200 and so on. Each vehicle repeats the
        /// policy-level BI, PD, UM, MedPay and PIP values and adds its own physical damage, towing,
        /// rental and UMPD coverages.
        /// </summary>
        private IEnumerable<XElement> CreatePersVehs()
        {
            for (int x = 0; x < autosList.Count; x++)
            {
                var temp = autosList[x];

                string year = temp.Year.ToString();
                string trimMake = temp.Make;
                string trimModel = temp.Model;
                // Only the text before the first '*' is used to choose the location.
                string[] garageSplitter = temp.GarageLocation.Split(new char[] { '*' });
                string garageLocation = "L100";
                var drvNum = GetDriverRef(autosList[x]);
                string costNew = "";
                int locationCount = garageList.Count;
                // GarageLocation holds a '*'-separated value whose first part picks a location.
                // The index depends on how many distinct locations exist, e.g. the property
                // address is L200 only when at least two locations exist.
                switch(garageSplitter[0].Trim())
                {
                    case "Same As The Mailing Address":
                        garageLocation = "L100";
                        break;
                    case "Same As The Property Address":
                        if(locationCount >= 2)
                        {
                            garageLocation = "L200";
                        }
                        else
                        {
                            garageLocation = "L100";
                        }
                        break;
                    case "Add New Location":
                        // For example, with three or more locations "Add New Location" picks L300,
                        // with exactly two it picks L200, and with one it falls back to L100.
                        if(locationCount < 3)
                        {
                            if (locationCount == 2)
                                garageLocation = "L200";
                            else
                                garageLocation = "L100";
                        }
                        else
                        {
                            garageLocation = "L300";
                        }
                        break;
                    default:
                        garageLocation = "L100";
                        break;
                }



                // A cost-new value of "1" is treated as not provided, and the CostNewAmt element
                // is omitted.
                if (!string.IsNullOrWhiteSpace(temp.CostNewValue) && temp.CostNewValue != "1")
                    costNew = temp.CostNewValue;

                // Coverage builders that return null drop out of the vehicle element, so declined
                // or empty coverages are not sent.
                yield return new XElement("PersVeh",
                    new XAttribute("id", "V" + (x+1) + "00"),
                    new XAttribute("RatedDriverRef", drvNum),
                    new XAttribute("LocationRef", garageLocation),
                    CreateCostNew(costNew),
                    CreateAnnualMilage(temp),
                    CreateNodeIfNotBlank("VehIdentificationNumber", GetFullVin(temp.VIN)),
                    new XElement("AntiLockBrakeCd", Get01FromTrueFalse(temp.AntiLockBrakes == "Yes")),
                    new XElement("com.mercury_SalvagedInd", "0"),
                    new XElement("ExistingUnrepairedDamageInd", Get01FromTrueFalse(temp.ExistingDamage)),
                    new XElement("DistanceOneWay",
                        new XElement("NumUnits", CF.GetNumbersOnly(temp.MilesOneWay)),
                        new XElement("UnitMeasurementCd", "SMI")),
                    new XElement("NewVehInd", Get01FromTrueFalse(temp.OriginalOwner)),
                    CreateOdometerReading(CF.GetNumbersOnlyOrReturnEmpty(temp.OdometerReading)),
                    CreateNodeIfNotBlank("AntiTheftDeviceCd", GetAntiTheft(temp.AntiTheft)),
                    new XElement("VehUseCd", GetVehicleUseCode(temp)),
                    new XElement("com.mercury_StackOrUnstack", stackedCoverage),
                    CreateBodilyInjuryCoverage(),
                    CreatePropertyDamageCoverage(),                    
                    CreateUninsuredMotoristCoverage(),
                    CreateUninsuredMotoristCoveragePD(temp),
                    CreateCoverageCdLimit("MEDPM", medicalPayment, "PerPerson"),
                    CreatePIPCoverageDeductible(),
                    CreateCoverageCd("COMP", GetComprehensive(temp.Comprehensive)),
                    CreateCoverageCd("COLL", GetCollision(temp.Collision)),
                    CreateCoverageCdLimit("TL", GetTowing(temp.Towing), "Coverage"),
                    CreateCoverageCdLimit("RREIM", GetRental(temp.Rental), "PerDay"),
                    new XElement("com.mercury_UBIEnrollVehInd", Get01FromTrueFalse(temp.Telematics))
                );
            }
        }

        private XElement CreateCostNew(string Cost)
        {
            if (!string.IsNullOrWhiteSpace(Cost))
            {
                return new XElement("CostNewAmt",
                    new XElement("Amt", Cost));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The mileage text is sent as given, and only a blank value leaves the element out.
        /// </summary>
        private XElement CreateAnnualMilage(Auto auto)
        {
            if (!string.IsNullOrWhiteSpace(auto.AnnualMileage))
            {
                return new XElement("EstimatedAnnualDistance",
                    new XElement("NumUnits", auto.AnnualMileage),
                    new XElement("UnitMeasurementCd", "SMI"));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The child element is named by Type, "Deductible" by default. COMP and COLL use that
        /// default with their mapped deductibles.
        /// </summary>
        private XElement CreateCoverageCd(string Code, string Value, string Type = "Deductible")
        {
            if (!string.IsNullOrWhiteSpace(Value))
            {
                return new XElement("Coverage",
                    new XElement("CoverageCd", Code),
                    new XElement(Type, new XElement("FormatInteger", Value)));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// FL sends the PIP deductible with two options: who it applies to and the wage loss code.
        /// TX sends a per-accident limit only when pipCoverage survived the MedPay check. Any other
        /// state returns null.
        /// </summary>
        private XElement CreatePIPCoverageDeductible()
        {
            if(FL)
            {
                return new XElement("Coverage",
                    new XElement("CoverageCd", "PIP"),
                    new XElement("Deductible", 
                        new XElement("FormatInteger", pipDeductible)), 
                    new XElement("Option",
                        new XElement("OptionTypeCd", "Opt1"),
                        new XElement("OptionCd", pipAppliesTo)),
                    new XElement("Option",
                        new XElement("OptionTypeCd", "Opt2"),
                        new XElement("OptionCd", wageLoss)));
            }
            else if (TX && !string.IsNullOrWhiteSpace(pipCoverage))
            {
                return new XElement("Coverage",
                    new XElement("CoverageCd", "PIP"),
                    new XElement("Limit",
                        new XElement("FormatInteger", pipCoverage),
                        new XElement("LimitAppliesToCd", "PerAcc")));
            }
            else
            {
                return null;
            }
        }

        private XElement CreateCoverageCdLimit(string Code, string Value, string AppliesTo)
        {
            if (!string.IsNullOrWhiteSpace(Value))
            {
                return new XElement("Coverage",
                    new XElement("CoverageCd", Code),
                    new XElement("Limit",
                        new XElement("FormatInteger", Value),
                        new XElement("LimitAppliesToCd", AppliesTo)));
            }
            else
            {
                return null;
            }
                
        }

        private XElement CreateUninsuredMotoristCoverage()
        {
            if (!string.IsNullOrWhiteSpace(umPerPerson))
            {
                // A CSL UM choice sends one UMCSL limit. A rejection ("REJ") is sent as UM 0 with
                // an "Excl" limit rather than left out.
                if (IsCSL(autoPolicy.UninsuredMotorist))
                {
                    return new XElement("Coverage",
                        new XElement("CoverageCd", "UMCSL"),
                        new XElement("Limit",
                            new XElement("FormatInteger", umPerPerson),
                            new XElement("LimitAppliesToCd", "CSL")));
                }
                
                return new XElement("Coverage",
                new XElement("CoverageCd", "UM"),
                new XElement("Limit",
                    new XElement("FormatInteger", umPerPerson),
                    new XElement("LimitAppliesToCd", "PerPerson")),
                new XElement("Limit",
                    new XElement("FormatInteger", umPerAccident),
                    new XElement("LimitAppliesToCd", "PerAcc")));
                
            }
            else if (uninsuredMotorist == "REJ")
            {
                return new XElement("Coverage",
                    new XElement("CoverageCd", "UM"),
                    new XElement("Limit",
                        new XElement("FormatInteger", "0"),
                        new XElement("LimitAppliesToCd", "Excl")));
            }
            else
            {
                return null;
            }
        }
        private XElement CreateUninsuredMotoristCoveragePD(Auto auto)
        {
            if (TX)
            {
                // UMPD is only sent in TX, and it is per vehicle, unlike the policy-level UM
                // values.
                uninsuredMotoristPD = GetUninsuredMotoristPD(auto.UMPDLimit);

                return new XElement("Coverage",
                    new XElement("CoverageCd", "UMPD"),
                    new XElement("Limit",
                        new XElement("FormatInteger", uninsuredMotoristPD)));
            }
            else
                return null;
        }

        /// <summary>
        /// The reading arrives already reduced to digits by CF.GetNumbersOnlyOrReturnEmpty, so an
        /// empty result means no odometer element.
        /// </summary>
        private XElement CreateOdometerReading(string Miles)
        {
            if (!string.IsNullOrWhiteSpace(Miles))
            {
                return new XElement("OdometerReading",
                    new XElement("NumUnits", Miles));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Under CSL, property damage is part of the combined limit, so no PD coverage is sent.
        /// Otherwise the mapped propertyDamage goes out as a "Coverage" limit.
        /// </summary>
        private XElement CreatePropertyDamageCoverage()
        {
            if (!IsCSL(autoPolicy.BodilyInjury))
            {
                return CreateCoverageCdLimit("PD", propertyDamage, "Coverage");
            }
            else return null;
            
        }

        private XElement CreateBodilyInjuryCoverage()
        {
            // A CSL bodily injury limit goes out as a single CSLBI limit. Split limits send per
            // person and per accident.
            if (IsCSL(autoPolicy.BodilyInjury))
            {
                return new XElement("Coverage",
                    new XElement("CoverageCd", "CSLBI"),
                        new XElement("Limit",
                        new XElement("FormatInteger", biPerPerson),
                        new XElement("LimitAppliesToCd", "CSL")));
            }
            else
            {
                return new XElement("Coverage",
                    new XElement("CoverageCd", "BI"),
                        new XElement("Limit",
                        new XElement("FormatInteger", biPerPerson),
                        new XElement("LimitAppliesToCd", "PerPerson")),
                    new XElement("Limit",
                        new XElement("FormatInteger", biPerAccident),
                        new XElement("LimitAppliesToCd", "PerAcc")));
            }

            
        }

        /// <summary>
        /// Shorter values, including empty ones, pass through unchanged. The value is upper-cased
        /// only when the checksum helper is used.
        /// </summary>
        private string GetFullVin(string vin)
        {
            // VINs of 10 to 16 characters are completed by CF.CreateVINWithCheckSum. Full
            // 17-character VINs pass through unchanged.
            if (vin.Length >= 10 && vin.Length < 17)
            {
                vin = CF.CreateVINWithCheckSum(vin.ToUpper());
            }
            return vin;
        }

        protected override string GetToken()
        {
            return "";
        }

        /// <summary>
        /// The client targets GetSubmitURL, so the staging user names also decide the host here. A
        /// handler is registered for the "application/xml" content type.
        /// </summary>
        protected override RestClient CreateRestClient()
        {
            var rClient = new RestClient(GetSubmitURL());
            rClient.AddHandler("application/xml", () => { return new RestSharp.Serialization.Json.JsonDeserializer(); });

            return rClient;
        }

        /// <summary>
        /// The request object text is posted as the raw body with an XML content type. No headers
        /// are added here.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest restRequest = new RestRequest();
            restRequest.Method = Method.POST;
            restRequest.AddParameter("application/xml; charset=utf-8", requestObject, ParameterType.RequestBody);

            return restRequest;
        }

        protected override void GetDefaults()
        {
        }

        /// <summary>
        /// Extracts the ACORD payload from inside the SOAP return element and parses it. It then
        /// reads the policy number, quote link and status, stops on a described failure, gathers
        /// carrier messages, and ends in exactly one CreateQuote or CreateZeroQuote call.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            string returnXML = rContent;
            int start = 0;
            int length = 0;

            xmlResponse = new XDocument();

            if (!string.IsNullOrWhiteSpace(rContent))
            {
                try
                {
                    if (rContent.Contains("CDATA"))
                    {
                        // The payload sits inside a CDATA section, so the text runs from just
                        // after "[CDATA[" (7 characters) up to the "]]></return>" marker. No
                        // entity decoding is needed here because CDATA content is literal.
                        start = rContent.IndexOf("[CDATA[") + 7;
                        length = rContent.IndexOf("]]></return>") - start;

                        returnXML = rContent.Substring(start, length);
                    }
                    else
                    {
                        // Without CDATA the ACORD payload arrives entity-escaped inside <return>.
                        // The 8 skips the "<return>" tag itself, and HtmlDecode turns the escaped
                        // markup back into parseable XML.
                        start = rContent.IndexOf("<return>") + 8;
                        length = rContent.IndexOf("</return>") - start;

                        returnXML = rContent.Substring(start, length);
                        returnXML = System.Web.HttpUtility.HtmlDecode(returnXML);
                    }

                    // Every lookup below matches on LocalName, so the namespace prefixes the
                    // service puts on the payload don't affect which elements are found.
                    xmlResponse = XDocument.Parse(returnXML);

                    string statusMessage = "";
                    string status = "";
                    string policyNumber = "";


                    try
                    {
                        // FirstOrDefault returns null when the element is absent, so .Value
                        // throws. The surrounding try logs that and leaves policyNumber empty
                        // instead of aborting the parse.
                        policyNumber = xmlResponse.Descendants().Where(p => p.Name.LocalName == "PolicyNumber").FirstOrDefault().Value;
                        if (string.IsNullOrEmpty(policyNumber))
                            policyNumber = xmlResponse.Descendants().Where(p => p.Name.LocalName == "PolicySummaryInfo").Descendants().Where(p => p.Name.LocalName == "PolicyNumber").FirstOrDefault().Value;


                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error Getting Policy ID: " + ex.Message, LogFileName);
                    }


                    string qURL = "";
                    try
                    {
                        qURL = xmlResponse.Descendants().Where(p => p.Name.LocalName == "WebsiteURL").FirstOrDefault().Value;
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error Getting Quote URL:  " + ex.Message, LogFileName);
                    }

                    if (!string.IsNullOrWhiteSpace(qURL))
                        AQ.urlQuote = qURL;

                    try
                    {
                        status = xmlResponse.Descendants().Where(p => p.Name.LocalName == "MsgStatusCd").FirstOrDefault().Value;

                        if (!string.IsNullOrWhiteSpace(status))
                        {
                            // Any status not containing "Success" that carries a description ends
                            // the parse here with a zero quote. Known carrier texts are rewritten
                            // into agent-facing wording first.
                            if (!status.Contains("Success"))
                            {
                                statusMessage = xmlResponse.Descendants().Where(p => p.Name.LocalName == "MsgStatusDesc").FirstOrDefault().Value;

                                if (!string.IsNullOrWhiteSpace(statusMessage))
                                {
                                    if (statusMessage == "Agency code is Blank.")
                                    {
                                        statusMessage = " Agency code is required to quote Mercury. ";
                                        aqMessages += "Please have your agency admin add your Mercury agency code to BelmeRo Site Manager.\r\n\r\n";
                                    }
                                    else if (statusMessage == "Error - Due to the characteristics of the risk, the carrier did not return a rate")
                                    {
                                        statusMessage = " Due to the characteristics of the risk it is not eligible and the carrier did not return a rate. Log in and check UW Status for more information.";
                                        aqMessages += "Carrier does not create a quote on the site when the risk is not eligible. For additional information, please contact your Mercury Rep or try checking the UW Status on the website.\r\n\r\n";

                                    }else if(statusMessage == "XML Document has Error: cvc-complex-type.2.2: Element 'County' must have no element [children], and the value must be valid.")
                                    {
                                        statusMessage = " County must be included to quote. Please check the leads addresses to verify.";
                                        aqMessages = aqMessages + "Carrier requires County to be submitted with quote." + Environment.NewLine;

                                    }else if(statusMessage.Contains("Invalid content was found starting with element"))
                                    {
                                        Logging.writeLog(statusMessage, LogFileName);
                                        statusMessage = " Unable to quote due to an error in the request.";
                                    }
                                    // This return skips premium extraction entirely. If a failure
                                    // status has no description, execution falls through and ends
                                    // in the "Error getting quote" zero quote further down.
                                    valid = false;
                                    CreateZeroQuote(statusMessage, policyNumber, aqMessages, "");
                                    return;
                                }
                            }
                        }
                    }
                    catch { }

                    // This collects every MsgStatusDesc, including ones in successful responses,
                    // so informational carrier messages reach the agent.
                    List<XElement> warnings = xmlResponse.Descendants().Where(p => p.Name.LocalName == "MsgStatusDesc").ToList();
                    List<string> warningsList = new List<string>();

                    foreach (XElement x in warnings) { warningsList.Add(x.Value); }

                    if (warningsList.Count > 0)
                    {
                        aqMessages = aqMessages + Environment.NewLine + "Messages from the carrier: " + Environment.NewLine + Environment.NewLine;

                        foreach (string s in warningsList)
                        {
                            // The carrier silently downgrades annual terms to six months and
                            // reports it only through this message. term is reset here so AQ.Term
                            // below reflects what was actually rated.
                            if(s.Contains("The annual policy term is not available for this quote. The term duration was updated to the eligible 6-month term"))
                            {
                                term = "6";
                                addDesc += " Annual policy term is not available for this quote. The carrier updated the term duration to 6-months. ";
                            }

                            aqMessages = aqMessages + "- " + s + Environment.NewLine + Environment.NewLine;
                        }
                    }

                    // theQuote is reset here, so a value left from an earlier parse is never
                    // reused.
                    theQuote = "";
                    try
                    {
                        // TotalPremium is preferred. If it is missing, the .Value on null throws
                        // and the catch falls back to FullTermAmt.
                        theQuote = xmlResponse.Descendants().Where(p => p.Name.LocalName == "TotalPremium").FirstOrDefault().Value;
                        aqMessages += "Premium may be lower if paid in full.\r\n\r\n";
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error Getting Quote:  " + ex.Message, LogFileName);
                        Logging.writeLog("Premium was not returned in response, checking Full Term Amount.", LogFileName);

                        try
                        {
                            string ftPremium = xmlResponse.Descendants().Where(p => p.Name.LocalName == "FullTermAmt").FirstOrDefault().Value;
                            Logging.writeLog("Used Full Term Amount for premium generation.",LogFileName);
                            theQuote = ftPremium;
                            aqMessages += "Premium may be lower if paid in full.\r\n\r\n";
                        }
                        catch(Exception exc)
                        {
                            Logging.writeLog("Error Getting Quote:  " + exc.Message, LogFileName);
                        }

                    }

                    // A status that was never read stays "", and "".Contains("Success") is false,
                    // so a response without MsgStatusCd ends in the error zero quote below.
                    if (status.Contains("Success"))
                    {
                        // A literal "0" premium counts as no quote even on a Success status. Only
                        // the exact string "0" is caught, so a value like "0.00" would reach
                        // CreateQuote.
                        if (theQuote == "0")
                        {
                            CreateZeroQuote("No premium returned from Mercury VIP Quote.", policyNumber, aqMessages, "");
                            Logging.writeLog("The premium in the response was 0.", LogFileName);
                        }
                        else if (!string.IsNullOrEmpty(theQuote))
                        {
                            // The policy number and quote link found earlier are stored along with
                            // the cleaned premium, and the raw premium text is kept in result.
                            AQ.PolicyId = policyNumber;
                            // Only digits and the decimal point are kept, so a value like
                            // "$1,234.50" is stored as "1234.50".
                            AQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                            AQ.urlQuote = qURL;
                            AQ.Term = term; //Carrier doesn't return updated term so we need to set manually if it has changed.
                            CreateQuote();
                            result = theQuote;

                        }
                        else
                        {
                            CreateZeroQuote("No premium returned from Mercury VIP Quote.", policyNumber, aqMessages, "");
                            Logging.writeLog("There was no premium generated from the response.", LogFileName);
                        }
                    }
                    else
                    {
                        CreateZeroQuote("Error getting quote, verify XML response.", policyNumber, aqMessages, "");
                    }

                }
                catch (Exception ex)
                {
                    // Messages gathered so far are dropped here, and an empty string is passed
                    // instead of aqMessages.
                    CreateZeroQuote("No premium returned from Mercury VIP Quote.", "", "", "");
                    Logging.writeLog("Error parsing Result: " + ex.Message, LogFileName);
                    return;
                }
            }
            else
            {
                CreateZeroQuote("No premium returned from Mercury VIP Quote. Response was blank.", "", "", "");
                Logging.writeLog("Blank response returned from API", LogFileName);
            }
        }

        #endregion
    }
}
