/*
 * Translates submitted quote answers into the option text this carrier's site uses, and drives the
 * vehicle page. Vehicles already on the site are matched to quoted vehicles by VIN prefix, extra
 * site vehicles are removed, unmatched vehicles are added, then the page is continued and polled
 * until it leaves the vehicles tab. TryMatchVehicle and AddRemainingVehicleIfNeeded share a set of
 * matched autosList indexes and a running site slot counter passed by ref, so matches are recorded
 * before remaining vehicles are added.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Auto : CyviRix.Automation.WebSiteAutoCarrier
    {
        /// <summary>
        /// Values not listed here, including null, fall back to "Home", the same as an owned home.
        /// </summary>
        private string GetResidenceType(string Submitted)
        {
            switch (Submitted)
            {
                case "Home (owned)":
                    return "Home";
                case "Condo (owned)":
                    return "Condo";
                case "Apartment":
                    return "Rent/Other";
                case "Mobile Home":
                    return "Mobile Homeowner";
                case "Live With Parents":
                    return "Rent/Other";
                case "Rental Home/Condo":
                    return "Rent/Other";
                case "Other":
                    return "Rent/Other";
            }
            return "Home";
        }

        /// <summary>
        /// Answers not listed, including null, map to "No Hit"; "Very Good" is lowered to "Good"
        /// and "Average" to "Fair".
        /// </summary>
        private string GetAssumedScore(string Submitted)
        {
            switch (Submitted)
            {
                case "Excellent":
                    return "Excellent";
                case "Very Good":
                    return "Good";
                case "Average":
                    return "Fair";
                case "Below Average":
                    return "Poor";
                case "Poor":
                    return "Poor";
            }
            return "No Hit";
        }

        /// <summary>
        /// The output format depends on the quote's state: AL, NJ and TX take two-digit month codes
        /// ("06"/"12"), other states take "6 MONTHS"/"12 MONTHS"; an unrecognised term defaults to
        /// six months in either form.
        /// </summary>
        private string GetPolicyTerm(string Submitted)
        {
            switch (this.state)
            {
                case "AL":
                case "NJ":
                case "TX":
                    switch (Submitted)
                    {
                        case "6 Month":
                            return "06";
                        case "12 Month":
                            return "12";
                        default:
                            return "06";
                    }
                default:
                    switch (Submitted)
                    {
                        case "6 Month":
                            return "6 MONTHS";
                        case "12 Month":
                            return "12 MONTHS";
                        default:
                            return "6 MONTHS";
                    }
            }
        }

        /// <summary>
        /// Returns on the first autosList entry that matches sVin, either exactly on the first 10
        /// characters ignoring case or with a CF.CompareStringsByCharacter score of at least 7. A
        /// match fills site slot siteIndex, records the list index in vehIndex and advances
        /// tempIndex.
        /// </summary>
        private bool TryMatchVehicle(string sVin, int siteIndex, ref int tempIndex, HashSet<int> vehIndex)
        {
            for (int i = 0; i < autosList.Count; i++)
            {
                string q_Veh_VIN = autosList[i].VIN;

                // Both VINs need more than 10 characters; shorter ones are skipped rather than
                // compared.
                if (sVin.Length <= 10 || q_Veh_VIN.Length <= 10) continue;

                string sSub = sVin.Substring(0, 10).ToUpper();
                string qSub = q_Veh_VIN.Substring(0, 10).ToUpper();

                if (sSub == qSub || CF.CompareStringsByCharacter(sSub, qSub) >= 7)
                {
                    FillVehicleDetails(autosList[i], siteIndex);
                    vehIndex.Add(i);
                    tempIndex++;
                    return true;
                }
            }
            return false;
        }

        private void RemoveVehicleFromSite(int index)
        {
            // Site remove links are numbered from 1, so index 0 targets "remove-Veh1".
            string removeVehId = $"remove-Veh{(index + 1)}";
            if (browser.LinkByIdExists(removeVehId))
            {
                infoBox.Update(browser.SafehWnd(), "Removing Vehicle from site.", LogFileName);
                if (browser.LinkByIdClick(removeVehId, "Highlight") == "NoPage") return;
            }
        }

        private void RemoveVehiclesIfNeeded()
        {
            try
            {
                // The count is read from the third space-separated word of the count text; any
                // parse or format failure is swallowed by the empty catch, leaving the site's
                // vehicles unchanged.
                int siteVehCount = int.Parse(browser.SpanByClassGetText("t-column-entity-count").Split(' ')[2]);
                if (siteVehCount > autosList.Count)
                {
                    infoBox.Update(browser.SafehWnd(), "Removing Vehicle from site.", LogFileName);
                    // Removes from the highest slot down: with 4 site vehicles and 2 quoted, v=4
                    // removes remove-Veh4, v=3 removes remove-Veh3, and the loop stops at v=2.
                    for (int v = siteVehCount; v > autosList.Count; v--)
                    {
                        RemoveVehicleFromSite(v - 1);
                    }
                }
            }
            catch { }
        }

        private void AddRemainingVehicleIfNeeded(HashSet<int> vehIndex, ref int tempIndex)
        {
            // Runs only while some quoted vehicle is still unmatched and fewer than 7 site slots
            // have been used.
            if (autosList.Count > vehIndex.Count && tempIndex < 7)
            {
                for (int i = 0; i < autosList.Count; i++)
                {
                    if (vehIndex.Contains(i)) continue;

                    if (QRGlobals.CancelQuoting || QRGlobals.NextSite) return;

                    try
                    {
                        // tempIndex advances before AddVehicle runs, so a failed add leaves that
                        // slot used and the loop tries the next unmatched vehicle; after the first
                        // success the method returns, adding at most one vehicle per call.
                        AddVehicle(autosList[i], tempIndex++);
                        vehIndex.Add(i);
                    }
                    catch { continue; }
                    return;
                }
            }
        }

        private void HandleContinueButton()
        {
            // In hands-free mode Continue is clicked and followed by a one-tick wait; otherwise
            // the user is only prompted to verify and click.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByIdClick("dynamicContinueButton", "Highlight", "KeyPress") == "NoPage") return;
                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Vehicle page complete. Verify Entries and Click Continue", LogFileName, true);
            }
        }

        private void WaitForPageNavigation()
        {
            string activeTab = GetActiveTabText();
            // Polls until the active tab leaves VEHICLES, the URL no longer contains "travelers",
            // or quoting is cancelled or moved to the next site, checking for page errors each
            // tick.
            while (activeTab == "VEHICLES" && browser.GETURL().Contains("travelers") &&
                   !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
                activeTab = GetActiveTabText();
                CheckForError();
            }
        }
    }
}
