/*
 * Turns a selected policy type label into a plan name, and a mobile-home location into one of two
 * page control IDs. Listed home policies map directly; mobile-home and unrecognized types get a
 * plan chosen by location and, in parks, by home age and the over-50 eligibility flag.
 */
using System;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_AmericanTraditions_Home : WebSitePropertyCarrier
    {
        private string GetPlanID(string policyType, string mhLocation = null)
        {
            switch (policyType)
            {
                case "HO-3: Home Owners Policy":
                    return "Homeowners HO3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return "Renters HO4";
                case "HO-6: Condo Owners Policy":
                    return "Unit-Owner/Condo HO6";
                case "DP-3 Dwelling Fire/Renters":
                    return "Dwelling Fire DP3";
                case "MHO: Mobile Home Owners Policy":
                case "MDP: Mobile Home Dwelling Fire/Renters":
                // Any policy type not listed above, null included, is treated as a mobile home and
                // priced by location.
                default:
                    switch (mhLocation)
                    {
                        case "Park":
                            int year = Convert.ToInt16(this.ho.YearBuilt);
                            // Age is the current year minus YearBuilt: age 10 gives SA, age 20
                            // gives SSH, and age 40 or an ineligible owner falls to PFP.
                            if (isEligibleOver50YearsOld)
                            {
                                if (DateTime.Now.Year - year < 16) return "Signature Adult (15 years and newer) SA";
                                if (DateTime.Now.Year - year > 15 && DateTime.Now.Year - year < 36) return "Senior Standard HomeOwners (16 to 35 years) SSH";
                            }
                            return "Park/Family Park PFP";
                        // Any location other than Park, null included, yields the private property
                        // plan.
                        case "None":
                            return "Private Property PP";
                        default:
                            return "Private Property PP";
                    }
            }
        }
        private string GetPrivatePropertyOrPark(string mhLocation)
        {
            // Only the exact string Park selects the _0 control; anything else, null included,
            // selects _1.
            return mhLocation != "Park" ? "ctl00_phContent_PropertyType_1" : "ctl00_phContent_PropertyType_0";
        }
    }
}
