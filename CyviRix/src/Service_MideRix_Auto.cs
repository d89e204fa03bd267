/*
 * Builds an ACORD-style XML personal auto quote request from the inherited client, home, policy,
 * driver and vehicle data, posts it with RestSharp, and turns the XML reply into a quote or a zero
 * quote. CarrierSpecificTranslator first reduces the policy choices to carrier values held in
 * private fields and adds adjustment notes to aqMessages. The Create* builders read those fields
 * together with the inherited objects, so the translator must run before CreateRequestObject.
 * ParseForCarrierResults then reads the reply's status, messages, premium, quote number and link.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Text.RegularExpressions;
using RestSharp;
using RestSharp.Authenticators;
using RestSharp.Deserializers;
using System.Web;
using CyviRix.Automation;
using System.Xml.Serialization;
using System.Collections;
using System.Security.AccessControl;

namespace CyviRix
{
    /// <summary>
    /// Carrier subclass of ServiceAutoCarrier. The private fields below are filled by
    /// CarrierSpecificTranslator and by CreateRequestObject and read by the XML builders, so one
    /// instance carries the state of one quote request from translation to parsing.
    /// </summary>
    internal class Service_MideRix_Auto : ServiceAutoCarrier
    {
        /// <summary>
        /// Parsed reply document. ParseForCarrierResults replaces it on every call and reads all
        /// response values from it.
        /// </summary>
        private XDocument xmlResponse;
        private string username;
        /// <summary>
        /// Request identifier. CreateRequestObject sets a fresh value on each build, and both
        /// InsuranceSvcRq and PersAutoPolicyQuoteInqRq read the same value, so the two RqUID
        /// elements always match.
        /// </summary>
        private string rquid;
        /// <summary>
        /// Timestamp set once per request build; ClientDt and TransactionRequestDt both read it, so
        /// they carry the same time.
        /// </summary>
        private string acordDateTime;
        /// <summary>
        /// Garaging addresses built in the translator. CreateLocations numbers them Gar1, Gar2 and
        /// so on by list position.
        /// </summary>
        private List<Address> garageList;
        /// <summary>
        /// ACORD-formatted policy effective date. It is written both as TransactionEffectiveDt and
        /// as ContractTerm/EffectiveDt.
        /// </summary>
        private string effectiveDate;
        /// <summary>
        /// Term in months as a digit string, such as "6" or "12". ParseForCarrierResults can
        /// overwrite it with "6" from a carrier message before it is copied to the quote.
        /// </summary>
        private string term;
        /// <summary>
        /// Mailing address chosen in the translator, from the HO record or the client. CreateAddr
        /// writes it for the applicant.
        /// </summary>
        private string generalAddress;
        private string generalCity;
        private string generalState;
        private string generalZip;
        private string generalCounty;
        /// <summary>
        /// Either "+1-" followed by a 3-digit group, "-" and 7 digits, or empty. An empty value
        /// leaves PhoneInfo out of Communications.
        /// </summary>
        private string homePhone;
        private string altPhone;
        private string emailAddress;
        private string residenceOwnership;
        private string bodilyInjury;
        /// <summary>
        /// Set to the same login username as username, so ContractNumber and CustLoginId carry one
        /// value.
        /// </summary>
        private string contractNumber;
        /// <summary>
        /// Either both blank (no BI) or "10000" and "20000"; CreateBodilyInjuryCoverage writes them
        /// as the PerPerson and PerAcc limits.
        /// </summary>
        private string biPerPerson;
        private string biPerAccident;
        private string propertyDamage;
        /// <summary>
        /// Mapped medical payments amount, capped at 5000. When blank, the translator fills the PIP
        /// fields instead.
        /// </summary>
        private string medicalPayment;
        /// <summary>
        /// Stays unset when medical payments are present. CreatePIPCoverageDeductible treats unset
        /// and blank the same and then writes no PIP coverage.
        /// </summary>
        private string pipDeductible;
        private string wageLoss;
        /// <summary>
        /// Mapped UM limit text such as "25000/50000", "300000" or "". The translator splits it
        /// into umPerPerson and umPerAccident.
        /// </summary>
        private string uninsuredMotorist;
        private string umPerPerson;
        private string umPerAccident;
        /// <summary>
        /// Premium text read from the reply. It is reset to "" before each read, so a failed read
        /// leaves it blank.
        /// </summary>
        private string theQuote;
        /// <summary>
        /// Per-vehicle scratch values used only inside the translator's deductible loop; after the
        /// loop they hold the last vehicle's values.
        /// </summary>
        private int comprehensive;
        /// <summary>
        /// One deductible shared by all vehicles, or "" when no vehicle has comp or collision. It
        /// is sent as both COMP and COLL.
        /// </summary>
        private string compCollision;
        private int collision;

        /// <summary>
        /// Used as the prefix of the log line written when the request file is created.
        /// </summary>
        public override string CarrierName
        {
            get
            {
                return "MideRix Group";
            }
        }
        /// <summary>
        /// Returns a fixed identifier. A new Guid is built from the same text on each read, so
        /// every read compares equal.
        /// </summary>
        public override Guid Carrier_Id
        {
            get
            {
                return new Guid("149a07f6-27c2-4d78-bd42-bf43c1b43bcd");
            }
        }
        public override Guid Endpoint_Id
        {
            get
            {
                return new Guid("42cee5b5-6c83-4b1c-b7da-273db9f17199");
            }
        }

        /// <summary>
        /// Endpoint that CreateRestClient passes to the RestClient.
        /// </summary>
        protected override string GetSubmitURL()
        {
            return "https://quote-dev.miderix.com/rtr/qrush";
        }

        /// <summary>
        /// Reporting XML here makes CreateRestClient take its XML branch.
        /// </summary>
        public override ServiceFormat GetServiceFormat()
        {
            return ServiceFormat.XML;
        }

        /// <summary>
        /// All inputs pass straight to the base class; HandsFree and TreeNode are optional and
        /// default to false and null.
        /// </summary>
        public Service_MideRix_Auto(Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, TreeNodeClass TreeNode = null) : base(C, H, AP, D, A, HandsFree, TreeNode)
        {
        }
        /// <summary>
        /// Reduces the agent's choices to the values the carrier accepts and stores them in fields
        /// for the builders. Forced changes to BI, PD and the comp/collision deductible each add a
        /// note to aqMessages. The method returns true on every path.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            username = CLI.Username;
            contractNumber = CLI.Username;
            // The list order set here decides which address each GarN id in CreateLocations
            // resolves to.
            garageList = AutoPolicy.GetGarageLocations(autosList, client, ho, "NoDuplicates");
            // The effective date from the policy goes through CF.DateSetPolicyEffectiveDate before
            // CreateAcordDateTime formats it for the XML.
            effectiveDate = CF.CreateAcordDateTime(CF.DateSetPolicyEffectiveDate(autoPolicy.EffectiveDate, LogFileName, Array.Empty<string>()), true, true, false, false);
            // Keeps only the digits of the term, so "12 Month" becomes "12". Defaults to 6 months
            // when there are none.
            term = CF.GetNumbersOnlyOrReturnEmpty(autoPolicy.CurrentPolicyTerm);
            if (string.IsNullOrEmpty(term))
                term = "6";
            // The HO address is used only when address, city, state and zip are all present.
            // Otherwise the client's mailing address is used.
            if (!string.IsNullOrWhiteSpace(ho.Address) && !string.IsNullOrWhiteSpace(ho.City) && !string.IsNullOrWhiteSpace(ho.State) && !string.IsNullOrWhiteSpace(ho.Zip))
            {
                // Address2 is appended with a space and the result trimmed, so an empty Address2
                // leaves no trailing space. Example: "12 Oak St" and "" give "12 Oak St"; "12 Oak
                // St" and "Apt 4" give "12 Oak St Apt 4".
                generalAddress = (ho.Address + " " + ho.Address2).Trim();
                generalCity = ho.City;
                generalState = ho.State;
                generalZip = ho.Zip;
                generalCounty = ho.County;
            }
            else
            {
                // Same joining rule as above. This branch is also taken when only one of the four
                // HO fields is blank, so a partial HO address is never mixed with client fields.
                generalAddress = (client.Address + " " + client.Address2).Trim();
                generalCity = client.City;
                generalState = client.State;
                generalZip = client.Zip;
                generalCounty = client.County;
            }
            // Falls back from the main phone to the alternate phone, then to the cell phone,
            // taking the first one that has digits.
            homePhone = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumber);
            if (string.IsNullOrEmpty(homePhone))
            {
                homePhone = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumberAlt);
            }
            if (string.IsNullOrEmpty(homePhone))
            {
                homePhone = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneCell);
            }
            // A number is only kept with exactly 10 digits. Example: 5551234567 becomes
            // "+1-555-1234567". Any other length is dropped, and then no PhoneInfo is written.
            if (!string.IsNullOrEmpty(homePhone))
            {
                if (homePhone.Length == 10)
                {
                    // Substring(3, 7) takes the remaining seven digits, so the last seven digits
                    // stay as one group without a further hyphen.
                    homePhone = "+1-" + homePhone.Substring(0, 3) + "-" + homePhone.Substring(3, 7);
                }
                else
                    homePhone = "";
            }

            // A blank result leaves EmailInfo out of Communications.
            emailAddress = CF.GetValidEMail(client.EmailAddress);

            // Stored as OWNED, RENTD or N for ResidenceOwnedRentedCd.
            residenceOwnership = GetResidenceOwnership(autoPolicy.ResidenceType);

            // Any BI choice other than "No Coverage" is sent as 10/20. The agent is told whenever
            // the selection differed.
            if (autoPolicy.BodilyInjury == "No Coverage")
            {
                // Blank limits make CreateBodilyInjuryCoverage return null, so no BI element is
                // written.
                biPerPerson = "";
                biPerAccident = "";
            }
            else
            {
                biPerPerson = "10000";
                biPerAccident = "20000";
                if (autoPolicy.BodilyInjury != "10/20")
                {
                    // Notes in aqMessages travel with the later quote or zero quote, and carrier
                    // messages are appended after them during parsing.
                    aqMessages += "Per carrier requirements, Bodily Injury set to 10/20.\r\n";
                }
            }

            // Property damage is always sent as 10000, whatever was chosen. A note is added when
            // the choice was something else.
            propertyDamage = "10000";
            if (autoPolicy.PropertyDamage != "10000")
            {
                aqMessages += "Per carrier requirements, Property Damage set to 10,000.\r\n";
            }

            uninsuredMotorist = GetUninsuredMotorist(autoPolicy.UninsuredMotorist);
            // CSL limits come back as one number, split limits as "person/accident". Example:
            // "25000/50000" gives 25000 per person and 50000 per accident; "300000" gives 300000
            // per person and an empty per-accident value.
            string[] piece = uninsuredMotorist.Split('/');
            if (piece.Length == 2)
            {
                umPerPerson = piece[0];
                umPerAccident = piece[1];
            }
            else if (piece.Length == 1 && piece[0] != "REJ")
            {
                // A blank UM value also lands here, because splitting "" on '/' gives a single
                // empty piece. umPerPerson then stays "" and UM is left out, the same outcome as
                // the else branch.
                umPerPerson = piece[0];
                umPerAccident = "";
            }
            else
            {
                umPerPerson = "";
                umPerAccident = "";
            }
            // PIP deductible and wage loss are only filled when medical payments map to blank.
            // When medical payments are present, both stay unset and no PIP coverage is written.
            medicalPayment = GetMedicalPayment(autoPolicy.MedicalPayments);
            if (string.IsNullOrWhiteSpace(medicalPayment))
            {
                // Unmapped PIP choices fall to a 250 deductible.
                pipDeductible = GetPIPDeductible(autoPolicy.PIPDeductible);
                // Wage loss reads the raw PIP choice, not the mapped deductible, because only the
                // raw text still contains the "Rel" marker.
                wageLoss = GetWageLoss(autoPolicy.WageLoss, autoPolicy.PIPDeductible);
            }
            // 9999 is the same value GetComprehensive and GetCollision return for "No Coverage".
            // If it is still 9999 after the loop, no vehicle carried either coverage.
            int num = 9999;
            // The carrier accepts one deductible for all vehicles. The lowest comp or collision
            // value across every vehicle is kept. Example: vehicle 1 has comp 500 and coll 1000,
            // vehicle 2 has comp "No Coverage" (9999) and coll 250; the result is 250.
            foreach (Auto autos in autosList)
            {
                comprehensive = GetComprehensive(autos.Comprehensive);
                if (comprehensive < num)
                {
                    num = comprehensive;
                }
                collision = GetCollision(autos.Collision);
                if (collision < num)
                {
                    num = collision;
                }
            }
            // No vehicle carried comp or collision. A blank compCollision makes CreateCoverageCd
            // leave out both COMP and COLL on every vehicle.
            if (num == 9999)
            {
                compCollision = "";
            }
            else
            {
                // The same value is later sent as both the COMP and COLL deductible on every
                // vehicle.
                compCollision = num.ToString();
                // The note is added only when a shared deductible exists and names the dollar
                // amount chosen.
                aqMessages = aqMessages + "Carrier has a single comp/collision deductible for all vehicles. Deductible set to lowest deductible set in BelmeRo of $" + compCollision + ".\r\n";
            }
            // No path in this method returns false.
            return true;
        }

        /// <summary>
        /// Choices mapped to "" are not reported to the carrier. Both speeding bands and both
        /// "Other" categories share codes.
        /// </summary>
        private string GetDriverViolation(string Submitted)
        {
            // Matching is exact and case-sensitive. A null or unlisted violation text falls to
            // default and returns "", so CreateAccidentViolation skips it. Example: "Speeding 11 -
            // 15 Over Limit" gives "27", while "Speeding 16 - 20 Over Limit" gives "13".
            switch (Submitted)
            {
                case "Accident - At Fault":
                    {
                        return "3";
                    }

                case "Accident - Not At Fault":
                    {
                        return "";
                    }

                case "Careless/Reckless driving":
                    {
                        return "15";
                    }

                case "Carpool violation":
                    {
                        return "63";
                    }

                case "Comprehensive Claim < $1000":
                    {
                        return "";
                    }

                case "Comprehensive Claim > $1000":
                    {
                        return "";
                    }

                case "Drag Racing":
                    {
                        return "7";
                    }

                case "Driving Under The Influence":
                    {
                        return "6";
                    }

                case "Driving With A Suspended/Revoked License":
                    {
                        return "14";
                    }

                case "Failure To Report Accident":
                    {
                        return "8";
                    }

                case "Failure to stop for a school bus":
                    {
                        return "47";
                    }

                case "Failure to Yield":
                    {
                        return "36";
                    }

                case "Failure to Obey Traffic Device":
                    {
                        return "31";
                    }

                case "Felony Involving a Motor Vehicle":
                    {
                        return "";
                    }

                case "Following Too Closely":
                    {
                        return "37";
                    }

                case "Improper child restraint":
                    {
                        return "66";
                    }

                case "Improper Passing":
                    {
                        return "42";
                    }

                case "Improper Turn":
                    {
                        return "44";
                    }

                case "Leave Scene of Accident":
                    {
                        return "9";
                    }

                case "Open Container":
                    {
                        return "46";
                    }

                case "Other Major Violations":
                    {
                        return "52";
                    }

                case "Other Minor Violation":
                    {
                        return "52";
                    }

                case "Seat belt violation":
                    {
                        return "";
                    }

                case "Speeding 1 - 5 Over Limit":
                    {
                        return "27";
                    }

                case "Speeding 6 - 10 Over Limit":
                    {
                        return "27";
                    }

                case "Speeding 11 - 15 Over Limit":
                    {
                        return "27";
                    }

                case "Speeding 16 - 20 Over Limit":
                    {
                        return "13";
                    }

                case "Speeding 21+ Over Limit":
                    {
                        return "13";
                    }

                case "Unsafe vehicle/equipment":
                    {
                        return "55";
                    }

                case "Vehicular Manslaughter":
                    {
                        return "5";
                    }

                case "Wrong way/wrong lane":
                    {
                        return "24";
                    }

                default:
                    {
                        return "";
                    }
            }
        }
        private string GetGenderCode(string Submitted)
        {
            // The null check is needed because ToUpper on null would throw. A blank code is passed
            // to CreateNodeIfNotBlank for GenderCd.
            if (Submitted == null) return "";
            // Upper-casing makes the match case-insensitive. Example: "female" and "F" both give
            // "F"; "X" gives "".
            switch (Submitted.ToUpper())
            {
                case "M":
                case "MALE":
                    {
                        return "M";
                    }
                case "F":
                case "FEMALE":
                    {
                        return "F";
                    }
            }

            return "";
        }

        /// <summary>
        /// Unrecognised or null values default to "S".
        /// </summary>
        private string GetMaritalStatusCode(string Submitted)
        {
            // Matching is exact and case-sensitive. Both partner values share "V", and "Separated"
            // gives "P". Because the default is "S", this method never returns blank.
            switch (Submitted)
            {
                case "Single":
                    {
                        return "S";
                    }

                case "Married":
                    {
                        return "M";
                    }

                case "Separated":
                    {
                        return "P";
                    }

                case "Divorced":
                    {
                        return "D";
                    }

                case "Widowed":
                    {
                        return "W";
                    }

                case "Domestic Partner":
                    {
                        return "V";
                    }

                case "Other":
                    {
                        return "O";
                    }

                case "Unknown":
                    {
                        return "U";
                    }

                case "CivilUnionRegisteredDomesticPartner":
                    {
                        return "V";
                    }

                default:
                    {
                        return "S";
                    }
            }
        }

        /// <summary>
        /// Unrecognised residence types default to "OWNED".
        /// </summary>
        private string GetResidenceOwnership(string Submitted)
        {
            // CreateDriverOptions checks the same two owned labels on its own to add HOM, so
            // renaming a label has to be done in both places.
            switch (Submitted)
            {
                case "Home (owned)":
                case "Condo (owned)":
                    {
                        return "OWNED";
                    }

                case "Apartment":
                case "Rental Home/Condo":
                    {
                        return "RENTD";
                    }

                case "Mobile Home":
                case "Live With Parents":
                case "Other":
                    {
                        return "N";
                    }

                default:
                    {
                        return "OWNED";
                    }
            }
        }

        /// <summary>
        /// "Not Licensed" is reported as Suspended. Unknown values default to Active.
        /// </summary>
        private string GetLicenseStatus(string Submitted)
        {
            // "Permit" gives "Pending". CreateDriverOptions separately compares the raw status
            // with "Permit" to add the LRP option.
            switch (Submitted)
            {
                case "Valid":
                    {
                        return "Active";
                    }

                case "Permit":
                    {
                        return "Pending";
                    }

                case "Expired":
                    {
                        return "Expired";
                    }

                case "Suspended":
                    {
                        return "Suspended";
                    }

                case "Cancelled":
                    {
                        return "Cancelled";
                    }

                case "Not Licensed":
                    {
                        return "Suspended";
                    }

                case "Permanently Revoked":
                    {
                        return "Revoked";
                    }

                default:
                    {
                        return "Active";
                    }
            }
        }

        private string GetBodilyInjury(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    {
                        return "10000/20000";
                    }

                case "10/20":
                    {
                        return "10000/20000";
                    }

                case "15/30":
                    {
                        return "15000/30000";
                    }

                case "25/50":
                    {
                        return "25000/50000";
                    }

                case "50/100":
                    {
                        return "50000/100000";
                    }

                case "100/300":
                    {
                        return "100000/300000";
                    }

                case "250/500":
                case "500/500":
                    {
                        return "250000/500000";
                    }

                case "50 CSL":
                case "100 CSL":
                    {
                        return "100000";
                    }

                case "300 CSL":
                    {
                        return "300000";
                    }

                case "500 CSL":
                    {
                        return "500000";
                    }

                default:
                    {
                        return "10000/20000";
                    }
            }
        }

        /// <summary>
        /// The "+ Rel" variants map to the plain amount. Example: "500 + Rel" gives "500"; the
        /// "Rel" part reaches the carrier through GetWageLoss as R or WR.
        /// </summary>
        private string GetPIPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "0":
                    {
                        return "0";
                    }

                case "250":
                    {
                        return "250";
                    }

                case "500":
                    {
                        return "500";
                    }

                case "1000":
                    {
                        return "1000";
                    }

                case "250 + Rel":
                    {
                        return "250";
                    }

                case "500 + Rel":
                    {
                        return "500";
                    }

                case "1000 + Rel":
                    {
                        return "1000";
                    }

                default:
                    {
                        return "250";
                    }
            }
        }

        /// <summary>
        /// Wage loss codes depend on whether the PIP choice contains "Rel". Example: "Included"
        /// with "500 + Rel" gives "R", and with "500" gives "I". "Exclude Driver Only" always gives
        /// "WI".
        /// </summary>
        private string GetWageLoss(string Submitted, string PIP)
        {
            // The "Rel" test is a case-sensitive substring check on the raw PIP choice. A blank or
            // null choice falls to default and behaves like "Included".
            switch (Submitted)
            {
                case "Included":
                    {
                        if (string.IsNullOrWhiteSpace(PIP) || !PIP.Contains("Rel"))
                        {
                            return "I";
                        }

                        return "R";
                    }

                case "Excluded":
                    {
                        if (string.IsNullOrWhiteSpace(PIP) || !PIP.Contains("Rel"))
                        {
                            return "WI";
                        }

                        return "WR";
                    }

                case "Exclude Driver Only":
                    {
                        return "WI";
                    }

                default:
                    {
                        if (string.IsNullOrWhiteSpace(PIP) || !PIP.Contains("Rel"))
                        {
                            return "I";
                        }

                        return "R";
                    }
            }
        }

        /// <summary>
        /// Amounts above 5000 are capped at 5000. "None" and unknown values give blank, which omits
        /// MEDPM and enables PIP instead.
        /// </summary>
        private string GetMedicalPayment(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    {
                        return "";
                    }

                case "500":
                    {
                        return "500";
                    }

                case "1000":
                    {
                        return "1000";
                    }

                case "2000":
                    {
                        return "2000";
                    }

                case "2500":
                    {
                        return "2500";
                    }

                case "5000":
                    {
                        return "5000";
                    }

                case "10000":
                    {
                        return "5000";
                    }

                case "15000":
                    {
                        return "5000";
                    }

                case "25000":
                    {
                        return "5000";
                    }

                case "50000":
                    {
                        return "5000";
                    }

                case "100000":
                    {
                        return "5000";
                    }

                default:
                    {
                        return "";
                    }
            }
        }

        /// <summary>
        /// Unknown choices give blank, which leaves UM out.
        /// </summary>
        private string GetUninsuredMotorist(string Submitted)
        {
            // "50 CSL" is raised to 100000, the same as "100 CSL", and "500/500" is sent as
            // 250000/500000. Slash-separated results are split into person and accident limits by
            // the translator.
            switch (Submitted)
            {
                case "No Coverage":
                    {
                        return "";
                    }

                case "10/20":
                    {
                        return "10000/20000";
                    }

                case "15/30":
                    {
                        return "15000/30000";
                    }

                case "25/50":
                    {
                        return "25000/50000";
                    }

                case "50/100":
                    {
                        return "50000/100000";
                    }

                case "100/300":
                    {
                        return "100000/300000";
                    }

                case "250/500":
                case "500/500":
                    {
                        return "250000/500000";
                    }

                case "50 CSL":
                    {
                        return "100000";
                    }

                case "100 CSL":
                    {
                        return "100000";
                    }

                case "300 CSL":
                    {
                        return "300000";
                    }

                case "500 CSL":
                    {
                        return "500000";
                    }

                default:
                    {
                        return "";
                    }
            }
        }

        private string GetPropertyDamage(string Submitted)
        {
            switch (Submitted)
            {
                case "State Minimum":
                case "10000":
                    {
                        return "10000";
                    }

                case "15000":
                    {
                        return "15000";
                    }

                case "25000":
                    {
                        return "25000";
                    }

                case "50000":
                    {
                        return "50000";
                    }

                case "100000":
                    {
                        return "100000";
                    }

                case "250000":
                    {
                        return "100000";
                    }

                case "500000":
                    {
                        return "100000";
                    }

                default:
                    {
                        return "10000";
                    }
            }
        }

        /// <summary>
        /// A blank date of birth leaves the age at 0, so the credit stays "N" without CF being
        /// called.
        /// </summary>
        private string GetDriverTraining(Driver driver)
        {
            int num = 0;
            string result = "N";
            if (!string.IsNullOrWhiteSpace(driver.DateOfBirth)) num = CF.GetYearsDifferenceFromDate(driver.DateOfBirth, false, false);
            // The defensive-driver credit needs both age 55+ and a valid course date no more than
            // 3 years back.
            if (num >= 55)
            {
                // CF.IsDate is checked first, so a course date that does not parse gives "N"
                // instead of being passed to the year calculation.
                if (!string.IsNullOrWhiteSpace(driver.DefensiveDriverCourseDate) && CF.IsDate(driver.DefensiveDriverCourseDate))
                {
                    if (CF.GetYearsDifferenceFromDate(driver.DefensiveDriverCourseDate, false, false) <= 3)
                    {
                        result = "Y";
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Domestic Partner, Employee and Other are listed but share the default "OT" with any
        /// unknown or null value.
        /// </summary>
        private string GetRelationshipToApplicant(string Submitted)
        {
            switch (Submitted)
            {
                case "Insured":
                    {
                        return "IN";
                    }

                case "Spouse":
                    {
                        return "SP";
                    }

                case "Child":
                    {
                        return "CH";
                    }

                case "Parent":
                    {
                        return "PA";
                    }

                case "Relative":
                    {
                        return "RE";
                    }

                case "Domestic Partner":
                case "Employee":
                case "Other":
                default:
                    {
                        return "OT";
                    }
            }
        }

        /// <summary>
        /// Both filing types report only "Y". Which filing applies is sent separately by
        /// CreateDriverOptions as SR2 or FR4.
        /// </summary>
        private string GetSR22Code(string Submitted)
        {
            switch (Submitted)
            {
                case "No":
                    {
                        return "N";
                    }

                case "SR-22 Required":
                case "FR-44 Required":
                    {
                        return "Y";
                    }

                default:
                    {
                        return "N";
                    }
            }
        }

        /// <summary>
        /// Alarm, active, passive and combined systems all give "A", a recovery system gives "E",
        /// and VIN etching counts as "N", the same as unknown values.
        /// </summary>
        private string GetAntiTheftCode(string antiTheft)
        {
            switch (antiTheft)
            {
                case "None":
                    {
                        return "N";
                    }

                case "Active":
                    {
                        return "A";
                    }

                case "Alarm Only":
                    {
                        return "A";
                    }

                case "Passive":
                    {
                        return "A";
                    }

                case "Vehicle Recovery System":
                    {
                        return "E";
                    }

                case "Both Active and Passive":
                    {
                        return "A";
                    }

                case "VIN# Etching":
                    {
                        return "N";
                    }

                default:
                    {
                        return "N";
                    }
            }
        }

        /// <summary>
        /// Only Business and Farming have their own codes. Pleasure, commuting uses and any unknown
        /// value give "COM".
        /// </summary>
        private string GetVehicleUseCd(string Submitted)
        {
            switch (Submitted)
            {
                case "Business":
                    {
                        return "BU";
                    }

                case "Farming":
                    {
                        return "SR";
                    }

                case "Pleasure":
                case "To Work":
                case "To School":
                default:
                    {
                        return "COM";
                    }
            }
        }

        /// <summary>
        /// For an unmapped rental choice, 25 is still sent when towing has digits or is
        /// "Unlimited". Otherwise rental is left out.
        /// </summary>
        private string GetRental(string Submitted, string Towing)
        {
            // An explicit "No Coverage" returns blank even when towing is present. Only an
            // unlisted rental value looks at towing. Example: rental "" with towing "50" gives
            // "25"; with towing "No Coverage" it gives "".
            switch (Submitted)
            {
                case "No Coverage":
                    {
                        return "";
                    }

                case "20/600":
                    {
                        return "25";
                    }

                case "30/900":
                    {
                        return "50";
                    }

                case "40/1200":
                    {
                        return "50";
                    }

                case "50/1500":
                    {
                        return "50";
                    }

                default:
                    {
                        if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(Towing)) || (Towing == "Unlimited"))
                        {
                            return "25";
                        }

                        return "";
                    }
            }
        }

        /// <summary>
        /// Amounts are bucketed to 25, 50 or 100. "75" rounds up to 100, and "200" and "Unlimited"
        /// are capped at 100. A blank result makes CreateCoverageCdLimit leave out TL.
        /// </summary>
        public string GetTowing(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    {
                        return "";
                    }

                case "25":
                    {
                        return "25";
                    }

                case "50":
                    {
                        return "50";
                    }

                case "75":
                case "100":
                    {
                        return "100";
                    }

                case "200":
                case "Unlimited":
                    {
                        return "100";
                    }

                default:
                    {
                        return "";
                    }
            }
        }

        /// <summary>
        /// Coverage is bucketed to 250, 500 or 1000, with unknown values sent as 1000. 9999 marks
        /// no coverage and must stay above every real value for the minimum in the translator to
        /// work.
        /// </summary>
        private int GetCollision(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    {
                        return 9999;
                    }
                case "0":
                case "50":
                case "100":
                case "200":
                case "250":
                    {
                        return 250;
                    }

                case "500":
                    {
                        return 500;
                    }

                // "2500" and "5000" are capped at 1000, the highest bucket.
                case "1000":
                case "2500":
                case "5000":
                    {
                        return 1000;
                    }

                default:
                    {
                        return 1000;
                    }
            }
        }

        /// <summary>
        /// The buckets and the 9999 no-coverage marker match GetCollision so both can share one
        /// minimum.
        /// </summary>
        public int GetComprehensive(string Submitted)
        {
            // "2500" and "5000" are not listed, but default gives them 1000, the same as
            // GetCollision.
            switch (Submitted)
            {
                case "No Coverage":
                    {
                        return 9999;
                    }
                case "0":
                case "50":
                case "100":
                case "200":
                case "250":
                    {
                        return 250;
                    }

                case "500":
                    {
                        return 500;
                    }

                case "1000":
                    {
                        return 1000;
                    }

                default:
                    {
                        return 1000;
                    }
            }
        }

        /// <summary>
        /// Options are grouped into None, Driver and FrontBoth; automatic seatbelts alone count as
        /// None.
        /// </summary>
        public string GetAirBagCd(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    {
                        return "None";
                    }

                case "Automatic Seatbelts":
                    {
                        return "None";
                    }

                case "Airbag (Drvr Side)":
                    {
                        return "Driver";
                    }

                case "Auto Stbelts/Drvr Airbag":
                    {
                        return "Driver";
                    }

                case "Airbag Both Sides":
                    {
                        return "FrontBoth";
                    }

                case "Auto Stbelts/Airbag Both":
                    {
                        return "FrontBoth";
                    }

                default:
                    {
                        return "None";
                    }
            }
        }


        /// <summary>
        /// A VIN of 10 to 16 characters is completed to 17 with a computed check digit. Shorter or
        /// full-length VINs are sent as given. vin must not be null.
        /// </summary>
        private string GetFullVin(string vin)
        {
            // Only VINs in the 10–16 range are upper-cased. A shorter or 17-character VIN keeps
            // its original case.
            if (vin.Length >= 10 && vin.Length < 17)
            {
                vin = CF.CreateVINWithCheckSum(vin.ToUpper());
            }
            return vin;
        }

        /// <summary>
        /// Both owned and lien vehicles map to "0". Unknown values give blank, and the indicator is
        /// then omitted.
        /// </summary>
        private string GetOwnershipStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Owned":
                    return "0";
                case "Leased":
                    return "1";
                case "Lien":
                    return "0";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Paired with GetOwnershipStatus: Lien is reported as OWNED here and as "0" there, so a
        /// lien vehicle looks the same as an owned one.
        /// </summary>
        private string GetOwnership(string Submitted)
        {
            switch (Submitted)
            {
                case "Owned":
                    return "OWNED";
                case "Leased":
                    return "LEASED";
                case "Lien":
                    return "OWNED";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Builds the whole request from the translator's fields and returns it as text. The body,
        /// the saved file and the log line all refer to the same document.
        /// </summary>
        protected override string CreateRequestObject()
        {
            // One RqUID is generated per request and reused in both InsuranceSvcRq and
            // PersAutoPolicyQuoteInqRq.
            rquid = Guid.NewGuid().ToString();
            acordDateTime = CF.CreateAcordDateTime("", false, true, true, false);
            // Builder methods that return null add nothing, because LINQ to XML skips null
            // content. Optional sections are left out this way.
            var doc = new XDocument(
                new XDeclaration("1.0", "", null),
                new XElement("ACORD",
                    CreateSignOnRQ(),
                    CreateInsuranceSvcRq()
                )
            );
            // The document is written to the request file and then read back, so the posted body
            // is exactly the saved text, declaration included.
            doc.Save(requestFileName);
            string result = String.Empty;
            // Reading the saved file back gives the exact text that was saved, including the XML
            // declaration, which XElement.ToString would leave out.
            StreamReader tr = new StreamReader(requestFileName);
            result = tr.ReadToEnd();
            tr.Close();
            Logging.writeLog(CarrierName + " XML file created:" + "\r\n File Name:  " + requestFileName, LogFileName);
            return result;
        }
        /// <summary>
        /// Children are written in argument order: SignonPswd, ClientDt, CustLangPref, then
        /// ClientApp.
        /// </summary>
        private XElement CreateSignOnRQ()
        {
            return new XElement("SignonRq",
                    new XElement("SignonPswd",
                        CreateCustId(),
                        CreateCustPswd()
                    ),
                    new XElement("ClientDt", acordDateTime),
                    new XElement("CustLangPref", "EN-US"),
                    CreateClientApp()
                );
        }

        private XElement CreateCustId()
        {
            // CustLoginId carries the same username that CreateProducer sends as ContractNumber.
            return new XElement("CustId",
                new XElement("SPName", "belmero.com"),
                new XElement("CustLoginId", username)
            );
        }

        private XElement CreateCustPswd()
        {
            return new XElement("CustPswd",
                new XElement("EncryptionTypeCd", "NONE"),
                new XElement("Pswd", "NONE")
            );
        }
        private XElement CreateClientApp()
        {
            // Fixed literals that identify the sending application; they do not depend on any
            // request data.
            return new XElement("ClientApp",
                new XElement("Org", "QuickQuote Inc"),
                new XElement("Name", "QuickQuote RTR"),
                new XElement("Version", "1.0")
            );
        }

        private XElement CreateInsuranceSvcRq()
        {
            // The same rquid is written here and again inside the quote request.
            return new XElement("InsuranceSvcRq",
                new XElement("RqUID", rquid),
                CreatePersAutoPolicyQuoteInqRq()
            );
        }

        private XElement CreatePersAutoPolicyQuoteInqRq()
        {
            // Child order sets the document order: header values, producer, insured, policy, line
            // of business, then locations. CreateLocations returns a sequence, which XElement
            // flattens into one Location child per garage.
            return new XElement("PersAutoPolicyQuoteInqRq",
                    new XElement("RqUID", rquid),
                    new XElement("TransactionRequestDt", acordDateTime),
                    new XElement("TransactionEffectiveDt", effectiveDate),
                    new XElement("CurCd", "USD"),
                    CreateProducer(),
                    CreateInsuredOrPrincipal(),
                    CreatePersPolicy(),
                    CreatePersAutoLineBusiness(),
                    CreateLocations()
                );
        }

        private XElement CreateProducer()
        {
            // The producer is identified only by ContractNumber, which holds the login username.
            return new XElement("Producer"
                , new XElement("ProducerInfo",
                new XElement("ContractNumber", contractNumber)
                )
                );
        }

        /// <summary>
        /// If building the party info throws, the error is logged and null is returned, so
        /// InsuredOrPrincipal is left out of the request.
        /// </summary>
        private XElement CreateInsuredOrPrincipal()
        {

            // This is the only place the applicant's own party info is built; it uses the default
            // arguments, so address and communications are included.
            try
            {
                return new XElement("InsuredOrPrincipal"
                    , CreateGeneralPartyInfo());


            }
            catch (Exception e)
            {
                var message = e.ToString();
                Logging.writeLog("Error in CreateInsuredOrPrincipal:  " + e.Message, LogFileName);
            }
            finally { }
            return null;
        }

        /// <summary>
        /// The applicant gets name, address and communications. A co-applicant or a driver gets the
        /// name only.
        /// </summary>
        private XElement CreateGeneralPartyInfo(bool CoApp = false, Driver driver = null)
        {
            // Called with no arguments for the applicant and with a driver from CreatePersDrivers.
            if (!CoApp && driver == null)
            {
                return new XElement("GeneralPartyInfo",
                    CreateNameInfo(CoApp, driver),
                    CreateAddr(),
                    CreateCommunications()
                );
            }
            else
            {
                return new XElement("GeneralPartyInfo",
                    CreateNameInfo(CoApp, driver)
                );
            }

        }

        private XElement CreateNameInfo(bool CoApp = false, Driver driver = null)
        {
            // CoApp is checked before driver, so a call with both set uses the co-applicant's
            // name.
            if (CoApp)
            {
                return new XElement("NameInfo",
                    new XElement("PersonName",
                        new XElement("Surname", client.CoApplicantNameLast),
                        new XElement("GivenName", client.CoApplicantNameFirst),
                        new XElement("OtherGivenName", client.CoApplicantNameMiddle)
                    )
                );
            }
            else if (driver == null)
            {
                return new XElement("NameInfo",
                    new XElement("PersonName",
                        new XElement("Surname", client.NameLast),
                        new XElement("GivenName", client.NameFirst),
                        new XElement("OtherGivenName", client.NameMiddle)
                    )
                );
            }
            else
            {
                return new XElement("NameInfo",
                    new XElement("PersonName",
                        new XElement("Surname", driver.NameLast),
                        new XElement("GivenName", driver.NameFirst),
                        new XElement("OtherGivenName", driver.NameMiddle)
                    )
                );
            }

        }

        private XElement CreateTaxIdentity(Driver driver = null)
        {
            // Without a driver, the first driver's SSN is used. This assumes driversList has at
            // least one entry.
            string socialSecurityNumber;
            if (driver == null)
                socialSecurityNumber = driversList[0].SSN;
            else
                socialSecurityNumber = driver.SSN;
            // When no SSN is stored, null is returned and TaxIdentity is left out.
            if (string.IsNullOrWhiteSpace(socialSecurityNumber))
                return null;
            else
            {
                // The stored SSN is decrypted before only its digits are sent.
                socialSecurityNumber = Encryption.DecryptIt(socialSecurityNumber);
                socialSecurityNumber = CF.GetNumbersOnly(socialSecurityNumber);
                return new XElement("TaxIdentity",
                new XElement("TaxIdTypeCd", "SSN"),
                new XElement("TaxId", socialSecurityNumber)
                );
            }
        }

       /// <summary>
       /// Either child can be null. With both null the result is an empty Communications element,
       /// not a missing one.
       /// </summary>
       private XElement CreateCommunications()
{
    return new XElement("Communications",
        CreateHomePhoneInfo(),
        CreateEmailAddress()
    );
}

private XElement CreateEmailAddress()
{
    // emailAddress comes from CF.GetValidEMail in the translator.
    if (!string.IsNullOrWhiteSpace(emailAddress))
    {
        return new XElement("EmailInfo",
            new XElement("EmailAddr", emailAddress)
        );
    }
    else
    {
        return null; // Return null if emailAddress is missing or blank
    }
}

       private XElement CreateHomePhoneInfo()
{
    // homePhone was set in the translator to either "" or the "+1-" form, so any non-blank value
    // here is already formatted.
    if (!string.IsNullOrWhiteSpace(homePhone))
    {
        return new XElement("PhoneInfo",
            new XElement("PhoneTypeCd", "Phone"),
            new XElement("CommunicationUseCd", "Home"),
            new XElement("PhoneNumber", homePhone)
        );
    }
    else
    {
        return null; // Return null if homePhone is missing or blank
    }
}


        private XElement CreateAddr(string type = "StreetAddress")
        {
            // Address2 was merged into generalAddress by the translator, so no Addr2 element is
            // written. County is not written either.
            return new XElement("Addr",
                    new XElement("AddrTypeCd", type),
                    new XElement("Addr1", generalAddress),
                    new XElement("City", generalCity),
                    new XElement("StateProvCd", generalState),
                    new XElement("PostalCode", generalZip)
                );
        }
        private XElement CreatePersPolicy()
        {
            // ControllingStateProvCd uses the policy's garage state, not the mailing state in
            // generalState.
            return new XElement("PersPolicy",
                new XElement("LOBCd", "AUTOP"),
                new XElement("ControllingStateProvCd", autoPolicy.GarageState),
                CreateContractTerm(),
                CreatePersApplicationInfo(),
                CreateAccidentViolation()
                );
        }

        private XElement CreateContractTerm()
        {
            // Duration is sent as the translator's month count with unit "MON". Example: "12
            // Month" gives NumUnits 12.
            return new XElement("ContractTerm",
                    new XElement("EffectiveDt", effectiveDate),
                    new XElement("DurationPeriod",
                        new XElement("NumUnits", term),
                        new XElement("UnitMeasurementCd", "MON")
                    )
                );
        }

        private XElement CreatePersApplicationInfo()
        {
            // The vehicle count is the number of vehicles on this quote.
            return new XElement("PersApplicationInfo",
                new XElement("ResidenceOwnedRentedCd", residenceOwnership),
                new XElement("NumVehsInHousehold", autosList.Count.ToString())
                );
        }

        /// <summary>
        /// violationNum runs across all drivers, so violation ids are unique in the document.
        /// Example: driver 1 with two reportable violations and driver 2 with one give ids Vio1,
        /// Vio2 and Vio3, with DriverRef Drv1, Drv1 and Drv2.
        /// </summary>
        private IEnumerable<XElement> CreateAccidentViolation()
        {
            string prefix = "Vio";
            int violationNum = 0;
            for (int i = 0; i < driversList.Count; i++)
            {
                var driver = driversList[i];
                var violations = driver.DriverViolationsList;
                // A driver with a null or empty violation list adds nothing and does not advance
                // the counter.
                if (violations == null || violations.Count == 0)
                {
                    continue;
                }
                foreach (var violation in violations)
                {
                    string violationCd = GetDriverViolation(violation.Violation);
                    if (violationCd == "ACC" || violationCd == "ACN")
                    {
                        prefix = "Acc";
                    }
                    else
                    {
                        prefix = "Vio";
                    }
                    // Violation types mapped to "" are skipped and never sent.
                    if (!string.IsNullOrWhiteSpace(violationCd))
                    {
                        // DriverRef uses the same position-based "Drv{n}" numbering as PersDriver
                        // ids, so both loops must walk driversList in the same order.
                        yield return new XElement("AccidentViolation",
                            new XAttribute("DriverRef", $"Drv{i + 1}"),
                            new XAttribute("id", $"{prefix}{++violationNum}"),
                                new XElement("AccidentViolationCd", violationCd),
                                new XElement("AccidentViolationDt", CF.CreateAcordDateTime(violation.ViolationDate, true, true, false, false))
                        );
                    }
                }
            }
            // The trailing null adds nothing, because LINQ to XML ignores null items in content
            // sequences.
            yield return null;
        }

        private XElement CreatePersAutoLineBusiness()
        {
            // Drivers are written before vehicles inside the line of business.
            return new XElement("PersAutoLineBusiness",
                    new XElement("LOBCd", "AUTOP"),
                    CreatePersDrivers(),
                    CreatePersVehs()
                );
        }

        private IEnumerable<XElement> CreatePersVehs()
        {
            // Every vehicle gets the same policy-level BI, PD, MEDPM, PIP and UM coverage and the
            // shared COMP/COLL deductible. Only towing and rental are mapped per vehicle. The
            // ownership code goes to both LeasedVehInd and NonOwnedVehInd, and the ride-share flag
            // to both TNC and delivery codes.
            for (int i = 0; i < autosList.Count; i++)
            {
                var auto = autosList[i];
                string year = auto.Year.ToString();
                string make = auto.Make;
                string model = auto.Model;
                // Split always returns at least one element, so garage[0] exists. GarageLocation
                // must not be null, or Split throws.
                string[] garage = auto.GarageLocation.Split('*');
                string location = "Gar1";
                string costNew = "";
                // A cost-new of "1" is treated as no value and left out.
                if (!string.IsNullOrWhiteSpace(auto.CostNewValue) && auto.CostNewValue != "1")
                {
                    costNew = auto.CostNewValue;
                }
                string rideShare = "";
                // rideShare stays "" when the flag is off, and both ride-share elements are then
                // passed to CreateNodeIfNotBlank with that blank value.
                if (auto.RideShare)
                {
                    rideShare = "Y";
                }
                // The first '*'-separated part of GarageLocation picks Gar1, Gar2 or Gar3.
                // Anything unrecognised falls back to Gar1.
                switch (garage[0].Trim())
                {
                    case "Same As The Mailing Address":
                        {
                            location = "Gar1";
                            break;
                        }

                    case "Same As The Property Address":
                        {
                            location = "Gar2";
                            break;
                        }

                    case "Add New Location":
                        {
                            location = "Gar3";
                            break;
                        }
                    default:
                        {
                            location = "Gar1";
                            break;
                        }

                }
                // The id VehN follows the vehicle's position in autosList.
                yield return new XElement("PersVeh",
                        new XAttribute("id", $"Veh{i + 1}"),
                        new XAttribute("LocationRef", location),
                        new XElement("VehIdentificationNumber", GetFullVin(auto.VIN)),
                        new XElement("Manufacturer", make),
                        new XElement("Model", model),
                        new XElement("ModelYear", year),
                        new XElement("VehBodyTypeCd"),
                        new XElement("EstimatedAnnualDistance",
                            new XElement("NumUnits", auto.AnnualMileage),
                            new XElement("UnitMeasurementCd", "SMI")
                        ),
                        CreateNodeIfNotBlank("LeasedVehInd", GetOwnershipStatus(auto.OwnershipStatus)),
                        CreateNodeIfNotBlank("NonOwnedVehInd", GetOwnershipStatus(auto.OwnershipStatus)),
                        CreateNodeIfNotBlank("Ownership", GetOwnership(auto.OwnershipStatus)),
                        CreateNodeIfNotBlank("Odometer", CF.GetNumbersOnlyOrReturnEmpty(auto.OdometerReading)),
                        new XElement("AntiLockBrakeCd", GetYNfromYesNo(auto.AntiLockBrakes)),
                        new XElement("DistanceOneWay",
                            new XElement("NumUnits", CF.GetNumbersOnly(auto.MilesOneWay)),
                            new XElement("UnitMeasurementCd", "SMI")
                        ),
                        new XElement("AntiTheftDeviceCd", GetAntiTheftCode(auto.AntiTheft)),
                        new XElement("VehUseCd", GetVehicleUseCd(auto.UseType)),
                        CreateNodeIfNotBlank("TransportationNetworkCompanyCd", rideShare),
                        CreateNodeIfNotBlank("UsedForDeliveryCd", rideShare),
                        new XElement("PriorDamagePresentCd", GetYNfromTrueFalse(auto.ExistingDamage)),
                        new XElement("AirBagTypeCd", GetAirBagCd(auto.PassiveRestraints)),
                        CreateBodilyInjuryCoverage(),
                        CreatePropertyDamageCoverage(),
                        CreateCoverageCdLimit("MEDPM", medicalPayment, "PerAcc"),
                        CreatePIPCoverageDeductible(),
                        CreateUninsuredMotoristCoverage(),
                        CreateCoverageCd("COMP", compCollision),
                        CreateCoverageCd("COLL", compCollision),
                        CreateCoverageCdLimit("TL", GetTowing(auto.Towing), "Coverage"),
                        CreateCoverageCdLimit("RREIM", GetRental(auto.Rental, auto.Towing), "PerDay")
                );
            }
        }

        /// <summary>
        /// A blank value omits the whole coverage element.
        /// </summary>
        private XElement CreateCoverageCd(string Code, string Value, string Type = "Deductible")
        {
            // With the default Type this writes Coverage/CoverageCd plus Deductible/FormatInteger.
            // Example: ("COMP", "500") gives CoverageCd COMP with a Deductible of 500.
            if (!string.IsNullOrWhiteSpace(Value))
            {
                return new XElement("Coverage",
                               new XElement("CoverageCd", Code),
                               new XElement(Type,
                                   new XElement("FormatInteger", Value)
                               )
                           );
            }
            else
                return null;
        }

        /// <summary>
        /// A blank value omits the whole coverage element.
        /// </summary>
        private XElement CreateCoverageCdLimit(string Code, string Value, string AppliesTo)
        {
            // Example: ("TL", "100", "Coverage") gives CoverageCd TL with one Limit of 100 whose
            // LimitAppliesToCd is Coverage.
            if (!string.IsNullOrWhiteSpace(Value))
            {
                return new XElement("Coverage",
                               new XElement("CoverageCd", Code),
                               new XElement("Limit",
                                   new XElement("FormatInteger", Value),
                                   new XElement("LimitAppliesToCd", AppliesTo)
                               )
                           );
            }
            else
                return null;
        }

        private XElement CreateBodilyInjuryCoverage()
        {
            // BI is omitted only when "No Coverage" was chosen during translation.
            if (!string.IsNullOrWhiteSpace(biPerPerson))
            {
                return new XElement("Coverage",
                               new XElement("CoverageCd", "BI"),
                               new XElement("Limit",
                                   new XElement("FormatInteger", biPerPerson),
                                   new XElement("LimitAppliesToCd", "PerPerson")
                               ),
                               new XElement("Limit",
                                   new XElement("FormatInteger", biPerAccident),
                                   new XElement("LimitAppliesToCd", "PerAcc")
                               )
                           );
            }
            else
                return null;
        }

        private XElement CreatePropertyDamageCoverage()
        {
            // Property damage is left out only when bodily injury is sent as a CSL limit.
            if (!IsCSL(autoPolicy.BodilyInjury) || !string.IsNullOrWhiteSpace(biPerAccident))
                return CreateCoverageCdLimit("PD", propertyDamage, "PerAcc");
            else
                return null;
        }

        private XElement CreatePIPCoverageDeductible()
        {
            // pipDeductible is set only when medical payments mapped to blank, so at most one of
            // MEDPM and PIP appears on a vehicle. The wage-loss code is sent as the Opt1 option.
            if (!string.IsNullOrWhiteSpace(pipDeductible))
            {
                return new XElement("Coverage",
                               new XElement("CoverageCd", "PIP"),
                               new XElement("Deductible",
                                   new XElement("FormatInteger", pipDeductible)
                               ),
                               new XElement("Option",
                                   new XElement("OptionTypeCd", "Opt1"),
                                   new XElement("OptionCd", wageLoss)
                               )
                           );
            }
            else
                return null;
        }

        private XElement CreateUninsuredMotoristCoverage()
        {
            // When there is no per-person UM amount (no coverage or an unmapped choice), UM is
            // left out entirely.
            if (!string.IsNullOrWhiteSpace(umPerPerson))
            {
                // A CSL UM choice sends one limit under UMCSL. A split choice sends person and
                // accident limits under UM.
                if (IsCSL(autoPolicy.UninsuredMotorist))
                    return new XElement("Coverage",
                                   new XElement("CoverageCd", "UMCSL"),
                                   new XElement("Limit",
                                       new XElement("FormatInteger", umPerPerson),
                                       new XElement("LimitAppliesToCd", "PerPerson")
                                   )
                               );
                else
                    return new XElement("Coverage",
                                   new XElement("CoverageCd", "UM"),
                                   new XElement("Limit",
                                       new XElement("FormatInteger", umPerPerson),
                                       new XElement("LimitAppliesToCd", "PerPerson")
                                   ),
                                   new XElement("Limit",
                                       new XElement("FormatInteger", umPerAccident),
                                       new XElement("LimitAppliesToCd", "PerAcc")
                                   )
                               );
            }
            else
                return null;
        }

        /// <summary>
        /// Case-sensitive substring test; null and blank give false. Example: "300 CSL" gives true,
        /// "100/300" gives false.
        /// </summary>
        private bool IsCSL(string Submitted)
        {
            if (!string.IsNullOrWhiteSpace(Submitted) && Submitted.Contains("CSL")) return true;
            return false;
        }

        /// <summary>
        /// As an iterator it runs only when the PersAutoPolicyQuoteInqRq constructor enumerates it.
        /// garageList must have been set by the translator, or the first Count access throws.
        /// </summary>
        private IEnumerable<XElement> CreateLocations()
        {
            try
            {
                // Ids are assigned by position, so the order of garageList decides which address
                // each GarN reference resolves to.
                for (int i = 0; i < garageList.Count; i++)
                {
                    yield return new XElement("Location",
                        new XAttribute("id", "Gar" + (i + 1).ToString()),
                        new XElement("ItemIdInfo", ""),
                        new XElement("Addr",
                            new XElement("AddrTypeCd", "GaragingAddress"),
                            new XElement("Addr1", garageList[i].Line1),
                            CreateNodeIfNotBlank("Addr2", garageList[i].Line2),
                            new XElement("City", garageList[i].City),
                            new XElement("StateProvCd", garageList[i].State),
                            new XElement("PostalCode", garageList[i].Zip),
                            CreateNodeIfNotBlank("County", garageList[i].County)
                        )
                    );
                }
            }
            finally { }
        }

        /// <summary>
        /// Ids Drv1, Drv2 and so on follow driversList order. They are the targets of the DriverRef
        /// attributes written by CreateAccidentViolation.
        /// </summary>
        private IEnumerable<XElement> CreatePersDrivers()
        {
            for (int x = 0; x < driversList.Count; x++)
            {
                var driver = driversList[x];
                var drvNum = "Drv" + (x + 1).ToString();
                yield return new XElement("PersDriver",
                    new XAttribute("id", drvNum),
                    CreateGeneralPartyInfo(false, driver),
                    CreateDriverInfo(driver),
                    CreatePersDriverInfo(driver)
                );
            }
        }

        /// <summary>
        /// Age 55 is the threshold here, in GetDriverTraining and for the SEN option, so all three
        /// change together. A blank date of birth leaves the age at 0 and mature at "N".
        /// </summary>
        private XElement CreatePersDriverInfo(Driver driver)
        {
            int yearsDifference = 0;
            string mature = "N";
            string driverType = "";
            if (!string.IsNullOrWhiteSpace(driver.DateOfBirth))
            {
                yearsDifference = CF.GetYearsDifferenceFromDate(driver.DateOfBirth, false, false);
                if (yearsDifference >= 55)
                {
                    mature = "Y";
                }
            }
            // Excluded drivers get "E". For everyone else the element is omitted.
            driverType = driver.RatedDriver == "Excluded" ? "E" : "";
            return new XElement("PersDriverInfo",
                        new XElement("DefensiveDriverCd", GetDriverTraining(driver)),
                        new XElement("DistantStudentInd", Get01fromTrueFalse(driver.StudentOver100MilesAway)),
                        new XElement("DriverRelationshipToApplicantCd", GetRelationshipToApplicant(driver.Relationship)),
                        CreateFinancialResponsibilityFiling(driver.SR22FR44),
                        CreateDriverOptions(driver),
                        new XElement("GoodStudentCd", GetYNfromTrueFalse(driver.GoodStudent)),
                        new XElement("MatureDriverInd", mature),
                        CreateNodeIfNotBlank("DriverTypeCd", driverType) //"E" if driver is excluded
                   );
        }

        private XElement CreateDriverInfo(Driver driver)
        {
            // MaritalStatusCd is never blank, because GetMaritalStatusCode defaults to "S"; gender
            // and birth date can come out blank.
            return new XElement("DriverInfo",
                        new XElement("PersonInfo",
                            CreateNodeIfNotBlank("GenderCd", GetGenderCode(driver.Gender)),
                            CreateNodeIfNotBlank("BirthDt", CF.CreateAcordDateTime(driver.DateOfBirth, true, false, false, false)),
                            CreateNodeIfNotBlank("MaritalStatusCd", GetMaritalStatusCode(driver.MaritalStatus))
                   ),
                CreateDriversLicense(driver)
                );
        }

        private XElement CreateFinancialResponsibilityFiling(string SR22)
        {
            // FilingStatusCd is written for every driver, "N" when there is no filing.
            return new XElement("FinancialResponsibilityFiling",
                new XElement("FilingStatusCd", GetSR22Code(SR22))
                );
        }
        /// <summary>
        /// Codes are joined with ';' in a fixed order: SR2 or FR4, SEN (age 55+), LRP (permit), HOM
        /// (owned home or condo). Example: a 60-year-old homeowner gets "SEN;HOM". With no codes
        /// the element is omitted.
        /// </summary>
        private XElement CreateDriverOptions(Driver driver)
        {
            // Both filing checks compare the same field, so at most one of SR2 and FR4 is added.
            string options = "";
            if (driver.SR22FR44 == "SR-22 Required")
            {
                if (string.IsNullOrEmpty(options))
                    options = "SR2";
                else
                    options += ";SR2";
            }
            if (driver.SR22FR44 == "FR-44 Required")
            {
                if (string.IsNullOrEmpty(options))
                    options = "FR4";
                else
                    options += ";FR4";
            }
            if (!string.IsNullOrWhiteSpace(driver.DateOfBirth))
            {
                int yearsDifference = CF.GetYearsDifferenceFromDate(driver.DateOfBirth, false, false);
                if (yearsDifference >= 55)
                {
                    if (string.IsNullOrEmpty(options))
                        options = "SEN";
                    else
                        options += ";SEN";
                }
            }
            if (driver.LicenseStatus == "Permit")
            {
                if (string.IsNullOrEmpty(options))
                    options = "LRP";
                else
                    options += ";LRP";
            }
            // The owned-residence test uses the policy, so every driver on a home-owning policy
            // gets HOM.
            if (autoPolicy.ResidenceType == "Home (owned)" || autoPolicy.ResidenceType == "Condo (owned)")
            {
                if (string.IsNullOrEmpty(options))
                    options = "HOM";
                else
                    options += ";HOM";
            }
            if (!string.IsNullOrWhiteSpace(options))
            {
                return new XElement("com.qqonline_DriverOptions", options);
            }
            else return null;

        }

        private XElement CreateDriversLicense(Driver driver)
        {
            // The license number is stored encrypted and decrypted here. If it comes out blank,
            // the element is left out.
            string licenseNumber = Encryption.DecryptIt(driver.LicenseNumber);
            // CF.GetDriverDateFirstLicensed derives the date from the driver record before it is
            // reordered below.
            string dateFirstLicensed = CF.GetDriverDateFirstLicensed(driver);
            // The first-licensed date is reordered from middle-endian to big-endian. The result is
            // reused for all three license date elements.
            dateFirstLicensed = CF.ConvertDateFromMiddleEndianToBigEndian(dateFirstLicensed);

            // The international indicator is written as a constant 0 for every driver.
            return new XElement("License",
                new XElement("LicenseStatusCd", GetLicenseStatus(driver.LicenseStatus)),
                new XElement("LicensedDt", dateFirstLicensed),
                new XElement("FirstLicensedCurrentStateDt", dateFirstLicensed),
                new XElement("StateProvCd", driver.LicenseState),
                CreateNodeIfNotBlank("LicensePermitNumber", licenseNumber),
                new XElement("com.qqonline_InternationalInd", 0),
                new XElement("com.qqonline_VerifiedLicensedDt", dateFirstLicensed)
                );
        }

        /// <summary>
        /// Only "NO", "No" and "N" give "N". Anything else, including null or empty, gives "Y".
        /// </summary>
        private string GetYNfromYesNo(string Submitted)
        {
            // Used for anti-lock brakes. Example: "Yes", "" and "Unknown" all give "Y".
            switch (Submitted)
            {
                case "NO":
                case "No":
                case "N":
                    {
                        return "N";
                    }

                default:
                    {
                        return "Y";
                    }
            }
        }

        /// <summary>
        /// Used for good student and prior damage; the 0/1 variant below is used for the
        /// distant-student flag.
        /// </summary>
        private string GetYNfromTrueFalse(bool Submitted)
        {
            if (Submitted) return "Y";
            return "N";
        }
        private string Get01fromTrueFalse(bool Submitted)
        {
            if (Submitted) return "1";
            return "0";
        }
        protected override string GetToken()
        {
            return "";
        }
        protected override RestClient CreateRestClient()
        {
            // The client is bound to the submit URL, so the request itself only needs a method and
            // a body.
            RestClient restClient = new RestClient(GetSubmitURL());
            if (GetServiceFormat() == ServiceFormat.XML)
            {
                restClient.AddHandler("application/xml", () =>
                {
                    return new RestSharp.Serialization.Json.JsonDeserializer();
                });
            }
            return restClient;
        }

        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest restRequest = new RestRequest();
            // The XML is posted as the raw request body with an application/xml content type.
            restRequest.Method = Method.POST;
            restRequest.AddHeader("Content-Type", "application/xml");
            restRequest.AddParameter("application/xml", requestObject, ParameterType.RequestBody);
            return restRequest;
        }

        protected override void GetDefaults()
        {

        }

        /// <summary>
        /// Runs on the raw reply text. Order matters: status first, then carrier messages, premium,
        /// quote number and link, then the final decision between CreateQuote and CreateZeroQuote.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            xmlResponse = new XDocument();
            // XDocument.Parse throws for content that is not well-formed XML, and nothing in this
            // method catches that.
            xmlResponse = XDocument.Parse(rContent);
            string reason = "";
            string msgStatus = "";

            //Check status and return if not good
            try
            {
                // If MsgStatusCd is absent, FirstOrDefault returns null and .Value throws. The
                // empty catch below absorbs that and msgStatus stays "", so the final check falls
                // through to the "verify XML response" zero quote.
                msgStatus = xmlResponse.Descendants().Where(p => p.Name.LocalName == "MsgStatusCd").FirstOrDefault().Value;
                if (!string.IsNullOrWhiteSpace(msgStatus))
                {
                    // A failure status only ends parsing early when a MsgStatusDesc text exists. A
                    // failure with no description carries on and is reported by the final else
                    // branch.
                    if (!msgStatus.Contains("Success"))
                    {
                        // If MsgStatusDesc is absent, .Value on null throws and the empty catch
                        // absorbs it. msgStatus was already set, so parsing continues with the
                        // non-success status.
                        reason = xmlResponse.Descendants().Where(p => p.Name.LocalName == "MsgStatusDesc").FirstOrDefault().Value;
                        if (!string.IsNullOrWhiteSpace(reason))
                        {
                            valid = false;
                            // The reason becomes the zero-quote text, and the adjustment messages
                            // gathered during translation are passed along with it.
                            CreateZeroQuote(reason, "", aqMessages, "");
                            return;
                        }
                    }
                }
            }
            catch { }

            //Get the carrier messages regardless of pass/success
            List<XElement> elements = xmlResponse.Descendants().Where(p => p.Name.LocalName == "MsgStatusDesc").ToList();
            // Every MsgStatusDesc in the reply is collected in document order, whatever the
            // status, including any failure description that did not end parsing above.
            List<String> warnings = new List<string>();
            foreach (XElement e in elements)
            {
                warnings.Add(e.Value);
            }
            // The header is added only when at least one message exists; otherwise aqMessages is
            // left as the translator built it.
            if (warnings.Count > 0)
            {
                aqMessages = aqMessages + System.Environment.NewLine + "Messages from the carrier: " + System.Environment.NewLine + System.Environment.NewLine;
                foreach (string warning in warnings)
                {
                    // This text match has to follow the carrier's wording exactly. When it
                    // matches, the term sent back to the agent is forced to 6 months, whatever was
                    // requested.
                    if(warning.Contains("The annual policy term is not available for this quote. The term duration was updated to the eligible 6-month term"))
                    {
                        term = "6";
                        // addDesc is appended to, so any earlier text in it is kept.
                        addDesc = addDesc + " Annual policy term is not available for this quote. The carrier updated the term duration to 6-months. ";
                    }
                    // Each message is listed with a "- " prefix and followed by a blank line.
                    aqMessages = aqMessages + "- " + warning + System.Environment.NewLine + System.Environment.NewLine;
                }
            }
            

            //Get the result
            theQuote = "";
            try
            {
                // A 12-month request reads its premium from AdditionalQuotedScenario/FullTermAmt.
                // Any other term reads it from PersPolicy/CurrentTermAmt. First() throws when
                // nothing matches, which leaves theQuote as "".
                if (autoPolicy.CurrentPolicyTerm == "12 Month")
                    theQuote = xmlResponse.Descendants().Where(p => p.Name.LocalName == "AdditionalQuotedScenario").Descendants().Where(p => p.Name.LocalName == "FullTermAmt").Descendants().Where(p => p.Name.LocalName == "Amt").First().Value;
                else
                    theQuote = xmlResponse.Descendants().Where(p => p.Name.LocalName == "PersPolicy").Descendants().Where(p => p.Name.LocalName == "CurrentTermAmt").Descendants().Where(p => p.Name.LocalName == "Amt").First().Value;
                // Logged only when a premium element was found.
                Logging.writeLog("Premium:  " + theQuote, LogFileName);
            }
            catch (Exception e)
            {
                Logging.writeLog("Error Getting Quote:  " + e.Message, LogFileName);
                Logging.writeLog("Premium was not returned in response, checking Full Term Amount.", LogFileName);
            }
            string policyId = "";
            // policyId stays "" when CompanysQuoteNumber is missing, because .Value on null throws
            // and the catch only logs. Both zero-quote branches still pass it along.
            try
            {
                policyId = xmlResponse.Descendants().Where(p => p.Name.LocalName == "CompanysQuoteNumber").FirstOrDefault().Value;
            }
            catch (Exception e)
            {
                Logging.writeLog("Error Getting Policy ID: " + e.Message, LogFileName);

            }
            string urlQuote = "";
            // urlQuote stays "" when WebsiteURL is missing, handled the same way as the quote
            // number.
            try
            {
                urlQuote = xmlResponse.Descendants().Where(p => p.Name.LocalName == "WebsiteURL").FirstOrDefault().Value;
            }
            catch (Exception e)
            {
                Logging.writeLog("Error Getting Quote URL:  " + e.Message, LogFileName);
            }

            //Determine result
            //If status was Success and the return contains a value greater than zero
            if (msgStatus.Contains("Success"))
            {
                // Only the exact string "0" counts as a zero premium. A value such as "0.00" is
                // not caught here and goes on to the success branch.
                if (theQuote == "0")
                {
                    CreateZeroQuote("No premium returned from MideRix VIP Quote.", policyId, aqMessages, "");
                    Logging.writeLog("The premium in the response was 0.", LogFileName);
                }
                else if (!string.IsNullOrEmpty(theQuote))
                {
                    // The quote fields are set before CreateQuote is called.
                    AQ.PolicyId = policyId;
                    // Only digits and the decimal point are kept, so a returned "$1,234.50" is
                    // stored as "1234.50".
                    AQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                    AQ.urlQuote = urlQuote;
                    // This may be the carrier-adjusted 6 rather than the term that was requested.
                    AQ.Term = term;
                    CreateQuote();
                    // result keeps the raw text, while PremiumText keeps only digits and the
                    // point. Example: "$1,234.50" is stored as "$1,234.50" in result.
                    result = theQuote;
                }
                else
                {
                    // Reached when the status was Success but no premium element was found, so
                    // theQuote stayed "".
                    CreateZeroQuote("No premium returned from MideRix VIP Quote.", policyId, aqMessages, "");
                    Logging.writeLog("There was no premium generated from the response.", LogFileName);
                }
            }
            else
            {
                // Covers a non-success status without a description and a reply with no status
                // element, where msgStatus stayed "".
                CreateZeroQuote("Error getting quote, verify XML response.", policyId, aqMessages, "");
            }
        }


    }
}
