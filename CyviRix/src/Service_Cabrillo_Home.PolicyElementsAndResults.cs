/*
 * Builds the XML quote request for a dwelling-fire, homeowner or mobile-home policy and parses the
 * carrier's XML reply into quotes, messages and eligibility results. CreateInsuranceSvcRq is the
 * root builder, and it calls the other Create* helpers, each of which reads fields of the shared
 * ServicePropertyCarrier state and returns an XElement, or null when the piece does not apply.
 * ParseForCarrierResults reads the response back into that same shared state. On success it may
 * adjust coverage fields, records the premium and URLs, and calls CreateQuote once per scenario
 * that succeeds. On failure it turns the error details into quoteText and ends with
 * CreateZeroQuote, unless a requote or product-error path returns first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using CyviRix.Automation;
using System.Xml.XPath;
using RestSharp;

namespace CyviRix
{
    internal partial class Service_Cabrillo_Home : ServicePropertyCarrier
    {
        /// <summary>
        /// Sets latitude and longitude to empty strings; CreateLocationRisk later reads these two
        /// fields when it builds the Longitude and Latitude nodes.
        /// </summary>
        void GetLatLong()
        {
            latitude = ""; longitude = "";
        }
        /// <summary>
        /// Builds the root InsuranceSvcRq element; the name of its single child element depends on
        /// mobileHome.
        /// </summary>
        XElement CreateInsuranceSvcRq()
        {
            // The request element name is chosen at run time: "DwellFirePolicyQuoteInqRq" by
            // default and "HomePolicyQuoteInqRq" for a mobile home, so the same child builders
            // serve both request types.
            string DwellFirePolicyQuoteInqRq = "DwellFirePolicyQuoteInqRq";
            if (mobileHome)
            {
                DwellFirePolicyQuoteInqRq = "HomePolicyQuoteInqRq";
            }
            // The children are added in a fixed order: effective date, policy, risk location,
            // insured, line of business, then the prior and current address locations.
            // CreateLocationPrior returns null when its address does not apply, and LINQ to XML
            // skips null content, so those Location nodes are simply left out.
            return new XElement("InsuranceSvcRq",
                        new XElement(DwellFirePolicyQuoteInqRq,
                            new XElement("TransactionEffectiveDt", new XCData(policyEffectiveDate)),
                            CreatePersPolicy(), CreateLocationRisk(), CreateInsuredOrPrincipal(),
                            CreateDwellingLineBusiness(), CreateLocationPrior("PriorAddress"),
                            CreateLocationPrior("CurrentAddress")));
        }
        /// <summary>
        /// Builds the PersPolicy element. The mobile-home branch and the default branch send
        /// different sets of nodes and underwriting question codes.
        /// </summary>
        XElement CreatePersPolicy()
        {
            // companyCd is cleared unless the carrier string contains "-" or the NY flag is set.
            // Because the field itself is overwritten, the change stays for later reads of
            // companyCd, not only for this request.
            if (!carrier.Contains("-") && !NY)
            {
                companyCd = "";
            }
            // The mobile-home PersPolicy has no Children, CompanyCd, IsLienholderInd or WindInd
            // nodes. It adds AgencyBookTransferInd and its own MH21 question codes instead.
            if (mobileHome)
            {
                return new XElement("PersPolicy",
                       CreateNodeIfNotBlank("LossSettlementType", lossSettlement),
                       new XElement("LOBCd", new XCData(lobcd)),
                       new XElement("NumLosses", new XCData(numberOfLosses)),
                       CreateLossDetails(),
                       new XElement("RenewalPayorCd", new XCData(billTo)),
                       CreateNodeIfNotBlank("AgencyBookTransferInd", bookTransfer),
                       new XElement("PaymentOption",
                            new XElement("PaymentPlanCd", new XCData(payPlan))),
                       new XElement("Form",
                           new XElement("FormNumber", new XCData(formNumber))),
                       new XElement("OtherOrPriorPolicy",
                            new XElement("PolicyCd", new XCData("Prior")),
                            new XElement("InsurerName", new XCData(currentCarrier)),
                            new XElement("ExpirationDt", new XCData(currentPolicyExpDate))),
                            CreateQuestionAnswer("MH21UW7", mdpBusiness),
                            CreateQuestionAnswer("MH21UW7a", mdpAccess),
                            CreateQuestionAnswer("MH21UW10", mdpPool),
                            CreateQuestionAnswer("MH21UW14", dpTrampoline),
                            CreateQuestionAnswer("Animals", dpBadDog),
                            CreateQuestionAnswer("MH21UW26", writtenLease),
                            CreateQuestionAnswer("MH21UW27", rented12Months),
                            CreateQuestionAnswer("floodlivarea", floodSubgradeLivingArea),
                            CreateQuestionAnswer("floodoverwater", floodOverWater),
                            CreateQuestionAnswer("floorslower", floorsLower));
            }
            // In the default PersPolicy, WindInd sits inside OtherOrPriorPolicy. Every
            // QuestionAnswer is a sibling after it and appears only when its answer field is
            // non-empty, so the question list changes with what the user filled in.
            return new XElement("PersPolicy",
                CreateNodeIfNotBlank("LossSettlementType", lossSettlement),
                CreateNodeIfNotBlank("Children", children),
                new XElement("LOBCd", new XCData(lobcd)),
                CreateNodeIfNotBlank("CompanyCd", companyCd),
                new XElement("NumLosses", new XCData(numberOfLosses)),
                CreateLossDetails(),
                new XElement("RenewalPayorCd", new XCData(billTo)),
                CreateNodeIfNotBlank("IsLienholderInd", lienHolder),
                new XElement("PaymentOption",
                     new XElement("PaymentPlanCd", new XCData(payPlan))),
                new XElement("Form",
                    new XElement("FormNumber", new XCData(formNumber))),
                new XElement("OtherOrPriorPolicy",
                     new XElement("PolicyCd", new XCData("Prior")),
                     new XElement("InsurerName", new XCData(currentCarrier)),
                     new XElement("ExpirationDt", new XCData(currentPolicyExpDate)),
                     CreateNodeIfNotBlank("WindInd", includeWind)),
                     CreateQuestionAnswer("floodlivarea", floodSubgradeLivingArea),
                     CreateQuestionAnswer("floodoverwater", floodOverWater),
                     CreateQuestionAnswer("WINDOWBARS", barsOnWindows),
                     CreateQuestionAnswer("DP320UW6", dpBusinessOnPremises),
                     CreateQuestionAnswer("DP320UW9", dpPool),
                     CreateQuestionAnswer("DP320UW10", dpPoolFenced),
                     CreateQuestionAnswer("DP320UW11", dpPoolScreened),
                     CreateQuestionAnswer("DP320UW12", dpPoolDivingboardSlide),
                     CreateQuestionAnswer("DP320UW17", dpBadDog),
                     CreateQuestionAnswer("DP320UW18", dpTrampoline),
                     CreateQuestionAnswer("SLIP", slip),
                     CreateQuestionAnswer("HO301UW9", hoPool),
                     CreateQuestionAnswer("HO323UW10", hoPoolFenced),
                     CreateQuestionAnswer("HO323UW12", hoPoolDivingboardSlide),
                     CreateQuestionAnswer("HO323UW6", hoBusinessOnPremises),
                     CreateQuestionAnswer("dog", hoBadDog),
                     CreateQuestionAnswer("HO323UW15", hoTrampoline),
                     CreateQuestionAnswer("PEX", pex),
                     CreateQuestionAnswer("DP323FUSE", fuses),
                     CreateQuestionAnswer("HO323UW5", anyUpdates),
                     CreateQuestionAnswer("SINK", sinkActivity),
                     CreateQuestionAnswer("SINK2", sinkActivity),
                     CreateQuestionAnswer("SINK3", sinkActivity),
                     CreateQuestionAnswer("BANKRUPT", bankruptcy),
                     CreateQuestionAnswer("HO320UW9", ho32Pool),
                     CreateQuestionAnswer("SRPLSACK1", srplsNoAdmitted),
                     CreateQuestionAnswer("SRPLSACK2", srplsDecline),
                     CreateQuestionAnswer("ROOFMOUNTSOLAR", solarPanel));
        }
        /// <summary>
        /// Returns null when numberOfLosses is exactly "0", which drops the Loss node from
        /// PersPolicy. Any other value, including an empty string, builds one Loss from index 0 of
        /// claimDate, claimType and claimAmount, so those arrays need at least one entry then. For
        /// example, numberOfLosses "2" still produces a single Loss element with spxIndex "1".
        /// </summary>
        XElement CreateLossDetails()
        {
            if (numberOfLosses == "0")
            {
                return null;
            }
            return new XElement("Loss",
                new XAttribute("spxIndex", "1"),
                new XElement("LossDt", new XCData(claimDate[0])),
                new XElement("SPXLossType", new XCData(claimType[0])),
                new XElement("TotalPaidAmt",
                    new XElement("Amt", new XCData(claimAmount[0]))));
        }
        /// <summary>
        /// Returns a QuestionAnswer holding the question code and the answer, both as CDATA, or
        /// null when the answer is null or empty. Returning null lets callers list every possible
        /// question inline, because null children are ignored by the XElement constructor.
        /// </summary>
        XElement CreateQuestionAnswer(string Question, string Answer)
        {
            if (!string.IsNullOrEmpty(Answer))
            {
                return new XElement("QuestionAnswer",
                             new XElement("QuestionCd", new XCData(Question)),
                             new XElement("YesNoCd", new XCData(Answer)));
            }
            return null;
        }
        /// <summary>
        /// Builds the risk Location. For an HO6 policy the second address line is sent as
        /// UnitNumber instead of Addr2, and UnitDesignator is set to "APT" only when ho.Address2
        /// has a value. In every other case apt stays empty.
        /// </summary>
        XElement CreateLocationRisk()
        {
            string Addr2 = "Addr2";
            string apt = "";

            if (HO6)
            {
                Addr2 = "UnitNumber";
                if (!string.IsNullOrEmpty(ho.Address2))
                {
                    apt = "APT";
                }
            }
            // A mobile home uses mhAddress and an optional LotNumber in place of ho.Address. This
            // branch sends no occupancy, second-line, neighborhood, wind-pool or coordinate nodes.
            if (mobileHome)
            {
                return new XElement("Location",
                   new XElement("PurchasedRecentlyInd", new XCData(newPurchase)),
                      new XElement("Addr",
                          new XElement("AddrTypeCd", new XCData("PhysicalRisk")),
                          new XElement("Addr1", new XCData(mhAddress)),
                          CreateNodeIfNotBlank("LotNumber", mhLot),
                          new XElement("City", new XCData(ho.City)),
                          new XElement("StateProvCd", new XCData(ho.State)),
                          new XElement("PostalCode", new XCData(ho.Zip)),
                          new XElement("County", new XCData(county))));
            }
            else
            {
                // SameAsCurrentAddressInd and PrimaryOccupancyInd are also read by
                // CreateLocationPrior, which decides from them whether a separate CurrentAddress
                // location is sent.
                return new XElement("Location",
                   CreateNodeIfNotBlank("SameAsCurrentAddressInd", sameAsCurrentAddress),
                   CreateNodeIfNotBlank("PrimaryOccupancyInd", primary),
                       new XElement("PurchasedRecentlyInd", new XCData(newPurchase)),
                       new XElement("Addr",
                           new XElement("AddrTypeCd", new XCData("PhysicalRisk")),
                           new XElement("Addr1", new XCData(ho.Address)),
                           CreateNodeIfNotBlank(Addr2, ho.Address2),
                           new XElement("City", new XCData(ho.City)),
                           new XElement("StateProvCd", new XCData(ho.State)),
                           new XElement("PostalCode", new XCData(ho.Zip)),
                           new XElement("County", new XCData(county)),
                           CreateNodeIfNotBlank("NeighborhoodName", neighborhood),
                           CreateNodeIfNotBlank("UnitDesignator", apt),
                           CreateNodeIfNotBlank("WindZone1or2Ind", windPool),
                           CreateNodeIfNotBlank("Longitude", longitude),
                           CreateNodeIfNotBlank("Latitude", latitude)));
            }
        }
        /// <summary>
        /// Returns a Location for the given address type, or null when that address is not needed.
        /// The only types handled are "CurrentAddress" and "PriorAddress"; any other type returns
        /// null.
        /// </summary>
        XElement CreateLocationPrior(string Type)
        {
            if (Type == "CurrentAddress")
            {
                // The insured's own client address is sent as CurrentAddress in two cases: when
                // the risk is marked not the same as the current address ("N"), or for a Florida
                // DP3 policy whose primary flag is "no". The second case applies even when
                // sameAsCurrentAddress is not "N".
                if (sameAsCurrentAddress == "N" || (FL && DP3 && primary == "no"))
                {
                    return new XElement("Location",
                               new XElement("Addr", new XElement("AddrTypeCd", new XCData(Type)),
                                   new XElement("Addr1", new XCData(client.Address)),
                                   CreateNodeIfNotBlank("Addr2", client.Address2),
                                   new XElement("City", new XCData(client.City)),
                                   new XElement("StateProvCd", new XCData(client.State)),
                                   new XElement("PostalCode", new XCData(client.Zip))));
                }
            }
            else if (Type == "PriorAddress")
            {
                // The prior address is sent only when newPurchase is exactly "yes", using the
                // separate prior* fields rather than the client address.
                if (newPurchase == "yes")
                {
                    return new XElement("Location",
                            new XElement("Addr", new XElement("AddrTypeCd", new XCData(Type)),
                                new XElement("Addr1", new XCData(priorAddress)),
                                CreateNodeIfNotBlank("Addr2", priorAddress2),
                                new XElement("City", new XCData(priorCity)),
                                new XElement("StateProvCd", new XCData(priorState)),
                                new XElement("PostalCode", new XCData(priorZip))));
                }
            }
            return null;
        }
        /// <summary>
        /// Returns an SPXInterview node with MoreCoveragesInd "yes" only when MHO is set; otherwise
        /// it returns null.
        /// </summary>
        XElement CreateSPXInterview()
        {
            if (MHO)
            {
                return new XElement("SPXInterview", new XElement("MoreCoveragesInd", new XCData("yes")));
            }
            return null;
        }
        /// <summary>
        /// Groups three pieces under InsuredOrPrincipal in this order: insured info, general party
        /// info, then the credit report.
        /// </summary>
        XElement CreateInsuredOrPrincipal()
        {
            return new XElement("InsuredOrPrincipal", CreateInsuredOrPrincipalInfo(), CreateGeneralPartyInfo(), CreateCreditReport());
        }
        /// <summary>
        /// The phone number goes into GeneralPartyInfo here with an empty email.
        /// CreateGeneralPartyInfoEmail builds the email-only variant separately.
        /// </summary>
        XElement CreateGeneralPartyInfo()
        {
            return new XElement("GeneralPartyInfo", CreateNameInfo(),
                            CreateNodeIfNotBlank("BusinessInd", isCorp),
                            CreateCommunications(phone, ""));
        }
        XElement CreateGeneralPartyInfoEmail()
        {
            return CreateNodeIfNotBlank("GeneralPartyInfo", CreateCommunications("", email));
        }
        /// <summary>
        /// First and last names are passed through CF.Truncate with limits of 18 and 16 before they
        /// are wrapped in CDATA.
        /// </summary>
        XElement CreateNameInfo()
        {
            return new XElement("NameInfo", new XElement("PersonName",
                                   new XElement("GivenName", new XCData(CF.Truncate(client.NameFirst, 18))),
                                   new XElement("SurName", new XCData(CF.Truncate(client.NameLast, 16))),
                                    CreateMiddleName()));
        }

        /// <summary>
        /// Handles both success and failure replies. Everything is inside an outer try, so
        /// malformed XML in rContent is only logged, and no quote or zero quote is created for it.
        /// </summary>
        protected override void ParseForCarrierResults(string rContent)
        {
            try
            {
                XDocument XMLResult = new XDocument();
                XMLResult = XDocument.Parse(rContent);

                try
                {
                    // Reads the first element named Status in any namespace. If there is none,
                    // FirstOrDefault gives null, reading .Value throws, and the catch logs the
                    // error; status keeps whatever value it had before, which decides the branch
                    // below.
                    status = XMLResult.Descendants().Where(p => p.Name.LocalName == "Status").FirstOrDefault().Value;
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error Getting Status:  " + ex.Message, LogFileName);
                }
                if (status == "Success")
                {
                    try
                    {
                        // The path down to CoverageChanges uses plain Element calls. A missing
                        // node anywhere above QuotedScenario's child therefore throws, and the
                        // outer catch logs it. Only a missing CoverageChanges yields null, which
                        // skips the loop quietly.
                        IEnumerable<XElement> Coverage = XMLResult.Element("Response").Element("Results").Element("ACORD").Element("InsuranceSvcRs").Element("DwellFirePolicyQuoteInqRs").Element("QuotedScenario").Element("CoverageChanges")?.Elements("Coverage");
                        if (Coverage != null)
                        {
                            // code, limit and deductible are shared fields rather than locals, so
                            // each Coverage overwrites them only for the child nodes it actually
                            // contains.
                            foreach (var item in Coverage)
                            {
                                try
                                {
                                    if (item.Element("CoverageCd") != null)
                                    {
                                        code = item.Element("CoverageCd").Value;
                                    }
                                    if (item.Element("LimitAmt") != null)
                                    {
                                        limit = item.Element("LimitAmt").Value;
                                    }
                                    if (item.Element("DeductibleAmt") != null)
                                    {
                                        deductible = item.Element("DeductibleAmt").Value;
                                    }
                                    // For DWELL, OS, PP and HURR, the carrier's limit replaces the
                                    // requested value when they differ, and a note is added to
                                    // pqMessages. For example, coverageA "250000" with a returned
                                    // DWELL limit "275000" sets coverageA to "275000" and adds the
                                    // Coverage A message.
                                    if (code == "DWELL")
                                    {
                                        if (coverageA != limit)
                                        {
                                            coverageA = limit;
                                            pqMessages += "Dwelling - Coverage A updated to " + limit + " to meet carrier requirements.\r\n";
                                        }
                                    }
                                    else if (code == "OS")
                                    {
                                        if (coverageB != limit)
                                        {
                                            coverageB = limit;
                                            pqMessages += "Other Structures - Coverage B updated to " + limit + " to meet carrier requirements.\r\n";
                                        }
                                    }
                                    else if (code == "PP")
                                    {
                                        if (coverageC != limit)
                                        {
                                            coverageC = limit;
                                            pqMessages += "Personal Property - Coverage C updated to " + limit + " to meet carrier requirements.\r\n";
                                        }
                                    }
                                    else if (code == "HURR")
                                    {
                                        if (hurricaneDeductible != limit)
                                        {
                                            hurricaneDeductible = limit;
                                            pqMessages += "Hurricane Deductible updated to " + limit + " to meet carrier requirements.\r\n";
                                        }
                                    }
                                    else if (code == "WATR")
                                    {
                                        // The water codes do not change any field. WATR with limit
                                        // "NC" and WD with limit "yes" only add a notice, and only
                                        // when that limit differs from the current waterDeductible
                                        // or waterLimitVal.
                                        if (waterDeductible != limit && limit == "NC")
                                        {
                                            pqMessages += "Per carrier, only Limited Water Damage available.\r\n";
                                        }
                                    }
                                    else if (code == "WD")
                                    {
                                        if (waterLimitVal != limit && limit == "yes")
                                        {
                                            pqMessages += "Per carrier, only Limited Water Damage available.\r\n";
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logging.writeLog("Error while getting child Coverage Node: (" + ex.Message + ")", LogFileName);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error while getting Coverage Node: (" + ex.Message + ")", LogFileName);
                    }

                    try
                    {
                        // Each QuotedScenario anywhere in the document is handled on its own. A
                        // scenario that has no CompanyCd or SuccessInd throws when .Value is read,
                        // and the catch below ends the loop for all the remaining scenarios too.
                        foreach (var DwellFirePolicyQuoteInqRs in XMLResult.XPathSelectElements("//QuotedScenario"))
                        {
                            companyCode = DwellFirePolicyQuoteInqRs.Descendants().Where(p => p.Name.LocalName == "CompanyCd").FirstOrDefault().Value;
                            var status = DwellFirePolicyQuoteInqRs.Descendants().Where(p => p.Name.LocalName == "SuccessInd").FirstOrDefault().Value;
                            if (status == "yes")
                            {
                                theQuote = DwellFirePolicyQuoteInqRs.Descendants().Where(p => p.Name.LocalName == "TotalPremiumAmt").FirstOrDefault().Value;

                                try
                                {
                                    // The flood search runs over the whole document, not just the
                                    // current scenario, so with several FloodCoverage nodes the
                                    // last one found sets floodAmt, floodStatus and floodmsg.
                                    foreach (var FloodCoverage in XMLResult.XPathSelectElements("//FloodCoverage"))
                                    {
                                        if (FloodCoverage.Element("PremiumAmt") != null)
                                        {
                                            floodAmt = FloodCoverage.Element("PremiumAmt").Value;
                                        }
                                        if (FloodCoverage.Element("SuccessInd") != null)
                                        {
                                            floodStatus = FloodCoverage.Element("SuccessInd").Value;
                                        }
                                        if (FloodCoverage.Element("ErrorMessage") != null)
                                        {
                                            floodmsg = FloodCoverage.Element("ErrorMessage").Value;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logging.writeLog("Error Getting Flood Premium:  " + ex.Message, LogFileName);
                                }

                                // When flood was requested but the carrier declined it, and water
                                // backup is also selected, the request state is switched: flood is
                                // turned off, waterBackup is set to "yes", and the flood wording
                                // is removed from addDesc and pqMessages. The method then returns
                                // without creating a quote. Because requoteWithWaterBackup is now
                                // true, this branch cannot fire again on a later parse.
                                if (ho.FloodEndorsement && floodStatus == "no" && ho.WaterBackup && !requoteWithWaterBackup)
                                {
                                    addDesc = addDesc.Replace("Quote includes Flood Endorsement.", "Risk is not eligible for Flood Coverage.");
                                    pqMessages = pqMessages.Replace("Water backup or sump overflow coverage is included in the Flood Coverage.\r\n\r\n", "");
                                    waterBackup = "yes";
                                    ho.FloodEndorsement = false;
                                    requoteWithWaterBackup = true;
                                    return;
                                }

                                try
                                {
                                    quoteUrl = DwellFirePolicyQuoteInqRs.Descendants().Where(p => p.Name.LocalName == "AppUrl").FirstOrDefault().Value;
                                }
                                catch (Exception ex)
                                {
                                    Logging.writeLog("Error URL:  " + ex.Message, LogFileName);
                                }
                                try
                                {
                                    pdfUrl = DwellFirePolicyQuoteInqRs.Descendants().Where(p => p.Name.LocalName == "FormUrl").FirstOrDefault().Value;
                                }
                                catch (Exception ex)
                                {
                                    Logging.writeLog("Error URL:  " + ex.Message, LogFileName);
                                }

                                try
                                {
                                    // A missing SurplusTriggered node yields null through ?. and
                                    // is ignored. A value of "yes" adds the surplus-lines wording,
                                    // and the extra addDesc text is added only if the carrier name
                                    // does not already contain "Surplus".
                                    var surpluesTriggered = DwellFirePolicyQuoteInqRs.Descendants().Where(p => p.Name.LocalName == "SurplusTriggered").FirstOrDefault()?.Value;
                                    if (surpluesTriggered == "yes")
                                    {
                                        if (!carrier.Contains("Surplus"))
                                        {
                                            addDesc += " Standard Carrier not Available. Quoted through Surplus Lines.";
                                        }
                                        pqMessages += "Surplus questions set to Yes on quote.  Please verify and update on site.\r\n";
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logging.writeLog("Error URL:  " + ex.Message, LogFileName);
                                }
                                if (!string.IsNullOrEmpty(theQuote))
                                {
                                    // addDesc and pqMessages are saved here and restored after
                                    // CreateQuote. Scenario-specific text such as the product name
                                    // and flood premium therefore does not carry into the next
                                    // QuotedScenario, and each quote is built from the same base
                                    // text.
                                    addDescBU = addDesc;
                                    pqMessagesBU = pqMessages;

                                    // The product name is looked up by company code. If the lookup
                                    // throws, it is logged and productName keeps its previous
                                    // value, which is then used in the product-name test and in
                                    // the "Quoted as" text.
                                    if (!string.IsNullOrWhiteSpace(companyCode)) { try { productName = CompanyNames[companyCode] ?? ""; } catch (Exception ex) { Logging.writeLog("Error while getting product name from Company Names collection: (" + ex.Message + ")", LogFileName); } }
                                    riskEligible = true;
                                    GetCurrentCoverages();
                                    // The flood notes are skipped when productName contains one
                                    // particular word. Otherwise a flood premium that is
                                    // non-empty, not "0" and marked successful is reported as
                                    // included when flood was requested, or as available when it
                                    // was not.
                                    if (!productName.Contains("Orange"))
                                    {
                                        if (!string.IsNullOrEmpty(floodAmt) && floodAmt != "0" && floodStatus == "yes")
                                        {
                                            if (ho.FloodEndorsement)
                                            {
                                                pqMessages += "Flood endorsement premium amount is $" + floodAmt + " and is included in the total premium.\r\n\r\n";
                                                addDesc += " Flood endorsement premium is $" + floodAmt;
                                            }
                                            else
                                            {
                                                pqMessages += "Flood endorsement is available for $" + floodAmt + ".  Flood endorsement is not included in the premium for this quote.\r\n\r\n";
                                                addDesc += "Flood endorsement is available for $" + floodAmt;
                                            }
                                        }
                                        // A declined flood endorsement swaps the inclusion wording
                                        // in addDesc for the ineligible wording and adds the
                                        // carrier's flood error text, if any, to pqMessages.
                                        if (ho.FloodEndorsement && floodStatus == "no")
                                        {
                                            if (!string.IsNullOrWhiteSpace(addDesc))
                                            {
                                                addDesc = addDesc.Replace("Quote includes Flood Endorsement.", "Risk is not eligible for Flood Coverage.");
                                            }
                                            if (!string.IsNullOrEmpty(floodmsg))
                                            {
                                                pqMessages += floodmsg + "\r\n";
                                            }
                                        }
                                    }
                                    // The premium text is passed through
                                    // CF.GetNumbersAndDecimalOnly before being stored as
                                    // PremiumText. The quote and PDF URLs are copied onto PQ
                                    // before CreateQuote runs, so the created quote carries them.
                                    string quote = CF.GetNumbersAndDecimalOnly(theQuote);
                                    PQ.PremiumText = quote;
                                    addDesc += "Quoted as " + productName;
                                    PQ.urlQuote = quoteUrl;
                                    PQ.urlOther = pdfUrl;
                                    CreateQuote();
                                    addDesc = addDescBU;
                                    pqMessages = pqMessagesBU;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error Getting Premium:  " + ex.Message, LogFileName);
                    }
                }
                else
                {
                    // Get Error Message
                    string errCode = "";
                    // Failure path. It collects every Error and every Product element so it can
                    // choose between the multi-product handler and the single-message handling
                    // below.
                    try
                    {
                        var errorStatus = XMLResult.Descendants().Where(p => p.Name.LocalName == "Error");
                        var errorStatus2 = XMLResult.Descendants().Where(p => p.Name.LocalName == "Product").ToList();

                        if (errorStatus != null)
                        {
                            // Takes the first attribute of the first Error, which the code treats
                            // as the error control code, for example "repcost2_1" or "@knockout".
                            var status = errorStatus.FirstOrDefault()?.FirstAttribute;

                            // Several Error nodes with at least one Product, and a control code
                            // that is not blank and not "@knockout", go to
                            // CheckForProductErrorMessages. When that handler returns true,
                            // parsing stops here and no zero quote is created.
                            if (errorStatus2 != null && errorStatus2.Count > 0 && errorStatus.Count() > 1 && !string.IsNullOrWhiteSpace(status.Value) && status.Value != "@knockout")
                            {
                                //More than one product caused errors.

                                //declare list of each error product box
                                List<System.Xml.Linq.XElement> errorStatuses = errorStatus.ToList();
                                if (CheckForProductErrorMessages(errorStatus2, errorStatuses, XMLResult))
                                    return;
                            }
                            else
                            {
                                // Single-error case: the first Error's text becomes quoteText, and
                                // the first Product's first attribute is taken as the product code
                                // and translated into productName.
                                quoteText = errorStatus.FirstOrDefault()?.Value;

                                if (status != null && !string.IsNullOrEmpty(status.Value))
                                {
                                    string productCodeValue = "";
                                    if (errorStatus2 != null)
                                        productCodeValue = errorStatus2.FirstOrDefault()?.FirstAttribute?.Value ?? "";
                                    productName = TranslateProductCode(productCodeValue);
                                    string productName2 = productCodeValue + " (" + productName + ")";

                                    // A personal-property replacement-cost referral is treated
                                    // specially when it has not been requoted yet and the optional
                                    // coverage is "no". Unless CF.CheckQRIdMatch matches the given
                                    // identifier, the message is translated, this method returns,
                                    // and no zero quote is created.
                                    if (status.Value == "repcost2_1" && quoteText == "Replacement Cost - Personal Property: Risk ineligible for online binding, refer to underwriting." && !requoteWithPPRC && optionalPersonalPropertyReplacementCost == "no")
                                    {
                                        if (!CF.CheckQRIdMatch("QR155737556242"))
                                        {
                                            TranslateErrorControlMessages(status.Value, quoteText, productName2, XMLResult);
                                            return;
                                        }
                                    }

                                    // The translated message replaces quoteText, while the raw
                                    // carrier text is kept in errCode. CheckForRequote later
                                    // receives that raw text, not the translated one.
                                    var translatedControlMessage = TranslateErrorControlMessages(status.Value, quoteText, productName2, XMLResult);
                                    errCode = quoteText;
                                    quoteText = translatedControlMessage;
                                }
                            }
                        }
                    }

                    catch (Exception exc)
                    {
                        Logging.writeLog("There was an issue getting Error Details: " + exc.Message, LogFileName);
                    }

                    try
                    {
                        var status = XMLResult.Descendants().Where(p => p.Name.LocalName == "Status");
                        // Used only when no error text was found above. The reason is taken from
                        // the last attribute of the last Status element.
                        if (status != null && string.IsNullOrEmpty(quoteText))
                        {
                            var errorReason = status.LastOrDefault()?.LastAttribute.Value;
                            // One exact permission-denied reason replaces pqMessages entirely
                            // rather than adding to it. It also sets a fixed user-facing quoteText
                            // and sets result to "Not authorized".
                            if (errorReason == "You do not have permission to quote with this company and product. Please check your settings and make sure you have entered your Cabrillo Coastal credentials with the correct company. If you believe this is an error, please contact Cabrillo Coastal.")
                            {
                                pqMessages = "Response from carrier: " + status.LastOrDefault().LastAttribute.Value + ".\r\n";
                                pqMessages += "Verify logins can create a New Quote on the site.\r\n\r\n";
                                quoteText = "You do not have permission to quote with this company and product. If you believe this is an error, please contact your Cabrillo rep.\r\n";

                                result = "Not authorized";
                            }
                            else
                            {
                                quoteText = errorReason;
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        Logging.writeLog("Error while getting Error Reason: " + exc.Message, LogFileName);
                    }

                    // A meaningful message, meaning non-empty, not the "Please make a selection"
                    // prompt and not the all-scenarios validation text, is first offered to
                    // CheckForRequote. If that returns true, the method stops without creating a
                    // zero quote.
                    if ((!string.IsNullOrEmpty(quoteText) && quoteText != "Please make a selection") && !quoteText.Contains("All scenarios produced validation errors."))
                    {
                        if (CheckForRequote(errCode)) { return; }
                    }
                    else
                    {
                        // Otherwise the raw response is checked for an invalid producer code. An
                        // empty or validation-only message is then moved into pqMessages, and
                        // quoteText is replaced with a generic no-premium message.
                        if (rContent.Contains("Not a valid producer code"))
                        {
                            quoteText = "Invalid producer code.  No premium returned from VIP Quote.";
                            pqMessages += "Verify and Update producer code and quote again.\r\n\r\n";
                        }
                        if (string.IsNullOrEmpty(quoteText) || quoteText.Contains("All scenarios produced validation errors."))
                        {
                            pqMessages = "VIP Carrier Quote.\r\n\r\n" + quoteText;
                            quoteText = "No Premium returned from VIP Quote.";
                        }
                    }

                    // When a product name is known it is put in front of the message. For example,
                    // productName "HO3" and quoteText "Roof age ineligible" become "Quoted as HO3.
                    // Roof age ineligible".
                    string tmpQuoteText = quoteText;
                    if (!string.IsNullOrWhiteSpace(productName))
                        quoteText = "Quoted as " + productName + ". ";
                    quoteText += tmpQuoteText;
                    CreateZeroQuote(quoteText, "", pqMessages, "");
                    // After the zero quote is created, result becomes "Risk Ineligible" unless it
                    // already reads "QuoteOnSite". That also replaces an earlier "Not authorized".
                    if (result != "QuoteOnSite")
                        result = "Risk Ineligible";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error Parsing XML file.  " + ex.Message, LogFileName);
            }
        }
    }
}
