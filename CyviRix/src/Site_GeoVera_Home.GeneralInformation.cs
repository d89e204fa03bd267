/*
 * Fills in an underwriting questionnaire page through the shared browser wrapper, then presses
 * Next or waits for the user to leave the page. GeneralInformation detects whether the page uses
 * drop-down lists or Yes/No radio pairs and walks the matching question list. The two helpers at
 * the bottom turn a question's visible span text into a control id. Answers come from fields of
 * the partial class, and a few blank ones are first asked of the user in a modal dialog. Any
 * "NoPage" result from the browser ends the walk with "Closed Unexpectedly".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.EllaNia;
using static CyviRix.EllaNia.QRFrontDoorClient;

namespace CyviRix
{
    public sealed partial class Site_GeoVera_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        #region Site_HOME

        /// <summary>
        /// Returns an empty string when the page has been left normally, or "Closed Unexpectedly"
        /// as soon as any browser call returns "NoPage". Questions are filled only on the first
        /// call for this object, because GeneralInformationVisited gates the whole fill. A later
        /// call goes straight to the Next/verify step and the wait loop at the end. The method
        /// reads and writes many shared fields (controlId, idPrefix, the answer fields,
        /// floodCoverage, roofAndMoistureDamageExclusion, pqMessages), so their values after a call
        /// carry into the next page methods.
        /// </summary>
        private string GeneralInformation()
        {
            // This status line runs on every call, visited or not. Its fourth argument is false,
            // while the status lines that come before a user dialog or a "verify and click" pause
            // pass true.
            infoBox.Update(browser.SafehWnd(), "General Information Page", LogFileName, false);

            if (!GeneralInformationVisited)
            {
                // The flag is set before any control is touched. A walk cut short by a "NoPage"
                // return still counts as visited, so a repeat call will not try to fill the
                // questions again.
                GeneralInformationVisited = true;

                // Layout switch. If the first row's drop-down exists (looked up with the
                // "UseRegEx" option), every question is answered by choosing an option text.
                // Otherwise the radio branch builds ids such as "...rdoYes". A page with neither
                // layout goes to the radio branch, where every lookup returns "" and is skipped.
                // Only the flood and roof acknowledgements and the optional checkboxes then act.
                if (browser.SelectListByIdExists("rptrQuestions_ctl02_ddlQuestions", new[] { "UseRegEx" }))
                {
                    // This is the pattern every question follows. Find the drop-down by the
                    // question's span text. If the result is "", the question is not on this page
                    // and is skipped silently. Otherwise select the option whose text equals the
                    // answer field, here ForeclosureBankruptcy. controlId is a shared field that
                    // is overwritten for each question, so its value only matters until the next
                    // lookup.
                    controlId = GetSelectListIdBySpanText("Has applicant, co-applicant, spouse or domestic partner had or been involved in a foreclosure, repossession, or bankruptcy during the past 5 years?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Foreclosure / Bankruptcy", LogFileName);
                        // Only the literal "NoPage" result aborts the walk. Any other result from
                        // SelectListByIdSetBySelection is ignored and the walk moves on to the
                        // next question.
                        if (browser.SelectListByIdSetBySelection(controlId, ForeclosureBankruptcy, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    controlId = GetSelectListIdBySpanText("In the past 10 years, has any applicant been convicted of any degree of the crime of arson or of any other insurance-related crime?");
                    // The same question can appear with either of two wordings. The second text is
                    // tried only when the first is not found, and both feed the same Conviction
                    // answer. This first-then-fallback lookup repeats for several questions below.
                    if (string.IsNullOrWhiteSpace(controlId)) controlId = GetSelectListIdBySpanText("Has any applicant or resident of the home been convicted of insurance fraud, arson or material misrepresentation?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        // The status text always shows the first wording, even when the fallback
                        // wording matched.
                        infoBox.Update(browser.SafehWnd(), "Setting In the past 10 years, has any applicant been convicted of any degree of the crime of arson or of any other insurance-related crime?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, Conviction, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    // Lazy prompt. The user is asked only when Lawsuit is null, whitespace or the
                    // marker "NoFile". Any other value already held is used as is, without a
                    // dialog.
                    if (string.IsNullOrWhiteSpace(Lawsuit) || Lawsuit == "NoFile")
                    {
                        infoBox.Update(browser.SafehWnd(), "Has the applicant been a plaintiff or co-plaintiff in any lawsuit, other than any divorce or family law matters, in the past five years?", LogFileName, true);

                        // The dialog preselects "No". The answer read back after ShowDialog is
                        // whatever selAnswer shows when the dialog closes, so leaving it untouched
                        // yields "No".
                        FormAnswerQuestion Question = new FormAnswerQuestion(true);
                        Question.txtMessage.Text = "Has the applicant been a plaintiff or co-plaintiff in any lawsuit, other than any divorce or family law matters, in the past five years?";
                        Question.selAnswer.SelectedItem = "No";
                        Question.TopMost = true;
                        // ShowDialog blocks this method until the user closes the dialog, so the
                        // automation pauses here. TopMost keeps the dialog above the browser
                        // window.
                        Question.ShowDialog();
                        // The answer is stored in the shared field, so the page control below and
                        // any later reader see it. Unlike Electrical and the other prompted
                        // answers further down, the Lawsuit value goes to the page without a
                        // second blank-or-"NoFile" check.
                        Lawsuit = Question.selAnswer.Text;
                        if (!string.IsNullOrWhiteSpace(Lawsuit))
                        {
                            // The answer is saved as a carrier default only when it is non-blank
                            // and the user ticked cbDefault in the dialog. Otherwise it lasts only
                            // as long as this object's field.
                            if (Question.cbDefault.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> cds = new List<QRFrontDoor.CarrierDefault>();
                                // The record's Id comes from the existing CarrierDefaults entry
                                // whose DefaultName is "Lawsuit", or 0 when there is none. For
                                // example, an existing "Lawsuit" entry with Id 42 makes this
                                // record carry 42. DefaultName and the lookup key are the same
                                // literal. Changing one without the other would stop the lookup
                                // matching, and Id would fall back to 0.
                                cds.Add(new QRFrontDoor.CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "Lawsuit",
                                    DefaultValue = Question.selAnswer.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "Lawsuit")?.Id ?? 0
                                });
                                // A one-element list is sent right away, before the answer is
                                // written to the page. The save therefore happens even if the page
                                // step that follows returns "NoPage".
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }
                        }
                        // Drops this method's reference to the dialog. Each prompt below builds a
                        // fresh FormAnswerQuestion instead of reusing one.
                        Question = null;

                    }
                    // The lawsuit control is looked up only after the prompt, so the value just
                    // chosen by the user is the one selected.
                    controlId = GetSelectListIdBySpanText("Has the applicant been a plaintiff or co-plaintiff in any lawsuit, other than any divorce or family law matters, in the past five years?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Has the applicant been a plaintiff or co-plaintiff in any lawsuit, other than any divorce or family law matters, in the past five years?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, Lawsuit, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    controlId = GetSelectListIdBySpanText("Does the dwelling have any unrepaired or unmitigated damage?");
                    // Fallback wording for the unrepaired-damage question. Both wordings are
                    // answered from UnrepairedDamage.
                    if (string.IsNullOrWhiteSpace(controlId)) controlId = GetSelectListIdBySpanText("Does the home or other structures have any unrepaired or unmitigated damage? Homes and structures must be in good condition, regardless of age.");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Does the dwelling have any unrepaired or unmitigated damage?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, UnrepairedDamage, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    // This prompt has the same shape as the Lawsuit prompt, with "Electrical" as
                    // both the field and the saved DefaultName. The dialog again preselects "No".
                    if (string.IsNullOrWhiteSpace(Electrical) || Electrical == "NoFile")
                    {
                        infoBox.Update(browser.SafehWnd(), "Does the dwelling have any electrical system other than circuit breakers?", LogFileName, true);

                        FormAnswerQuestion Question = new FormAnswerQuestion(true);
                        Question.txtMessage.Text = "Does the dwelling have any electrical system other than circuit breakers?";
                        Question.selAnswer.SelectedItem = "No";
                        Question.TopMost = true;
                        Question.ShowDialog();
                        Electrical = Question.selAnswer.Text;
                        if (!string.IsNullOrWhiteSpace(Electrical))
                        {
                            if (Question.cbDefault.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> cds = new List<QRFrontDoor.CarrierDefault>();
                                cds.Add(new QRFrontDoor.CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "Electrical",
                                    DefaultValue = Question.selAnswer.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "Electrical")?.Id ?? 0
                                });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }
                        }
                        Question = null;
                    }
                    // Second gate. If the dialog closed with a blank answer, or the field still
                    // holds "NoFile", the page question is not touched at all and keeps whatever
                    // the page already shows.
                    if (!string.IsNullOrWhiteSpace(Electrical) && Electrical != "NoFile")
                    {
                        controlId = GetSelectListIdBySpanText("Does the dwelling have any electrical system other than circuit breakers?");
                        if (!string.IsNullOrWhiteSpace(controlId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Does the dwelling have any electrical system other than circuit breakers?", LogFileName);
                            if (browser.SelectListByIdSetBySelection(controlId, Electrical, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        }
                    }

                    // Wiring prompt. It saves under DefaultName "Wiring" and is gated the same way
                    // before the page is set.
                    if (string.IsNullOrWhiteSpace(Wiring) || Wiring == "NoFile")
                    {
                        infoBox.Update(browser.SafehWnd(), "Does the dwelling have any wiring type other than copper wiring or eligible modified aluminum wiring?", LogFileName, true);

                        FormAnswerQuestion Question = new FormAnswerQuestion(true);
                        Question.txtMessage.Text = "Does the dwelling have any wiring type other than copper wiring or eligible modified aluminum wiring?";
                        Question.selAnswer.SelectedItem = "No";
                        Question.TopMost = true;
                        Question.ShowDialog();
                        Wiring = Question.selAnswer.Text;
                        if (!string.IsNullOrWhiteSpace(Wiring))
                        {
                            if (Question.cbDefault.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> cds = new List<QRFrontDoor.CarrierDefault>();
                                cds.Add(new QRFrontDoor.CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "Wiring",
                                    DefaultValue = Question.selAnswer.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "Wiring")?.Id ?? 0
                                });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }
                        }
                        Question = null;
                    }
                    // The wiring control is looked up only once the answer is usable, so an
                    // unanswered dialog skips both the lookup and the status line.
                    if (!string.IsNullOrWhiteSpace(Wiring) && Wiring != "NoFile")
                    {
                        controlId = GetSelectListIdBySpanText("Does the dwelling have any wiring type other than copper wiring or eligible modified aluminum wiring?");
                        if (!string.IsNullOrWhiteSpace(controlId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Does the dwelling have any wiring type other than copper wiring or eligible modified aluminum wiring?", LogFileName);
                            if (browser.SelectListByIdSetBySelection(controlId, Wiring, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                    controlId = GetSelectListIdBySpanText("Is the property located on more than 5 acres?");
                    // Some pages say "home" instead of "property" in this question. Either wording
                    // is answered from FiveAcres.
                    if (string.IsNullOrWhiteSpace(controlId)) controlId = GetSelectListIdBySpanText("Is the home located on more than 5 acres?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Is the property located on more than 5 acres?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, FiveAcres, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                    }
                    // Single-wording question. If the page words it differently,
                    // GetSelectListIdBySpanText returns "" and the question is left as the page
                    // has it.
                    controlId = GetSelectListIdBySpanText("Are there any uncorrected fire code violations?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Any uncorrected fire code violations?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, UncorrectedFireCodeViolations, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    controlId = GetSelectListIdBySpanText("Is property a converted commercial building or unconventional in design?");
                    // The fallback wording is a different, broader question about unconventional
                    // construction, but it is answered with the same ConvertedBuilding value.
                    if (string.IsNullOrWhiteSpace(controlId)) controlId = GetSelectListIdBySpanText("Is the home of unconventional construction including log homes, do-it-yourself, dome, shell, or homes using unconventional parts or not meeting building codes?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Is property a converted commercial building or unconventional in design?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, ConvertedBuilding, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    // Condemned-property prompt. It saves under DefaultName "PropertyCondemned"
                    // and sets the page only when the answer is neither blank nor "NoFile".
                    if (string.IsNullOrWhiteSpace(PropertyCondemned) || PropertyCondemned == "NoFile")
                    {
                        infoBox.Update(browser.SafehWnd(), "Is the property condemned or without public utility services?", LogFileName, true);

                        FormAnswerQuestion Question = new FormAnswerQuestion(true);
                        Question.txtMessage.Text = "Is the property condemned or without public utility services?";
                        Question.selAnswer.SelectedItem = "No";
                        Question.TopMost = true;
                        Question.ShowDialog();
                        PropertyCondemned = Question.selAnswer.Text;
                        if (!string.IsNullOrWhiteSpace(PropertyCondemned))
                        {
                            if (Question.cbDefault.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> cds = new List<QRFrontDoor.CarrierDefault>();
                                cds.Add(new QRFrontDoor.CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "PropertyCondemned",
                                    DefaultValue = Question.selAnswer.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "PropertyCondemned")?.Id ?? 0
                                });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }
                        }
                        Question = null;
                    }
                    if (!string.IsNullOrWhiteSpace(PropertyCondemned) && PropertyCondemned != "NoFile")
                    {
                        controlId = GetSelectListIdBySpanText("Is the property condemned or without public utility services?");
                        if (!string.IsNullOrWhiteSpace(controlId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Is the property condemned or without public utility services?", LogFileName);
                            if (browser.SelectListByIdSetBySelection(controlId, PropertyCondemned, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                    controlId = GetSelectListIdBySpanText("Is the dwelling under course of construction, renovation or reconstruction?");
                    if (string.IsNullOrWhiteSpace(controlId)) controlId = GetSelectListIdBySpanText("Is the dwelling under course of construction, renovation or reconstruction?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Is the dwelling under course of construction, renovation or reconstruction?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, underConstruction, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    // The field and saved default are named YearRoundPond, while the dialog asks
                    // about any body of water other than a swimming pool. The name and the text
                    // are linked only here.
                    if (string.IsNullOrWhiteSpace(YearRoundPond) || YearRoundPond == "NoFile")
                    {
                        infoBox.Update(browser.SafehWnd(), "Is there any body of water on the property other than a swimming pool?", LogFileName, true);

                        FormAnswerQuestion Question = new FormAnswerQuestion(true);
                        Question.txtMessage.Text = "Is there any body of water on the property other than a swimming pool?";
                        Question.selAnswer.SelectedItem = "No";
                        Question.TopMost = true;
                        Question.ShowDialog();
                        YearRoundPond = Question.selAnswer.Text;
                        if (!string.IsNullOrWhiteSpace(YearRoundPond))
                        {
                            if (Question.cbDefault.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> cds = new List<QRFrontDoor.CarrierDefault>();
                                cds.Add(new QRFrontDoor.CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "YearRoundPond",
                                    DefaultValue = Question.selAnswer.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "YearRoundPond")?.Id ?? 0
                                });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }
                        }
                        Question = null;
                    }
                    if (!string.IsNullOrWhiteSpace(YearRoundPond) && YearRoundPond != "NoFile")
                    {
                        controlId = GetSelectListIdBySpanText("Is there any body of water on the property other than a swimming pool?");
                        // The fallback wording is tried only after the prompt gate has passed, so
                        // with an unusable answer neither wording is searched for.
                        if (string.IsNullOrWhiteSpace(controlId)) controlId = GetSelectListIdBySpanText("Is there any body of water owned and located on the insured property other than a swimming pool?");
                        if (!string.IsNullOrWhiteSpace(controlId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Is there any body of water on the property other than a swimming pool?", LogFileName);
                            if (browser.SelectListByIdSetBySelection(controlId, YearRoundPond, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        }
                    }

                    // The status text for this question has no "Setting" prefix, unlike the
                    // others. The answer comes from boarding.
                    controlId = GetSelectListIdBySpanText("Is the property used as a fraternity/sorority house or boarding home?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Is the property used as a fraternity/sorority house or boarding home?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, boarding, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    controlId = GetSelectListIdBySpanText("Any business conducted on premises (including day/child care, farming, etc.)?");
                    // Fallback wording about business or farm exposure. Both wordings use
                    // businessOnPremises.
                    if (string.IsNullOrWhiteSpace(controlId)) controlId = GetSelectListIdBySpanText("Does the home have a business or farm exposure?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Any business conducted on premises (including day/child care, farming, etc.)", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, businessOnPremises, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    // In the drop-down layout, CoverageDeclined answers this
                    // misrepresentation-cancellation question. In the radio layout the same field
                    // answers a different question about coverage declined, cancelled or
                    // non-renewed in the last 3 years.
                    controlId = GetSelectListIdBySpanText("Has the applicant, co-applicant, spouse or domestic partner been cancelled or nonrenewed for material misrepresentation on an application for insurance or on an insurance claim in the past 5 years?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Has the applicant, co-applicant, spouse or domestic partner been cancelled or nonrenewed for material misrepresentation on an application for insurance or on an insurance claim in the past 5 years?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, CoverageDeclined, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    controlId = GetSelectListIdBySpanText("Does applicant have known vicious dogs (including Doberman, pit bull, etc.)?");
                    // The long fallback text must match the page's span text for SpanByTextGetId
                    // to find it, breed list and punctuation included.
                    if (string.IsNullOrWhiteSpace(controlId)) controlId = GetSelectListIdBySpanText("Does the home have vicious dogs including Chows, Doberman Pinschers, Pit Bulls, Rottweilers, Staffordshire Terriers, American Staffordshire Terrier, Wolf Hybrids, or any mix or variation of these breeds, any dog with a history of biting?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Does applicant have known vicious dogs?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, ViciousDog, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                    }
                    controlId = GetSelectListIdBySpanText("Does the applicant own or keep animals other than domestic pets?");
                    // Fallback wording naming exotic, farm or saddle animals. Both wordings use
                    // FarmAnimals.
                    if (string.IsNullOrWhiteSpace(controlId)) controlId = GetSelectListIdBySpanText("Does the home have exotic animals, farm or saddle animals?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Does the applicant own or keep animals other than domestic pets?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, FarmAnimals, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                    }

                    // Other-structures prompt, saved under DefaultName "OtherStructures" and gated
                    // before the page control is set.
                    if (string.IsNullOrWhiteSpace(OtherStructures) || OtherStructures == "NoFile")
                    {
                        infoBox.Update(browser.SafehWnd(), "Are there other structures on the property?", LogFileName, true);

                        FormAnswerQuestion Question = new FormAnswerQuestion(true);
                        Question.txtMessage.Text = "Are there other structures on the property?";
                        Question.selAnswer.SelectedItem = "No";
                        Question.TopMost = true;
                        Question.ShowDialog();
                        OtherStructures = Question.selAnswer.Text;
                        if (!string.IsNullOrWhiteSpace(OtherStructures))
                        {
                            if (Question.cbDefault.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> cds = new List<QRFrontDoor.CarrierDefault>();
                                cds.Add(new QRFrontDoor.CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "OtherStructures",
                                    DefaultValue = Question.selAnswer.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "OtherStructures")?.Id ?? 0
                                });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }
                        }
                        Question = null;
                    }
                    if (!string.IsNullOrWhiteSpace(OtherStructures) && OtherStructures != "NoFile")
                    {
                        controlId = GetSelectListIdBySpanText("Are there other structures on the property?");
                        if (!string.IsNullOrWhiteSpace(controlId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Are there other structures on the property?", LogFileName);
                            if (browser.SelectListByIdSetBySelection(controlId, OtherStructures, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        }
                    }

                    // No field is consulted here. Whenever this question is present it is answered
                    // with the literal "No". The mobile-home, insurer-lawsuit, airpark and
                    // historical-designation questions below are fixed to "No" the same way.
                    controlId = GetSelectListIdBySpanText("Does the home have multiple dwellings on the same parcel with the same address?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting  Does the home have multiple dwellings on the same parcel with the same address?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, "No", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    // The rental question is answered from OtherResidence.
                    controlId = GetSelectListIdBySpanText("Is any part of the residence premises rented to others?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Is any part of the residence premises rented to others?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, OtherResidence, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    controlId = GetSelectListIdBySpanText("Is the home located entirely or partially over water?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Is the home located entirely or partially over water?", LogFileName);
                        // The over-water question is answered from OverWater. It has only one
                        // wording and no prompt, so a missing question or an empty field gets no
                        // special handling here.
                        if (browser.SelectListByIdSetBySelection(controlId, OverWater, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    controlId = GetSelectListIdBySpanText("Does the dwelling have any polybutylene pipes?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Polybutylene Plumbing?", LogFileName);
                        // The polybutylene question has one wording and is answered from
                        // PolybutylenePlumbing.
                        if (browser.SelectListByIdSetBySelection(controlId, PolybutylenePlumbing, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                    }

                    controlId = GetSelectListIdBySpanText("Is the dwelling a mobile, modular, or pre-fabricated home?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Is the dwelling a mobile, modular, or pre-fabricated home? ", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, "No", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    controlId = GetSelectListIdBySpanText("Has applicant(s) been a named plaintiff in a lawsuit against an auto or homeowners insurance company in the last 5 years?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Has applicant(s) been a named plaintiff in a lawsuit against an auto or homeowners insurance company in the last 5 years?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, "No", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    controlId = GetSelectListIdBySpanText("Is the home located in a fly in-fly out / airpark community?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Is the home located in a fly in-fly out / airpark community?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, "No", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    controlId = GetSelectListIdBySpanText("Does the home have a historical designation?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Does the home have a historical designation?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, "No", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    controlId = GetSelectListIdBySpanText("Are there any smokers in the household?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Are there any smokers in the household?", LogFileName);
                        // Smokers is used as it stands, without a prompt or a "NoFile" check.
                        if (browser.SelectListByIdSetBySelection(controlId, Smokers, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                    }

                    controlId = GetSelectListIdBySpanText("Does the home have unfenced/unprotected swimming pools or hot tubs? See help tip for gated community requirements.");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Does the home have unfenced/unprotected swimming pools or hot tubs? See help tip for gated community requirements.", LogFileName);
                        // The lookup text includes the trailing help-tip sentence, so the whole
                        // span text has to match for the pool question to be found.
                        if (browser.SelectListByIdSetBySelection(controlId, UnfencedPool, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    controlId = GetSelectListIdBySpanText("Does the dwelling include more than 10% of the following siding material types in total: Asbestos, EIFS, Log, and/or Adobe?");
                    // The siding question has two wordings in this layout. The radio branch
                    // searches only for the second one. Both are answered from WoodSiding.
                    if (string.IsNullOrWhiteSpace(controlId)) controlId = GetSelectListIdBySpanText("Does the siding of the house include any of the following: wood shake, masonite, EIFS, log, or >30% asbestos/cement?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Does the siding of the house include any of the following: wood shake, masonite, EIFS, log, or >30% asbestos/cement?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, WoodSiding, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    // This roof-material question is looked up only in the drop-down layout, and
                    // it is answered from RubberRoof.
                    controlId = GetSelectListIdBySpanText("Does the dwelling roof area include more than 10% of the following roof material types in total: Asbestos, Tin, Copper, Rubber, and Foam?");
                    if (!string.IsNullOrWhiteSpace(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Does the dwelling roof area include more than 10% of the following roof material types in total: Asbestos, Tin, Copper, Rubber, and Foam?", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, RubberRoof, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                    }

                    // floodCoverage is a bool, not a string answer. The dialog appears only while
                    // it is false and preselects "Yes".
                    if (!floodCoverage)
                    {
                        infoBox.Update(browser.SafehWnd(), "Applicant acknowledges this policy excludes flood coverage.", LogFileName, true);

                        FormAnswerQuestion Question = new FormAnswerQuestion(true);
                        Question.txtMessage.Text = "Applicant acknowledges this policy excludes flood coverage.";
                        Question.selAnswer.SelectedItem = "Yes";
                        Question.TopMost = true;
                        Question.ShowDialog();
                        // Only the exact text "Yes" sets the flag. Any other answer leaves it
                        // false, so the checkbox is not ticked. Because the save sits inside the
                        // flag check, only a "Yes" can ever be stored as the "FloodCoverage"
                        // default.
                        if (Question.selAnswer.Text == "Yes") floodCoverage = true;
                        if (floodCoverage)
                        {
                            if (Question.cbDefault.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> cds = new List<QRFrontDoor.CarrierDefault>();
                                cds.Add(new QRFrontDoor.CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "FloodCoverage",
                                    DefaultValue = Question.selAnswer.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FloodCoverage")?.Id ?? 0
                                });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }
                        }
                        Question = null;
                    }
                    if (floodCoverage)
                    {
                        infoBox.Update(browser.SafehWnd(), "Applicant acknowledges this policy excludes flood coverage.", LogFileName);
                        // The acknowledgement checkbox is found by the fixed id
                        // "chkFloodExclusion", not through span text. If the flag was already true
                        // on entry, this tick happens with no dialog.
                        if (browser.CheckBoxByIdCheck("chkFloodExclusion", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    // When handsFree is set, no dialog is shown. The exclusion is accepted
                    // automatically and a note is added to pqMessages so the user can see it was
                    // done on their behalf.
                    if (!roofAndMoistureDamageExclusion)
                    {
                        if (!handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Roof And Interior And Exterior Moisture Damage Exclusion", LogFileName, true);

                            FormAnswerQuestion Question = new FormAnswerQuestion(true);
                            Question.txtMessage.Text = "Applicant acknowledges that this policy has a Roof and Interior and Exterior Moisture Damage Exclusion endorsement.";
                            Question.selAnswer.SelectedItem = "Yes";
                            Question.TopMost = true;
                            Question.ShowDialog();
                            // As with flood, only "Yes" sets the flag, and only then can the
                            // "RoofAndMoistureDamageExclusion" default be saved.
                            if (Question.selAnswer.Text == "Yes") roofAndMoistureDamageExclusion = true;
                            if (roofAndMoistureDamageExclusion)
                            {
                                if (Question.cbDefault.Checked)
                                {
                                    List<QRFrontDoor.CarrierDefault> cds = new List<QRFrontDoor.CarrierDefault>();
                                    cds.Add(new QRFrontDoor.CarrierDefault()
                                    {
                                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "RoofAndMoistureDamageExclusion",
                                        DefaultValue = Question.selAnswer.Text,
                                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "RoofAndMoistureDamageExclusion")?.Id ?? 0
                                    });
                                    QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                                }
                            }
                            Question = null;
                        }
                        else
                        {
                            roofAndMoistureDamageExclusion = true;
                            // pqMessages is appended to rather than replaced. Each note ends with
                            // Environment.NewLine, so several such messages stack up one per line.
                            pqMessages += "Roof And Interior And Exterior Moisture Damage Exclusion checked in order to complete the quote." + Environment.NewLine;
                        }
                    }
                    if (roofAndMoistureDamageExclusion)
                    {
                        infoBox.Update(browser.SafehWnd(), "Applicant acknowledges that this policy has a Roof and Interior and Exterior Moisture Damage Exclusion endorsement", LogFileName);
                        // The roof exclusion is ticked by the fixed id "chkRoofExclusion". For the
                        // drop-down layout the same flag is checked again after this branch ends.
                        if (browser.CheckBoxByIdCheck("chkRoofExclusion", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }
                else
                {
                    // Radio layout. The helper returns a prefix ending in "rdo", and the answer
                    // text is appended to name the radio to click. For example, a prefix of
                    // "rptrQuestions_ctl03_rdo" and ForeclosureBankruptcy = "No" give
                    // "rptrQuestions_ctl03_rdoNo". Answer fields must therefore hold exactly the
                    // id suffixes; any other spelling names a different id.
                    idPrefix = GetRadioButtonIdBySpanText("Has applicant, co-applicant, spouse or domestic partner had or been involved in a foreclosure, repossession, or bankruptcy during the past 5 years?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{ForeclosureBankruptcy}";
                        infoBox.Update(browser.SafehWnd(), "Setting Foreclosure / Bankruptcy", LogFileName);
                        // Clicking the radio is the only action per question. As in the drop-down
                        // branch, only a "NoPage" result stops the walk.
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    idPrefix = GetRadioButtonIdBySpanText("In the past 10 years, has any applicant been convicted of any degree of the crime of arson or of any other insurance-related crime?");
                    if (string.IsNullOrWhiteSpace(idPrefix)) idPrefix = GetRadioButtonIdBySpanText("Has any applicant or resident of the home been convicted of insurance fraud, arson or material misrepresentation?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{Conviction}";
                        infoBox.Update(browser.SafehWnd(), "Setting In the past 10 years, has any applicant been convicted of any degree of the crime of arson or of any other insurance-related crime?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    // The two layout branches are exclusive, so within one call the lawsuit prompt
                    // appears at most once, here or in the drop-down branch.
                    if (string.IsNullOrWhiteSpace(Lawsuit) || Lawsuit == "NoFile")
                    {
                        infoBox.Update(browser.SafehWnd(), "Has the applicant been a plaintiff or co-plaintiff in any lawsuit, other than any divorce or family law matters, in the past five years?", LogFileName, true);

                        FormAnswerQuestion Question = new FormAnswerQuestion(true);
                        Question.txtMessage.Text = "Has the applicant been a plaintiff or co-plaintiff in any lawsuit, other than any divorce or family law matters, in the past five years?";
                        Question.selAnswer.SelectedItem = "No";
                        Question.TopMost = true;
                        Question.ShowDialog();
                        Lawsuit = Question.selAnswer.Text;
                        if (!string.IsNullOrWhiteSpace(Lawsuit))
                        {
                            if (Question.cbDefault.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> cds = new List<QRFrontDoor.CarrierDefault>();
                                cds.Add(new QRFrontDoor.CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "Lawsuit",
                                    DefaultValue = Question.selAnswer.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "Lawsuit")?.Id ?? 0
                                });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }
                        }
                        Question = null;
                    }
                    idPrefix = GetRadioButtonIdBySpanText("Has the applicant been a plaintiff or co-plaintiff in any lawsuit, other than any divorce or family law matters, in the past five years?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        // If Lawsuit is blank after the dialog, the composed id is just the bare
                        // prefix ending in "rdo".
                        controlId = $"{idPrefix}{Lawsuit}";
                        infoBox.Update(browser.SafehWnd(), "Setting Has the applicant been a plaintiff or co-plaintiff in any lawsuit, other than any divorce or family law matters, in the past five years?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    idPrefix = GetRadioButtonIdBySpanText("Does the dwelling have any unrepaired or unmitigated damage?");
                    if (string.IsNullOrWhiteSpace(idPrefix)) idPrefix = GetRadioButtonIdBySpanText("Does the home or other structures have any unrepaired or unmitigated damage? Homes and structures must be in good condition, regardless of age.");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{UnrepairedDamage}";
                        infoBox.Update(browser.SafehWnd(), "Setting Does the dwelling have any unrepaired or unmitigated damage?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    if (string.IsNullOrWhiteSpace(Electrical) || Electrical == "NoFile")
                    {
                        infoBox.Update(browser.SafehWnd(), "Does the dwelling have any electrical system other than circuit breakers?", LogFileName, true);

                        FormAnswerQuestion Question = new FormAnswerQuestion(true);
                        Question.txtMessage.Text = "Does the dwelling have any electrical system other than circuit breakers?";
                        Question.selAnswer.SelectedItem = "No";
                        Question.TopMost = true;
                        Question.ShowDialog();
                        Electrical = Question.selAnswer.Text;
                        if (!string.IsNullOrWhiteSpace(Electrical))
                        {
                            if (Question.cbDefault.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> cds = new List<QRFrontDoor.CarrierDefault>();
                                cds.Add(new QRFrontDoor.CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "Electrical",
                                    DefaultValue = Question.selAnswer.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "Electrical")?.Id ?? 0
                                });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }
                        }
                        Question = null;
                    }
                    if (!string.IsNullOrWhiteSpace(Electrical) && Electrical != "NoFile")
                    {
                        // The prefix lookup sits inside the usable-answer gate, so a blank or
                        // "NoFile" Electrical value skips both the lookup and the click.
                        idPrefix = GetRadioButtonIdBySpanText("Does the dwelling have any electrical system other than circuit breakers?");
                        if (!string.IsNullOrWhiteSpace(idPrefix))
                        {
                            controlId = $"{idPrefix}{Electrical}";
                            infoBox.Update(browser.SafehWnd(), "Setting Does the dwelling have any electrical system other than circuit breakers?", LogFileName);
                            if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        }
                    }

                    if (string.IsNullOrWhiteSpace(Wiring) || Wiring == "NoFile")
                    {
                        infoBox.Update(browser.SafehWnd(), "Does the dwelling have any wiring type other than copper wiring or eligible modified aluminum wiring?", LogFileName, true);

                        FormAnswerQuestion Question = new FormAnswerQuestion(true);
                        Question.txtMessage.Text = "Does the dwelling have any wiring type other than copper wiring or eligible modified aluminum wiring?";
                        Question.selAnswer.SelectedItem = "No";
                        Question.TopMost = true;
                        Question.ShowDialog();
                        Wiring = Question.selAnswer.Text;
                        if (!string.IsNullOrWhiteSpace(Wiring))
                        {
                            if (Question.cbDefault.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> cds = new List<QRFrontDoor.CarrierDefault>();
                                cds.Add(new QRFrontDoor.CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "Wiring",
                                    DefaultValue = Question.selAnswer.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "Wiring")?.Id ?? 0
                                });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }
                        }
                        Question = null;
                    }
                    if (!string.IsNullOrWhiteSpace(Wiring) && Wiring != "NoFile")
                    {
                        idPrefix = GetRadioButtonIdBySpanText("Does the dwelling have any wiring type other than copper wiring or eligible modified aluminum wiring?");
                        if (!string.IsNullOrWhiteSpace(idPrefix))
                        {
                            // For example, Wiring = "Yes" appended to a prefix
                            // "rptrQuestions_ctl09_rdo" clicks "rptrQuestions_ctl09_rdoYes".
                            controlId = $"{idPrefix}{Wiring}";
                            infoBox.Update(browser.SafehWnd(), "Setting Does the dwelling have any wiring type other than copper wiring or eligible modified aluminum wiring?", LogFileName);
                            if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                    idPrefix = GetRadioButtonIdBySpanText("Is the property located on more than 5 acres?");
                    // Fallback wording, the same pair as in the drop-down branch. Both are
                    // answered from FiveAcres.
                    if (string.IsNullOrWhiteSpace(idPrefix)) idPrefix = GetRadioButtonIdBySpanText("Is the home located on more than 5 acres?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{FiveAcres}";
                        infoBox.Update(browser.SafehWnd(), "Setting Is the property located on more than 5 acres?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                    }
                    idPrefix = GetRadioButtonIdBySpanText("Are there any uncorrected fire code violations?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{UncorrectedFireCodeViolations}";
                        infoBox.Update(browser.SafehWnd(), "Setting Any uncorrected fire code violations?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    idPrefix = GetRadioButtonIdBySpanText("Is property a converted commercial building or unconventional in design?");
                    // Same two wordings as the drop-down branch, both answered from
                    // ConvertedBuilding.
                    if (string.IsNullOrWhiteSpace(idPrefix)) idPrefix = GetRadioButtonIdBySpanText("Is the home of unconventional construction including log homes, do-it-yourself, dome, shell, or homes using unconventional parts or not meeting building codes?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{ConvertedBuilding}";
                        infoBox.Update(browser.SafehWnd(), "Setting Is property a converted commercial building or unconventional in design?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    if (string.IsNullOrWhiteSpace(PropertyCondemned) || PropertyCondemned == "NoFile")
                    {
                        infoBox.Update(browser.SafehWnd(), "Is the property condemned or without public utility services?", LogFileName, true);

                        FormAnswerQuestion Question = new FormAnswerQuestion(true);
                        Question.txtMessage.Text = "Is the property condemned or without public utility services?";
                        Question.selAnswer.SelectedItem = "No";
                        Question.TopMost = true;
                        Question.ShowDialog();
                        PropertyCondemned = Question.selAnswer.Text;
                        if (!string.IsNullOrWhiteSpace(PropertyCondemned))
                        {
                            if (Question.cbDefault.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> cds = new List<QRFrontDoor.CarrierDefault>();
                                cds.Add(new QRFrontDoor.CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "PropertyCondemned",
                                    DefaultValue = Question.selAnswer.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "PropertyCondemned")?.Id ?? 0
                                });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }
                        }
                        Question = null;
                    }
                    if (!string.IsNullOrWhiteSpace(PropertyCondemned) && PropertyCondemned != "NoFile")
                    {
                        idPrefix = GetRadioButtonIdBySpanText("Is the property condemned or without public utility services?");
                        if (!string.IsNullOrWhiteSpace(idPrefix))
                        {
                            // The answer value becomes part of the element id here, so a value
                            // with surrounding spaces would also change the id that is clicked.
                            controlId = $"{idPrefix}{PropertyCondemned}";
                            infoBox.Update(browser.SafehWnd(), "Setting Is the property condemned or without public utility services?", LogFileName);
                            if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                    idPrefix = GetRadioButtonIdBySpanText("Is the dwelling under course of construction, renovation or reconstruction?");
                    // The radio layout falls back to a shorter wording about construction or major
                    // renovation. Both wordings use underConstruction.
                    if (string.IsNullOrWhiteSpace(idPrefix)) idPrefix = GetRadioButtonIdBySpanText("Is the home under construction or major renovation?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{underConstruction}";
                        infoBox.Update(browser.SafehWnd(), "Setting Is the dwelling under course of construction, renovation or reconstruction?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    if (string.IsNullOrWhiteSpace(YearRoundPond) || YearRoundPond == "NoFile")
                    {
                        infoBox.Update(browser.SafehWnd(), "Is there any body of water on the property other than a swimming pool?", LogFileName, true);

                        FormAnswerQuestion Question = new FormAnswerQuestion(true);
                        Question.txtMessage.Text = "Is there any body of water on the property other than a swimming pool?";
                        Question.selAnswer.SelectedItem = "No";
                        Question.TopMost = true;
                        Question.ShowDialog();
                        YearRoundPond = Question.selAnswer.Text;
                        if (!string.IsNullOrWhiteSpace(YearRoundPond))
                        {
                            if (Question.cbDefault.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> cds = new List<QRFrontDoor.CarrierDefault>();
                                cds.Add(new QRFrontDoor.CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "YearRoundPond",
                                    DefaultValue = Question.selAnswer.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "YearRoundPond")?.Id ?? 0
                                });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }
                        }
                        Question = null;
                    }
                    if (!string.IsNullOrWhiteSpace(YearRoundPond) && YearRoundPond != "NoFile")
                    {
                        idPrefix = GetRadioButtonIdBySpanText("Is there any body of water on the property other than a swimming pool?");
                        // The second body-of-water wording is searched for only after the first
                        // fails and only when YearRoundPond is usable.
                        if (string.IsNullOrWhiteSpace(idPrefix)) idPrefix = GetRadioButtonIdBySpanText("Is there any body of water owned and located on the insured property other than a swimming pool?");
                        if (!string.IsNullOrWhiteSpace(idPrefix))
                        {
                            controlId = $"{idPrefix}{YearRoundPond}";
                            infoBox.Update(browser.SafehWnd(), "Setting Is there any body of water on the property other than a swimming pool?", LogFileName);
                            if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        }
                    }

                    idPrefix = GetRadioButtonIdBySpanText("Is the property used as a fraternity/sorority house or boarding home?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{boarding}";
                        infoBox.Update(browser.SafehWnd(), "Is the property used as a fraternity/sorority house or boarding home?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    idPrefix = GetRadioButtonIdBySpanText("Any business conducted on premises (including day/child care, farming, etc.)?");
                    if (string.IsNullOrWhiteSpace(idPrefix)) idPrefix = GetRadioButtonIdBySpanText("Does the home have a business or farm exposure?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{businessOnPremises}";
                        infoBox.Update(browser.SafehWnd(), "Setting Any business conducted on premises (including day/child care, farming, etc.)", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    // This is the radio-layout question that CoverageDeclined answers. Its wording
                    // differs from the misrepresentation question used in the drop-down walk.
                    idPrefix = GetRadioButtonIdBySpanText("Any coverage declined, cancelled, or non-renewed in the last 3 years?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{CoverageDeclined}";
                        infoBox.Update(browser.SafehWnd(), "Setting Any coverage declined, cancelled, or non-renewed in the last 3 years?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    idPrefix = GetRadioButtonIdBySpanText("Does applicant have known vicious dogs (including Doberman, pit bull, etc.)?");
                    // The same long vicious-dog fallback text as in the drop-down branch. It must
                    // match the page span exactly for the helper to find the row.
                    if (string.IsNullOrWhiteSpace(idPrefix)) idPrefix = GetRadioButtonIdBySpanText("Does the home have vicious dogs including Chows, Doberman Pinschers, Pit Bulls, Rottweilers, Staffordshire Terriers, American Staffordshire Terrier, Wolf Hybrids, or any mix or variation of these breeds, any dog with a history of biting?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{ViciousDog}";
                        infoBox.Update(browser.SafehWnd(), "Setting Does applicant have known vicious dogs?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    idPrefix = GetRadioButtonIdBySpanText("Does the applicant own or keep animals other than domestic pets?");
                    if (string.IsNullOrWhiteSpace(idPrefix)) idPrefix = GetRadioButtonIdBySpanText("Does the home have exotic animals, farm or saddle animals?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{FarmAnimals}";
                        infoBox.Update(browser.SafehWnd(), "Setting Does the applicant own or keep animals other than domestic pets?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    if (string.IsNullOrWhiteSpace(OtherStructures) || OtherStructures == "NoFile")
                    {
                        infoBox.Update(browser.SafehWnd(), "Are there other structures on the property?", LogFileName, true);

                        FormAnswerQuestion Question = new FormAnswerQuestion(true);
                        Question.txtMessage.Text = "Are there other structures on the property?";
                        Question.selAnswer.SelectedItem = "No";
                        Question.TopMost = true;
                        Question.ShowDialog();
                        OtherStructures = Question.selAnswer.Text;
                        if (!string.IsNullOrWhiteSpace(OtherStructures))
                        {
                            if (Question.cbDefault.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> cds = new List<QRFrontDoor.CarrierDefault>();
                                cds.Add(new QRFrontDoor.CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "OtherStructures",
                                    DefaultValue = Question.selAnswer.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "OtherStructures")?.Id ?? 0
                                });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }
                        }
                        Question = null;
                    }
                    if (!string.IsNullOrWhiteSpace(OtherStructures) && OtherStructures != "NoFile")
                    {
                        idPrefix = GetRadioButtonIdBySpanText("Are there other structures on the property?");
                        if (!string.IsNullOrWhiteSpace(idPrefix))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Are there other structures on the property?", LogFileName);
                            // Here the status line comes before the id is composed. The click
                            // still uses the prefix plus OtherStructures, like the other
                            // questions.
                            controlId = $"{idPrefix}{OtherStructures}";
                            if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                    idPrefix = GetRadioButtonIdBySpanText("Does the home have multiple dwellings on the same parcel with the same address?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        // The literal "No" suffix clicks the row's No radio without consulting any
                        // field. The next four questions are fixed the same way.
                        controlId = $"{idPrefix}No";
                        infoBox.Update(browser.SafehWnd(), "Setting  Does the home have multiple dwellings on the same parcel with the same address?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    idPrefix = GetRadioButtonIdBySpanText("Is any part of the residence premises rented to others?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{OtherResidence}";
                        infoBox.Update(browser.SafehWnd(), "Setting Is any part of the residence premises rented to others?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    idPrefix = GetRadioButtonIdBySpanText("Is the home located entirely or partially over water?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{OverWater}";
                        infoBox.Update(browser.SafehWnd(), "Setting Is the home located entirely or partially over water?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    idPrefix = GetRadioButtonIdBySpanText("Does the dwelling have any polybutylene pipes?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{PolybutylenePlumbing}";
                        infoBox.Update(browser.SafehWnd(), "Setting Polybutylene Plumbing?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    idPrefix = GetRadioButtonIdBySpanText("Is the dwelling a mobile, modular, or pre-fabricated home?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}No";
                        infoBox.Update(browser.SafehWnd(), "Setting Is the dwelling a mobile, modular, or pre-fabricated home? ", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    idPrefix = GetRadioButtonIdBySpanText("Has applicant(s) been a named plaintiff in a lawsuit against an auto or homeowners insurance company in the last 5 years?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}No";
                        infoBox.Update(browser.SafehWnd(), "Setting Has applicant(s) been a named plaintiff in a lawsuit against an auto or homeowners insurance company in the last 5 years?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    idPrefix = GetRadioButtonIdBySpanText("Is the home located in a fly in-fly out / airpark community?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}No";
                        infoBox.Update(browser.SafehWnd(), "Setting Is the home located in a fly in-fly out / airpark community?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    idPrefix = GetRadioButtonIdBySpanText("Does the home have a historical designation?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}No";
                        infoBox.Update(browser.SafehWnd(), "Setting Does the home have a historical designation?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    idPrefix = GetRadioButtonIdBySpanText("Are there any smokers in the household?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{Smokers}";
                        infoBox.Update(browser.SafehWnd(), "Setting Are there any smokers in the household?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    idPrefix = GetRadioButtonIdBySpanText("Does the home have unfenced/unprotected swimming pools or hot tubs? See help tip for gated community requirements.");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{UnfencedPool}";
                        infoBox.Update(browser.SafehWnd(), "Setting Does the home have unfenced/unprotected swimming pools or hot tubs? See help tip for gated community requirements.", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    // Only the second siding wording is searched for in this layout.
                    idPrefix = GetRadioButtonIdBySpanText("Does the siding of the house include any of the following: wood shake, masonite, EIFS, log, or >30% asbestos/cement?");
                    if (!string.IsNullOrWhiteSpace(idPrefix))
                    {
                        controlId = $"{idPrefix}{WoodSiding}";
                        infoBox.Update(browser.SafehWnd(), "Setting Does the siding of the house include any of the following: wood shake, masonite, EIFS, log, or >30% asbestos/cement?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    // Flood acknowledgement for the radio layout. The roof exclusion for this
                    // layout is handled after the branch, in the block shared by both layouts.
                    if (!floodCoverage)
                    {
                        infoBox.Update(browser.SafehWnd(), "Applicant acknowledges this policy excludes flood coverage.", LogFileName, true);

                        FormAnswerQuestion Question = new FormAnswerQuestion(true);
                        Question.txtMessage.Text = "Applicant acknowledges this policy excludes flood coverage.";
                        Question.selAnswer.SelectedItem = "Yes";
                        Question.TopMost = true;
                        Question.ShowDialog();
                        if (Question.selAnswer.Text == "Yes") floodCoverage = true;
                        if (floodCoverage)
                        {
                            if (Question.cbDefault.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> cds = new List<QRFrontDoor.CarrierDefault>();
                                cds.Add(new QRFrontDoor.CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "FloodCoverage",
                                    DefaultValue = Question.selAnswer.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FloodCoverage")?.Id ?? 0
                                });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }
                        }
                        Question = null;
                    }
                    if (floodCoverage)
                    {
                        infoBox.Update(browser.SafehWnd(), "Applicant acknowledges this policy excludes flood coverage.", LogFileName);
                        if (browser.CheckBoxByIdCheck("chkFloodExclusion", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }
                // Runs for both layouts. For the radio layout this is the only roof-exclusion
                // step. For the drop-down layout the flag was already handled inside that branch:
                // a "Yes" there or a hands-free run leaves it true, so no second dialog appears
                // here.
                if (!roofAndMoistureDamageExclusion)
                {
                    if (!handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Roof And Interior And Exterior Moisture Damage Exclusion", LogFileName, true);

                        FormAnswerQuestion Question = new FormAnswerQuestion(true);
                        Question.txtMessage.Text = "Applicant acknowledges that this policy has a Roof and Interior and Exterior Moisture Damage Exclusion endorsement.";
                        Question.selAnswer.SelectedItem = "Yes";
                        Question.TopMost = true;
                        Question.ShowDialog();
                        if (Question.selAnswer.Text == "Yes") roofAndMoistureDamageExclusion = true;
                        if (roofAndMoistureDamageExclusion)
                        {
                            if (Question.cbDefault.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> cds = new List<QRFrontDoor.CarrierDefault>();
                                cds.Add(new QRFrontDoor.CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "RoofAndMoistureDamageExclusion",
                                    DefaultValue = Question.selAnswer.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "RoofAndMoistureDamageExclusion")?.Id ?? 0
                                });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }
                        }
                        Question = null;
                    }
                    else
                    {
                        roofAndMoistureDamageExclusion = true;
                        // The hands-free note is the same text as in the drop-down branch. It is
                        // appended only when this block actually sets the flag, so a flag already
                        // true adds nothing.
                        pqMessages += "Roof And Interior And Exterior Moisture Damage Exclusion checked in order to complete the quote." + Environment.NewLine;
                    }
                }
                // For the drop-down layout, when the flag is true, chkRoofExclusion is ticked a
                // second time here, after the tick inside that branch.
                if (roofAndMoistureDamageExclusion)
                {
                    infoBox.Update(browser.SafehWnd(), "Applicant acknowledges that this policy has a Roof and Interior and Exterior Moisture Damage Exclusion endorsement", LogFileName);
                    if (browser.CheckBoxByIdCheck("chkRoofExclusion", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                // Each optional acknowledgement is ticked only when its checkbox id is found with
                // the "UseRegEx" option, so pages without it pass through. The status text for
                // this box reads "Loss Payment Reduction" although its id is "chkTenantLiability".
                if (browser.CheckBoxByIdExists("chkTenantLiability", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Loss Payment Reduction", LogFileName);
                    if (browser.CheckBoxByIdCheck("chkTenantLiability", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                // Roof-systems acknowledgement, ticked by the id "chkRoofPaymentSchedule" when
                // present.
                if (browser.CheckBoxByIdExists("chkRoofPaymentSchedule", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Roof Systems Acknowledgement", LogFileName);
                    if (browser.CheckBoxByIdCheck("chkRoofPaymentSchedule", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }

                // Seasonal/secondary-residence acknowledgement. It is the last checkbox step of
                // the first-visit fill.
                if (browser.CheckBoxByIdExists("chkAcknowledgedSeasonalSecondaryResidence", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Seasonal/Secondary Acknowledgement", LogFileName);
                    if (browser.CheckBoxByIdCheck("chkAcknowledgedSeasonalSecondaryResidence", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                }
            }

            // This runs on every call, including revisits. In hands-free mode the page is
            // submitted by the fixed Next button id. Otherwise the user is asked to check the
            // entries and click Next.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "General Information  Page Completed.  Clicked Next", LogFileName);
                if (browser.ButtonByIdClick("ctl00_ContentPlaceHolder1_btnNext", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "General Information Page Completed.   Verify entries and Click Next", LogFileName, true);
            }
            // Waits until the page is left. The loop keeps running while either layout's marker
            // control is still found and neither QRGlobals.NextSite nor QRGlobals.CancelQuoting is
            // set. In manual mode this is the step that holds the method until the user clicks
            // Next.
            while ((browser.RadioButtonByIdExists("ctl03_rdoYes", new[] { "UseRegEx" }) || browser.SelectListByIdExists("rptrQuestions_ctl02_ddlQuestions", new[] { "UseRegEx" })) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // Each pass calls CF.WaitUsingTicks(1) and then CheckForError before testing the
                // loop condition again.
                CF.WaitUsingTicks(1);
                CheckForError();
            }
            // An empty string is returned whether the loop ended because the page changed or
            // because NextSite or CancelQuoting was set. The return value alone does not tell
            // these cases apart.
            return "";
        }
        #endregion

        /// <summary>
        /// Each question row of the repeater shares one id prefix, such as "rptrQuestions_ctl02_",
        /// on its question span and its drop-down. Returns the id of the drop-down that answers the
        /// question SpanText, or "" when the question is not on the page.
        /// </summary>
        private string GetSelectListIdBySpanText(string SpanText)
        {
            // The question text must match what SpanByTextGetId compares against. If the page
            // rewords a question, the span is not found, "" is returned, and the question is
            // skipped without any error.
            string spanId = browser.SpanByTextGetId(SpanText);
            // The underscore check covers ids with no underscore. Without it, LastIndexOf returns
            // -1, Substring(0, 0) gives "", and the bare id "ddlQuestions" would be probed.
            if (string.IsNullOrWhiteSpace(spanId) || spanId.LastIndexOf('_') < 0) return "";
            // Everything after the last underscore is cut off and replaced. For example, a span id
            // "rptrQuestions_ctl07_lblText" keeps "rptrQuestions_ctl07_" and becomes
            // "rptrQuestions_ctl07_ddlQuestions".
            string selectId = spanId.Substring(0, spanId.LastIndexOf('_') + 1) + "ddlQuestions";
            // This existence check passes no options, unlike the "UseRegEx" checks in
            // GeneralInformation. The composed id is returned only if that exact drop-down is on
            // the page.
            return browser.SelectListByIdExists(selectId) ? selectId : "";
        }

        /// <summary>
        /// As GetSelectListIdBySpanText for the radio layout: returns the row's radio id prefix,
        /// ending in "rdo", to which the caller appends "Yes" or "No", or "" when the question is
        /// not on the page.
        /// </summary>
        private string GetRadioButtonIdBySpanText(string SpanText)
        {
            string spanId = browser.SpanByTextGetId(SpanText);
            if (string.IsNullOrWhiteSpace(spanId) || spanId.LastIndexOf('_') < 0) return "";
            // For example, a span id "rptrQuestions_ctl07_lblText" gives the prefix
            // "rptrQuestions_ctl07_rdo".
            string idPrefix = spanId.Substring(0, spanId.LastIndexOf('_') + 1) + "rdo";
            // Only the "Yes" radio is probed. A row that has a No radio but no Yes radio with this
            // prefix returns "", and the question is skipped.
            return browser.RadioButtonByIdExists(idPrefix + "Yes") ? idPrefix : "";
        }

    }
}
