/*
 * Builds the optional XML fragments of a homeowner quote request and reacts to the carrier's token
 * and error responses. Each Create method returns an XElement or null, depending on flags such as
 * FL, NY, HO6 or mobileHome. LINQ to XML ignores null child content, so callers can nest these
 * calls directly and a null simply leaves that node out. GetToken gets the access token before
 * quoting. After a response, CheckForProductErrorMessages translates each product's errors, and
 * CheckForRequote either changes shared fields and sets a once-only requote flag so the request
 * can be rebuilt, or a zero quote is recorded.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CyviRix.Automation;
using System.Net.Http;

namespace CyviRix
{
    partial class Service_Cabrillo_Home : ServicePropertyCarrier
    {
        /// <summary>
        /// Emits the four security indicators from the singleEntry, securityPatrol, securityGuard
        /// and passkey fields, wrapped as CDATA. Returns null for NY, SC and TX, and for FL
        /// combined with HO6, so the node is absent for those risks.
        /// </summary>
        private XElement CreateSecuredBuilding()
        {
            if ((NY || SC) || TX)
            {
                return null;
            }
            else if(FL && HO6)
            {
                return null;
            }
            else
            {
                return new XElement("SecuredBuilding",
                                new XElement("SingleEntryInd", new XCData(singleEntry)),
                                new XElement("PatrolInd", new XCData(securityPatrol)),
                                new XElement("GuardedInd", new XCData(securityGuard)),
                                new XElement("PasskeyInd", new XCData(passkey)));

            }
        }

        /// <summary>
        /// Returns the wind mitigation block only for FL, and only while requoteWithoutWind is
        /// false. Once ShouldRequoteWithoutWind has set that flag, the next request built drops
        /// this block and logs that it did.
        /// </summary>
        private XElement CreateWindMitigation()
        {
            if (FL && !requoteWithoutWind)
            {
                // With a wind mitigation form on file, five codes are sent, including the roof
                // cover and the secondary water resistance. Without the form, only deck
                // attachment, roof-wall connection and opening protection are sent.
                if (ho.HaveWindMitForm)
                {
                    return new XElement("WindMitigation",
                                        CreateNodeIfNotBlank("RoofDeckCd", roofCover),
                                        CreateNodeIfNotBlank("RoofDeckAttachmentCd", roofDeckAttachment),
                                        CreateNodeIfNotBlank("RoofWallCd", roofWallConnection),
                                        new XElement("WindowProtectionCd", new XCData(openingProtection)),
                                        new XElement("WaterResistanceCd", new XCData(secondaryWaterResistance))
                                     );
                }
                else
                {
                    return new XElement("WindMitigation",
                                        CreateNodeIfNotBlank("RoofDeckAttachmentCd", roofDeckAttachment),
                                        CreateNodeIfNotBlank("RoofWallCd", roofWallConnection),
                                        new XElement("WindowProtectionCd", new XCData(openingProtection))
                                     );
                }
            }
            else
            {
                // Reached for every non-FL risk as well as for an FL wind-excluded requote, so the
                // log line appears in both cases.
                Logging.writeLog("Created without Wind Mitigation", LogFileName);
                return null;
            }
        }

        /// <summary>
        /// Returns null when the amount is null or empty, so blank coverages are left out of the
        /// parent node. The limit basis is always the fixed code TotalExp.
        /// </summary>
        private XElement CreateCoveragesWithLimit(string CovCd, string CovAmt)
        {
            if (!string.IsNullOrEmpty(CovAmt))
            {
                return new XElement("Coverage",
                new XElement("CoverageCd", new XCData(CovCd)),
                new XElement("Limit",
                    new XElement("LimitBasisCd", new XCData("TotalExp")),
                    new XElement("Amt", new XCData(CovAmt))
                    )
                );
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sends only for NY and a non-empty value. The value goes into LimitCd as a code rather
        /// than into Amt as a number.
        /// </summary>
        private XElement CreateCoveragesWithLimitCd(string CovCd, string CovAmt)
        {
            if (NY && !string.IsNullOrEmpty(CovAmt))
            {
                return new XElement("Coverage",
                new XElement("CoverageCd", new XCData(CovCd)),
                new XElement("Limit",
                    new XElement("LimitBasisCd", new XCData("TotalExp")),
                    new XElement("LimitCd", new XCData(CovAmt))
                    )
                );
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// FL only. Example: with Include "yes" and a stored water backup amount that maps to "NC",
        /// the limit becomes 5000. With any Include other than the exact lowercase "yes", the limit
        /// is forced to "NC" whatever amount is stored.
        /// </summary>
        private XElement CreateWBUSOWithLimitandInclude(string CovCd, string Include)
        {
            if (FL)
            {
                string limit = GetWaterBackupAmount(ho.WaterBackupAmount);
                if (Include == "yes")
                {
                    if (limit == "NC")
                    {
                        limit = "5000";
                    }
                }
                else
                {
                    limit = "NC";
                }

                return new XElement("Coverage",
                new XElement("CoverageCd", new XCData(CovCd)),
                new XElement("IncludedInd", new XCData(Include)),
                new XElement("Limit",
                    new XElement("LimitBasisCd", new XCData("TotalExp")),
                    new XElement("Amt", new XCData(limit))
                    )
                );
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// HO6 gets no other-structures node. Forms other than DP3 or MDP, and every NY risk, send
        /// the percentage as LimitCd. DP3 or MDP outside NY sends the dollar amount under Limit/Amt
        /// instead.
        /// </summary>
        private XElement CreateOtherStructures(string CovCd, string CovAmt, string CovPct)
        {
            if (HO6)
            {
                return null;
            }
            else if (!(DP3 || MDP) || NY)
            {
                return new XElement("Coverage",
                    new XElement("CoverageCd", new XCData(CovCd)),
                    new XElement("LimitCd", new XCData(CovPct))
                );
            }
            else
            {
                return new XElement("Coverage",
                        new XElement("CoverageCd", new XCData(CovCd)),
                        new XElement("Limit",
                            new XElement("LimitBasisCd", "TotalExp"),
                            new XElement("Amt", new XCData(CovAmt))
                            )
                        );
            }
        }

        /// <summary>
        /// Same null-on-empty rule as the limit builder, but the amount is placed under Deductible.
        /// </summary>
        private XElement CreateCoveragesWithDeductible(string CovCd, string CovAmt)
        {
            if (!string.IsNullOrEmpty(CovAmt))
            {
                return new XElement("Coverage",
                new XElement("CoverageCd", new XCData(CovCd)),
                new XElement("Deductible", new XElement("Amt",
                        new XCData(CovAmt))
                        )
                    );
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Uses IsNullOrWhiteSpace, so an Include of spaces also suppresses the node, which is
        /// stricter than the empty checks in the limit and deductible builders.
        /// </summary>
        private XElement CreateCoveragesWithInclude(string CovCd, string Include)
        {
            if (string.IsNullOrWhiteSpace(Include))
            {
                return null;
            }
            else
            {
                return new XElement("Coverage",
                new XElement("CoverageCd", new XCData(CovCd)),
                new XElement("IncludedInd", new XCData(Include))
                );
            }
        }

        /// <summary>
        /// Unlike CreateCoveragesWithInclude, this always builds the node, even when Include is
        /// null or blank.
        /// </summary>
        private XElement CreateCoveragesWithSPXCount(string CovCd, string Include)
        {
            return new XElement("Coverage",
                new XElement("CoverageCd", new XCData(CovCd)),
                new XElement("IncludedInd", new XCData(Include))
                );
        }

        /// <summary>
        /// The flood node is sent for FL, or for SC when companyCd is "20". Within those, only the
        /// HO3, DP3 and MHO forms get it, and it carries only the fixed coverage code and the NFIP
        /// certificate indicator.
        /// </summary>
        private XElement CreateFloodCoverageWithInclude()
        {
            if (FL || (SC && companyCd == "20"))
            {
                string include = SetTrueFalseToYesOrNo(ho.FloodEndorsement);

                if (HO3 || DP3 || MHO)
                {
                    return new XElement("Coverage",
                                new XElement("CoverageCd", new XCData("SWISSREFLOOD")),
                                new XElement("NFIPCertificateInd", new XCData(floodCertificate))
                    );
                }
                else { return null; }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Always built. The ordinance-or-law percentage is sent as is, with no empty check.
        /// </summary>
        private XElement CreateCoverageOL()
        {
            return new XElement("Coverage",
                                    new XElement("CoverageCd", new XCData("OLIL")),
                                    new XElement("PercAmt", new XCData(ordinanceOrLaw))
                    );
        }

        /// <summary>
        /// Sent only when screenedCoverage has a value. SC sends that value as an included
        /// indicator; every other state sends it directly as the Limit text, without an Amt child.
        /// </summary>
        private XElement CreateCoverageSE()
        {
            if (!string.IsNullOrEmpty(screenedCoverage))
            {
                if (SC)
                {
                    return
                            new XElement("Coverage",
                                new XElement("CoverageCd", new XCData("HUSEC")),
                                new XElement("IncludedInd", new XCData(screenedCoverage))
                            );
                }
                else
                {
                    return
                            new XElement("Coverage",
                                new XElement("CoverageCd", new XCData("HUSEC")),
                                new XElement("Limit", new XCData(screenedCoverage))
                            );
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Asks for optional coverages in the response for every risk except mobile homes, which
        /// get no node.
        /// </summary>
        private XElement CreateIgnoredExtensions()
        {
            if (mobileHome)
            {
                return null;
            }
            else
            {
                return new XElement("IgnoredExtensions",
                new XElement("ShowOptionalCovs", new XCData("Y")));
            }
        }

        /// <summary>
        /// Both surplus-lines indicators are fixed to "no" here; mobile homes omit the node.
        /// </summary>
        private XElement CreateSurplusLine()
        {
            if (mobileHome) { return null; }
            return new XElement("SPXProgress",
                new XElement("ForceSurplusLinesInd", new XCData("no")),
                new XElement("SelectSurplusLinesInd", new XCData("no")));
        }

        /// <summary>
        /// Posts form-encoded credentials and reads access_token from the JSON reply into the token
        /// field. Credentials are URL-escaped so characters such as &amp; or = in a password cannot
        /// split the form fields, and a null CLI sends empty values.
        /// </summary>
        protected override string GetToken()
        {
            string tokenParams = "grant_type=cr&username=" + Uri.EscapeDataString(CLI?.Username ?? "") + "&password=" + Uri.EscapeDataString(CLI?.Password ?? "") + "&vendor=QR&api_key=YOUR_API_KEY";
            string rawToken = PostXML.SubmitTokenRequest(GetTokenURL(), tokenParams, LogFileName);

            // On an empty response no error handling runs and the current value of this.token is
            // returned unchanged.
            if (!string.IsNullOrEmpty(rawToken))
            {
                Logging.writeLog("Token response received.", LogFileName);
                // A reply that is not valid JSON is only logged here; the empty-token check below
                // then turns it into a zero quote.
                try
                {
                    JObject o = JObject.Parse(rawToken);
                    this.token = (string)o.SelectToken("access_token");
                    CF.WaitUsingTicks(1);
                }
                catch (Exception te)
                {
                    Logging.writeLog("Error Getting Token from response:  " + te.Message, LogFileName);
                }

                // Without a token the quote cannot proceed. A zero quote is created with a message
                // chosen by the carrier's text, result becomes "No token", and an empty string is
                // returned so callers can detect the failure.
                if (string.IsNullOrEmpty(this.token))
                {
                    if (rawToken.Contains("Authentication information is invalid"))
                    {
                        quoteText = "Authentication failed. Verify login Credentials in Site Manager are valid.";
                    }
                    else
                    {
                        pqMessages += "If login credentials are valid, carrier API service may be down.\r\n\r\n";
                        quoteText = "No token returned from Service for Login Credentials. Verify Login credentials in Site manager. ";
                    }
                    CreateZeroQuote(this.quoteText, "", pqMessages);
                    result = "No token";
                    return "";
                }
            }
            return this.token;

        }

        /// <summary>
        /// Each product node holds its code in the first attribute and its error count in the last.
        /// Returns true whenever at least one product exists, whether a requote was triggered or
        /// zero quotes were written; callers tell the two apart through the requote flags. Returns
        /// false only when there are no products.
        /// </summary>
        private bool CheckForProductErrorMessages(List<XElement> allProductNodes, List<XElement> allErrorNodes, XDocument xmlResponse = null)
        {
            string quoteText = "";
            string message = "";

            if (allProductNodes.Count > 0)
            {
                // Snapshot of pqMessages, restored after each zero quote so every product's zero
                // quote carries only its own error details and not those of earlier products.
                string tempMessage = pqMessages;
                for (int i = 0; i < allProductNodes.Count; i++)
                {
                    quoteText = "";
                    message = "";
                    string productCode = allProductNodes[i].FirstAttribute.Value;
                    int numberOfErrors = CF.ConvertStringToInteger(allProductNodes[i].LastAttribute.Value);
                    productName = TranslateProductCode(productCode);

                    string fullProductName = productCode + " (" + productName + ")";

                    // For a single error, the error node is taken from allErrorNodes at the
                    // product's index, so the two lists are read in parallel.
                    if (numberOfErrors == 1)
                    {
                        XElement errorNode = allErrorNodes[i];
                        string control = errorNode.FirstAttribute.Value;
                        string text = errorNode.Value;

                        quoteText = TranslateErrorControlMessages(control, text, fullProductName, xmlResponse);

                        message = text;

                        this.quoteText = quoteText;
                    }
                    else if (numberOfErrors > 1)
                    {
                        // For several errors, the product node's own Error descendants are used.
                        // Their translations are joined into pqMessages between START ERRORS and
                        // END ERRORS markers, while quoteText gets a generic pointer to those
                        // messages.
                        List<XElement> Errors = allProductNodes[i].Descendants().Where(e => e.Name.LocalName == "Error").ToList();
                        if (Errors != null && Errors.Count > 0)
                        {
                            pqMessages += Environment.NewLine + "START ERRORS:" + Environment.NewLine;
                            foreach (XElement error in Errors)
                            {
                                string control = error.FirstAttribute.Value;
                                string text = error.Value;

                                quoteText += TranslateErrorControlMessages(control, text, fullProductName, xmlResponse);

                                // Only the last error's text is kept, so only that text is tested
                                // for a requote below.
                                message = text;
                            }
                            this.quoteText = "There were multiple errors, please check display messages for more details.";
                            pqMessages += quoteText;
                            pqMessages += "END ERRORS" + Environment.NewLine;
                        }
                    }
                    else
                    {
                        this.quoteText = "There was an issue getting error details.";
                    }

                    // The first product whose error calls for a requote stops the loop at once.
                    // Its fields have already been adjusted, and any later products are not
                    // processed.
                    if (CheckForRequote(message))
                    {
                        return true;
                    }
                    else
                    {
                        this.quoteText = "Quoted as " + productName + " " + addDesc + ", " + quoteText;

                        CreateZeroQuote(this.quoteText, "", pqMessages);
                        // A result already set to QuoteOnSite is kept; any other result is
                        // overwritten with Risk Ineligible.
                        if (this.result != "QuoteOnSite") this.result = "Risk Ineligible";
                        pqMessages = tempMessage;
                    }

                }

                return true;
            }
            else
            {
                this.quoteText = "There were no products found.";
                return false;
            }
        }

        /// <summary>
        /// The checks run in a fixed order and the first match wins, so at most one kind of
        /// adjustment is made per response. Each check receives its own flag, which blocks a second
        /// requote for the same cause.
        /// </summary>
        private bool CheckForRequote(string message)
        {
            if (ShouldRequoteEffectiveDate(message, "Effective date cannot exceed", requoteEffectiveDate)) return true;
            else if (ShouldRequoteWithoutWind(message, "exclude wind coverage to continue", requoteWithoutWind)) return true;
            else if (CheckRequoteWithRoofACV(message)) return true;
            else if (ShouldRequoteLatLong(message, "Latitude is required", "Longitude is required", quoteWithLatLong)) return true;
            else if (ShouldRequoteCovA(message, "Requested Cov A doesn't meet the replacement cost estimate for this unit", requoteCovA)) return true;
            else return false;

        }

        /// <summary>
        /// Any stops at the first supported message that triggers a requote, so the roof
        /// endorsement fields are set at most once per call.
        /// </summary>
        private bool CheckRequoteWithRoofACV(string message)
        {
            List<string> supportedMessages = new List<string> { "Roof Surfaces Payment Schedule Endorsement: Risk may not be bound. Refer to underwriter.",
                                                                "Roof Surfaces Payment Schedule Endorsement: Please select the Roof Surfaces Payment Schedule Endorsement to continue",
                                                                "Roof Surfaces Payment Schedule Endorsement: Please exclude wind coverage or select the Roof Surfaces Payment Schedule Endorsement to continue"
                                                              };
            return supportedMessages.Any(x => ShouldRequoteWithRoofACV(message, x, requotedWithRoofACV));
        }

        /// <summary>
        /// The day count is read from the quoteText field, which CheckForProductErrorMessages sets
        /// just before this call when a product has a single error. Example: if the digits read are
        /// "30", the effective date becomes today plus 30 days, formatted MM/dd/yyyy.
        /// </summary>
        private bool ShouldRequoteEffectiveDate(string message, string match, bool isRequote)
        {
            if (ShouldRequote(message, match, isRequote))
            {
                string days = CF.GetNumbersOnlyOrReturnEmpty(quoteText);
                if (!string.IsNullOrWhiteSpace(days))
                {
                    DateTime requoteDate = DateTime.Now; // Start with today

                    requoteDate = requoteDate.AddDays(CF.ConvertStringToInteger(days)); // Go forward

                    policyEffectiveDate = requoteDate.ToString("MM/dd/yyyy");

                    // An existing current-policy expiration date is moved to the new effective
                    // date so the two stay aligned. An empty one stays empty.
                    if (!string.IsNullOrEmpty(currentPolicyExpDate))
                    {
                        currentPolicyExpDate = policyEffectiveDate;
                    }

                    // The purchase date follows the new effective date only when both were the
                    // same in the submitted data.
                    if (ho.PurchaseDate == ho.PolicyEffectiveDate)
                    {
                        purchaseDate = policyEffectiveDate;
                    }

                    requoteEffectiveDate = true;

                    return true;
                }
                else return false;
            }
            else
            {
                return false;
            }
        }

        private bool ShouldRequoteWithoutWind(string message, string match, bool isRequote)
        {
            // Changes every wind-related field that feeds the next request: hurricane deductible
            // "EXC", wind-hail "NC", include, exclude and hail indicators, and opening protection
            // "A". Setting requoteWithoutWind also makes CreateWindMitigation return null. The
            // reason is copied into pqMessages before quoteText is cleared.
            if (ShouldRequote(message, match, isRequote))
            {
                Logging.writeLog("Requoting without wind: " + this.quoteText, LogFileName);
                pqMessages = pqMessages + Environment.NewLine + "Wind Excluded by Carrier." + Environment.NewLine;
                pqMessages = pqMessages + "Wind Excluded Requote Reason: " + this.quoteText + Environment.NewLine;
                this.quoteText = "";
                forceSurplusLine = "no";
                requoteWithoutWind = true;
                hurricaneDeductible = "EXC";
                Logging.writeLog("Hurricane Deductible set to: " + hurricaneDeductible, LogFileName);
                // wind and windHailDeductible are replaced only when they already hold a value, so
                // fields left blank in the original request stay blank on the requote.
                if (!string.IsNullOrWhiteSpace(wind))
                {
                    wind = hurricaneDeductible;
                    Logging.writeLog("Wind set to: " + wind, LogFileName);
                }
                if (!string.IsNullOrWhiteSpace(windHailDeductible))
                {
                    windHailDeductible = "NC";
                    Logging.writeLog("Wind Hail Deductible set to: " + windHailDeductible, LogFileName);
                }
                includeWind = "no";
                excludeWind = "yes";
                windHailExc = "yes";
                Logging.writeLog("INCLUDE WIND: " + includeWind + " | EXCLUDE WIND: " + excludeWind + " | WINDHAILEXC: " + windHailExc, LogFileName);
                openingProtection = "A";
                Logging.writeLog("Opening Protection set to: " + openingProtection, LogFileName);
                addDesc = addDesc + " Wind Excluded by Carrier. ";

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Even when the message matches, no roof requote happens if the hurricane deductible is
        /// excluded, either in the source data or through a prior wind requote that set "EXC".
        /// </summary>
        private bool ShouldRequoteWithRoofACV(string message, string match, bool isRequote)
        {
            if (ShouldRequote(message, match, isRequote))
            {
                if (ho.HurricaneDeductible == "Excluded" || this.hurricaneDeductible == "EXC")
                {
                    return false;
                }
                else
                {
                    Logging.writeLog("Requoting with Roof at ACV: " + this.quoteText, LogFileName);

                    // Branches on the supported message that matched, not on the carrier text, to
                    // pick the wording added to addDesc and pqMessages.
                    if (match.Contains("Roof Surfaces Payment Schedule Endorsement: Please select the Roof Surfaces Payment Schedule Endorsement to continue"))
                    {
                        addDesc += " Roof Surfaces Payment Schedule Endorsement added to quote. ";
                        pqMessages = pqMessages + Environment.NewLine + "Per Carrier, Roof Surfaces Payment Schedule Endorsement required to get a quote." + Environment.NewLine;
                    }
                    else
                    {
                        addDesc = addDesc + " Roof Surfaces Payment Schedule Endorsement added to quote for eligibility. ";
                        pqMessages = pqMessages + Environment.NewLine + "Risk ineligible without Roof Surfaces Payment schedule." + Environment.NewLine;
                    }

                    requoteWithRoofACV = true;
                    roofLossACV = "yes";
                    // After the first branch the phrase is already present, so nothing is added.
                    // The second branch writes "schedule" in lowercase and without "Endorsement",
                    // so this line appends the note unless pqMessages held the phrase earlier.
                    if (!pqMessages.Contains("Roof Surfaces Payment Schedule Endorsement")) pqMessages = pqMessages + "Roof Surfaces Payment Schedule Endorsement included on requote." + Environment.NewLine + Environment.NewLine;
                    this.quoteText = "";

                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Only rewrites quoteText into an address-verification message and logs it. It returns
        /// false in every case, so a latitude or longitude error ends in a zero quote rather than a
        /// requote.
        /// </summary>
        private bool ShouldRequoteLatLong(string message, string matchA, string matchB, bool isRequote)
        {
            if (ShouldRequote(message, matchA, matchB, isRequote))
            {
                Logging.writeLog("There was an issue with the lat/long", LogFileName);
                this.quoteText = "The address information you provided does not match any known addresses. Please verify the address and zip code for accuracy. A latitude and longitude may be required to quote on the site.";
            }

            return false;
        }

        /// <summary>
        /// The minimum is read from the text after a '$'. Example: a message ending "$250,000"
        /// splits into two parts, and if its digits convert to 250000 while coverageA is 200000,
        /// coverageA is raised to 250000. When the message does not split into exactly two parts,
        /// the minimum stays 0 and no requote happens.
        /// </summary>
        private bool ShouldRequoteCovA(string message, string match, bool isRequote)
        {
            if (!ShouldRequote(message, match, isRequote)) return false;

            string[] messageSplit = message.Split('$');
            if (messageSplit.Length < 1) return false;

            int minValue = 0;
            if (messageSplit.Length == 2) minValue = CF.ConvertStringToInteger(CF.GetNumbersOnly(messageSplit[1]));

            if (CF.ConvertStringToInteger(this.coverageA) < minValue)
            {
                Logging.writeLog($"The submitted Cov A ({this.coverageA}) does not meet the minimum and was raised to ({minValue})", LogFileName);
                this.coverageA = minValue.ToString();
                this.pqMessages = this.pqMessages += $"Coverage A did not meet the minimum of ({minValue}). Requoting with Coverage A minimum.{Environment.NewLine}";
                requoteCovA = true;
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Matching is ordinal and case-sensitive. An isRequote flag that is already set blocks a
        /// repeat, which prevents endless requote loops.
        /// </summary>
        private bool ShouldRequote(string message, string match, bool isRequote)
        {
            if (message.Contains(match) && !isRequote) return true;
            else return false;
        }

        /// <summary>
        /// Because &amp;&amp; binds before ||, a hit on matchA returns true whatever isRequote is.
        /// The flag only gates a hit on matchB.
        /// </summary>
        private bool ShouldRequote(string message, string matchA, string matchB, bool isRequote)
        {
            if (message.Contains(matchA) || message.Contains(matchB) && !isRequote) return true;
            else return false;
        }

        /// <summary>
        /// Maps the carrier's product code to a display name used in zero-quote text. Several codes
        /// share one name. An unknown code is returned unchanged, so fullProductName then reads
        /// like "X (X)".
        /// </summary>
        private string TranslateProductCode(string productCode)
        {
            switch (productCode)
            {
                case "HO3-35-AL":
                case "HO6-35-AL":
                    return "Palomar";

                case "HO3-16-CA":
                    return "Lloyds of London";

                case "HO3-20-FL":
                case "HO3B-20-FL":
                case "DP3-20-FL":
                case "HO6-20-FL":
                    return "Safe Harbor";

                case "HO3-11-FL":
                case "HO3B-11-FL":
                case "HO6-11-FL":
                case "DP3-11-FL":
                    return "US Coastal P&C";

                case "DP3-35-MS":
                case "HO3-35-MS":
                    return "Palomar";

                case "HO3-30-NC":
                    return "Spinnaker";

                case "DP3-01-NJ":
                case "HO3-01-NJ":
                case "HO6-01-NJ":
                    return "US Coastal";

                case "DP3-30-NJ":
                case "HO3-30-NJ":
                case "HO6-30-NJ":
                    return "Spinnaker";

                case "DP3-01-NY":
                case "HO3-01-NY":
                    return "US Coastal";

                case "DP3-30-NY":
                case "HO3-30-NY":
                    return "Spinnaker";

                case "HO3-20-SC":
                    return "Safe Harbor";

                case "HO3-30-SC":
                    return "Spinnaker";

                case "HO3-44-TX":
                    return "Inter Hannover";

                default:
                    return productCode;

            }
        }

        /// <summary>
        /// Builds the user-facing line for one error and may also append details to pqMessages or
        /// change coverage fields. The returned text always ends with a newline, so callers can
        /// concatenate several results.
        /// </summary>
        private string TranslateErrorControlMessages(string control, string text, string fullProductName = "", XDocument xmlResponse = null)
        {
            string message = "";
            string productName = "";
            if (!string.IsNullOrWhiteSpace(fullProductName)) productName = "For " + fullProductName + ", ";

            // The credit-reason lookup is not part of the control chain below, so an R301 message
            // can also get text appended by the branch that follows. If Reason or Description is
            // missing, the resulting exception is only logged.
            if (text == "R301" && xmlResponse != null)
            {
                try
                {
                    string reason = xmlResponse.Descendants().Where(p => p.Name.LocalName == "Reason").FirstOrDefault().Value;
                    message = message + "Risk Ineligible due to credit " + reason;
                    pqMessages += xmlResponse.Descendants().Where(p => p.Name.LocalName == "Description").FirstOrDefault().Value + Environment.NewLine;
                }
                catch (Exception ex)
                {
                    Logging.writeLog("There was an error getting the credit report error details: " + ex.Message, LogFileName);
                }

            }

            // Fires at most once because requoteWithPPRC is set here. It switches personal
            // property replacement cost on for the next request, and message stays empty, so only
            // a newline is returned.
            if (control == "repcost2_1" && text == "Replacement Cost - Personal Property: Risk ineligible for online binding, refer to underwriting." && !requoteWithPPRC && optionalPersonalPropertyReplacementCost == "no" && !CF.CheckQRIdMatch("QR155737556242"))
            {
                pqMessages = pqMessages + "Quote includes Personal Property Replacement cost." + Environment.NewLine;
                requoteWithPPRC = true;
                ho.OptionalPersonalPropertyReplacementCost = true;
                optionalPersonalPropertyReplacementCost = "yes";
            }
            else if (control == "NFM_DISABLED_ERR")
            {
                pqMessages = pqMessages + "VIP carrier quote." + Environment.NewLine +
                    "Per Carrier, VIP quoting can no longer be used for NFM surplus line quotes. Risk may be eligible for a suprlus quote using the carrier web site." +
                    Environment.NewLine + Environment.NewLine;

                message = "No premium available for Admitted quote. Surplus line quotes must be submitted using the carrier website.";
            }
            else if (control == "county2_1")
            {
                message = "A quote is not able to be submitted for County: " + ho.County + ". Please contact your carrier rep to see if you're eligible to submit to this area.";
            }
            else if(control == "@knockout")
            {
                Logging.writeLog("Quote was reported as a knockout.", LogFileName);
                message = message + text;
            }
            else
            {
                Logging.writeLog("ERROR CONTROL: " + control.Replace("_1", ""), LogFileName);

                // Long declines are shortened. The full text goes to pqMessages, then only the
                // part between the first and second colon is kept, cut at its first period.
                // Example: "Eligibility: Roof too old. Details follow..." becomes " Roof too old.
                // See msgs for full decline".
                if (text.Length > 120)
                {
                    pqMessages = pqMessages + text + Environment.NewLine;

                    if (text.Contains(":"))
                        text = text.Split(':')[1];

                    text = text.Split('.')[0];
                    text = text + ". See msgs for full decline";
                }

                message = message + text;
            }

            // Logs the possibly shortened text, not the full message, prefixed with the product
            // name when one was given.
            Logging.writeLog(productName + text, LogFileName);

            string fullMessage = message + Environment.NewLine;

            return fullMessage;

        }
    }
}
