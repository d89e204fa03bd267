/*
 * Converts submitted quote answers into the exact option strings that the rest of this partial
 * class selects or enters. Each method takes one submitted label and returns a replacement label,
 * choosing among mapping tables by ho.State, product or ho.FormType. Values that no case lists,
 * including null, fall through to a default, so every method returns a string and none throws on
 * unknown labels. The deductible methods turn some percentages or dollar amounts into the other
 * kind using coverageC or coverageA. GetFireAlarm also writes the smokeAlarm field, so callers
 * must read smokeAlarm only after calling it.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using RestSharp;
using System.Linq;

namespace CyviRix
{
	public sealed partial class Site_Allstate_Home : Automation.WebSitePropertyCarrier
    {
        #region "Conversion Functions"
        /// <summary>
        /// Selects a table by ho.State first and then by product. Within FL and SC, the
        /// Condominium, Renters and Landlords branches each return from their own switch, and any
        /// other product falls to the trailing switch of that state. FL labels come back as "Other
        /// Peril" and every other state as "All Peril", so the suffix depends only on the state.
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            switch (ho.State)
            {
                // Each product branch below returns in every path, so the switch after them runs
                // only for products other than these three.
                case "FL":
                    if (product == "Condominium")
                    {
                        switch (Submitted)
                        {
                            case "$100":
                            case "$250":
                            case "$500":
                                return "$500 Other Peril Deductible";
                            case "$1,000":
                                return "$1000 Other Peril Deductible";
                            case "$2,500":
                                return "2500 Other Peril Deductible";
                            case "$5,000":
                                return "$5000 Other Peril Deductible";
                            default:
                                return "$1000 Other Peril Deductible";
                        }
                    }
                    else if (product == "Renters")
                    {
                        switch (Submitted)
                        {
                            case "$100":
                            case "$250":
                            case "$500":
                                return "$500 Other Peril Deductible";
                            case "$1,000":
                                return "$1000 Other Peril Deductible";
                            case "$2,500":
                                return "$2500 Other Peril Deductible";
                            case "$5,000":
                                return "$5000 Other Peril Deductible";
                            default:
                                return "$1000 Other Peril Deductible";
                        }
                    }
                    else if (product == "Landlords")
                    {
                        switch (Submitted)
                        {
                            // Percentage deductibles have no percentage option in this table, so
                            // they are raised to the $500 floor along with the small dollar
                            // amounts.
                            case "1%":
                            case "2%":
                            case "5%":
                            case "$100":
                            case "$250":
                            case "$500":
                                return "$500 Other Peril Deductible";
                            case "$1,000":
                                return "$1000 Other Peril Deductible";
                            case "$2,500":
                                return "$2500 Other Peril Deductible";
                            case "$5,000":
                                return "$5000 Other Peril Deductible";
                            default:
                                return "$1000 Other Peril Deductible";
                        }
                    }
                    // Fallback for remaining products in FL: $5,000 is capped at the $2500 option,
                    // and an unlisted or null value becomes $1000.
                    switch (Submitted)
                    {
                        case "$100":
                        case "$250":
                        case "$500":
                            return "$500 Other Peril Deductible";
                        case "$1,000":
                            return "$1000 Other Peril Deductible";
                        case "$2,500":
                        case "$5,000":
                            return "$2500 Other Peril Deductible";
                        default:
                            return "$1000 Other Peril Deductible";
                    }
                // In SC only the Condominium table converts a percentage into a dollar amount, and
                // only the trailing table keeps percentages as percentages.
                case "SC":
                    if (product == "Condominium")
                    {
                        switch (Submitted)
                        {
                            case "1%":
                            case "2%":
                            case "5%":
                                // Converts the percentage into dollars of coverageC. For example,
                                // "2%" with coverageC yielding 30000 gives 2 * 30000 / 100 = 600.
                                // That is not under 500 but is under 750, so it returns "$500 All
                                // Peril". The ladder rounds down to the nearest tier and caps at
                                // $1000.
                                double percent = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) * Convert.ToDouble(CF.GetNumbersOnly(coverageC)) / 100;
                                if (percent < 250)
                                {
                                    return "$100 All Peril";
                                }
                                if (percent < 500)
                                {
                                    return "$250 All Peril";
                                }
                                if (percent < 750)
                                {
                                    return "$500 All Peril";
                                }
                                if (percent < 1000)
                                {
                                    return "$750 All Peril";
                                }
                                return "$1000 All Peril";
                            // Dollar amounts skip the percentage calculation and use fixed tiers,
                            // with anything under $500 raised to $500.
                            case "$100":
                            case "$250":
                            case "$500":
                                return "$500 All Peril";
                            case "$1,000":
                                return "$1000 All Peril";
                            case "$2,500":
                                return "$2500 All Peril";
                            case "$5,000":
                                return "$5000 All Peril";
                            default:
                                return "$500 All Peril";
                        }
                    }
                    else if (product == "Renters")
                    {
                        // Renters in SC collapse into three tiers, $250, $500 and $1000, and
                        // percentages are treated as the lowest tier.
                        switch (Submitted)
                        {
                            case "1%":
                            case "2%":
                            case "5%":
                            case "$100":
                            case "$250":
                                return "$250 All Peril";
                            case "$500":
                                return "$500 All Peril";
                            case "$1,000":
                            case "$2,500":
                            case "$5,000":
                                return "$1000 All Peril";
                            default:
                                return "$250 All Peril";
                        }
                    }
                    else if (product == "Landlords")
                    {
                        switch (Submitted)
                        {
                            case "1%":
                            case "2%":
                            case "5%":
                            case "$100":
                            case "$250":
                            case "$500":
                                return "$500 All Peril";
                            case "$1,000":
                                return "$1000 All Peril";
                            case "$2,500":
                                return "$2500 All Peril";
                            case "$5,000":
                                return "$5000 All Peril";
                            default:
                                return "$1000 All Peril";
                        }
                    }
                    // Other products in SC keep a percentage as a percentage, but every dollar
                    // amount up to $1,000 becomes $1000, and an unlisted value becomes $2000.
                    switch (Submitted)
                    {
                        case "1%":
                            return "1% All Peril";
                        case "2%":
                            return "2% All Peril";
                        case "5%":
                            return "5% All Peril";
                        case "$100":
                        case "$250":
                        case "$500":
                        case "$1,000":
                            return "$1000 All Peril";
                        case "$2,500":
                            return "$2500 All Peril";
                        case "$5,000":
                            return "$5000 All Peril";
                        default:
                            return "$2000 All Peril";
                    }
                // TX shares the default label, so every state other than FL and SC lands here. A
                // new state-specific table needs its own case above this label.
                case "TX":
                default:
                    if (product == "Condominium")
                    {
                        switch (Submitted)
                        {
                            case "1%":
                                return "1% All Peril";
                            case "2%":
                                return "2% All Peril";
                            case "5%":
                                return "5% All Peril";
                            case "$100":
                            case "$250":
                            case "$500":
                                return "$500 All Peril";
                            case "$1,000":
                                return "$1000 All Peril";
                            case "$2,500":
                                return "$2500 All Peril";
                            case "$5,000":
                                return "$5000 All Peril";
                            default:
                                return "$500 All Peril";
                        }
                    }
                    else if (product == "Renters")
                    {
                        // "5%" is not listed for Renters here, so it reaches the default and gets
                        // the same "$250 All Peril" as "1%" and "2%".
                        switch (Submitted)
                        {
                            case "1%":
                            case "2%":
                            case "$100":
                            case "$250":
                                return "$250 All Peril";
                            case "$500":
                                return "$500 All Peril";
                            case "$1,000":
                            case "$2,500":
                            case "$5,000":
                                return "$1000 All Peril";
                            default:
                                return "$250 All Peril";
                        }
                    }
                    else if (product == "Landlords")
                    {
                        switch (Submitted)
                        {
                            case "1%":
                            case "2%":
                            case "5%":
                            case "$100":
                            case "$250":
                            case "$500":
                                return "$500 All Peril";
                            case "$1,000":
                                return "$1000 All Peril";
                            case "$2,500":
                                return "$2500 All Peril";
                            case "$5,000":
                                return "$5000 All Peril";
                            default:
                                return "$1000 All Peril";
                        }
                    }
                    // Fallback for other products: dollar amounts up to $1,000 are raised to the
                    // $2000 minimum, and percentages pass through unchanged.
                    switch (Submitted)
                    {
                        case "1%":
                            return "1% All Peril";
                        case "2%":
                            return "2% All Peril";
                        case "5%":
                            return "5% All Peril";
                        case "$100":
                        case "$250":
                        case "$500":
                        case "$1,000":
                            return "$2000 All Peril";
                        case "$2,500":
                            return "$2500 All Peril";
                        case "$5,000":
                            return "$5000 All Peril";
                        default:
                            return "$2000 All Peril";
                    }
            }
        }

        /// <summary>
        /// Maps the submitted hurricane deductible by ho.State and then by the form type substring.
        /// Fixed dollar amounts that have no dollar option are converted into a percentage of
        /// coverage and snapped to a percentage bucket. Form types containing "HO-6" or "HO-4"
        /// divide by coverageC, and the other form types divide by coverageA.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    // Contains matches a substring, so a form type holding "HO-6" anywhere takes
                    // this branch. This branch is tested before the HO-4 one.
                    if (ho.FormType.Contains("HO-6"))
                    {
                        switch (Submitted)
                        {
                            case "Excluded":
                                return "None";
                            case "$500":
                                return "$500";
                            case "$1,000":
                                return "$1000";
                            case "$2,500":
                            case "$5,000":
                                // For example, $5,000 against a coverageC of 100000 gives 5000 /
                                // 100000 * 100 = 5, so it returns "5%". Against 200000 it gives
                                // 2.5 and returns "3%". If coverageC converts to 0, the double
                                // division yields infinity or NaN, both comparisons fail, and the
                                // result is "10%".
                                double hurricanePercent = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(coverageC)) * 100;
                                if (hurricanePercent <= 3)
                                {
                                    return "3%";
                                }
                                else if (hurricanePercent <= 5)
                                {
                                    return "5%";
                                }
                                return "10%";
                            // The buckets here are 3%, 5% and 10%, so smaller percentages are
                            // raised to 3%.
                            case "1%":
                            case "2%":
                            case "3%":
                                return "3%";
                            case "5%":
                                return "5%";
                            case "10%":
                                return "10%";
                            default:
                                return "3%";
                        }
                    }
                    
                    else if (ho.FormType.Contains("HO-4"))
                    {
                        switch (Submitted)
                        {
                            case "Excluded":
                                return "None";
                            case "$500":
                                return "$500";
                            case "$1,000":
                            case "$2,500":
                            case "$5,000":
                                
                                // The same conversion against coverageC, but with a 2% lowest
                                // bucket. For example, $1,000 against 40000 gives 2.5, which is
                                // above 2, so it returns "5%".
                                double hurricanePercent = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(coverageC)) * 100;
                                if (hurricanePercent <= 2)
                                {
                                    return "2%";
                                }
                                else if (hurricanePercent <= 5)
                                {
                                    return "5%";
                                }
                                return "10%";
                            // Unlike the HO-6 table, 3% is rounded down to the 2% bucket here.
                            case "1%":
                            case "2%":
                            case "3%":
                                return "2%";
                            case "5%":
                                return "5%";
                            case "10%":
                                return "10%";
                            default:
                                return "2%";
                        }
                    }
                    else
                    {
                        // For other FL form types, any value containing "$" is converted against
                        // coverageA and returns here, before the switch below is reached. For
                        // example, "$5,000" with coverageA yielding 250000 gives 2, so it returns
                        // "2%".
                        if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
                        {
                            double hurricanePercent = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(coverageA)) * 100;
                            if (hurricanePercent <= 2)
                            {
                                return "2%";
                            }
                            else if (hurricanePercent <= 5)
                            {
                                return "5%";
                            }
                            return "10%";
                        }

                        // With dollar values already handled above, this switch resolves the
                        // Excluded value, the percentage values and anything unlisted.
                        switch (Submitted)
                        {
                            case "Excluded":
                                return "None";
                            case "$500":
                                return "$500";
                            case "$1,000":
                            case "$2,500":
                            case "$5,000":
                                double hurricanePercent = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(coverageC)) * 100;
                                if (hurricanePercent <= 3)
                                {
                                    return "2%";
                                }
                                else if (hurricanePercent <= 5)
                                {
                                    return "5%";
                                }
                                return "10%";
                            case "1%":
                            case "2%":
                                return "2%";
                            // 3% has no bucket of its own here and is raised to 5%.
                            case "3%":
                            case "5%":
                                return "5%";
                            case "10%":
                                return "10%";
                            default:
                                return "2%";
                        }
                    }
                case "TX":
                default:
                    // TX and every state other than FL use these tables, and HO-4 and HO-6 forms
                    // share one table.
                    if (ho.FormType.Contains("HO-4") || ho.FormType.Contains("HO-6"))
                    {
                        switch (Submitted)
                        {
                            case "Excluded":
                                return "None";
                            // Small dollar amounts map to the single $500 dollar option, and
                            // $1,000 is lowered to it.
                            case "$500":
                            case "$1,000":
                                return "$500";
                            case "$2,500":
                                return "";
                            case "$5,000":
                                // Only $5,000 is converted into a percentage of coverageC. For
                                // example, against 100000 it gives 5, so it returns "5%".
                                double hurricanePercent = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(coverageC)) * 100;
                                if (hurricanePercent <= 2)
                                {
                                    return "2%";
                                }
                                else if (hurricanePercent <= 5)
                                {
                                    return "5%";
                                }
                                return "10%";
                            case "1%":
                            case "2%":
                                return "2%";
                            case "3%":
                                return "3%";
                            // 5% is the highest bucket in this table, so 10% is lowered to it.
                            case "5%":
                            case "10%":
                                return "5%";
                            default:
                                return "2%";
                        }
                    }
                    else
                    {
                        // As in FL, other form types convert any dollar value against coverageA
                        // and return before the switch below.
                        if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
                        {
                            double hurricanePercent = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(coverageA)) * 100;
                            if (hurricanePercent <= 2)
                            {
                                return "2%";
                            }
                            else if (hurricanePercent <= 5)
                            {
                                return "5%";
                            }
                            return "10%";
                        }

                        // Only Excluded, the percentage values and unlisted values reach here.
                        // Unlisted and null values become "2%".
                        switch (Submitted)
                        {
                            case "Excluded":
                                return "None";
                            case "1%":
                            case "2%":
                                return "2%";
                            case "3%":
                                return "3%";
                            case "5%":
                            case "10%":
                                return "5%";
                            default:
                                return "2%";
                        }
                    }
            }
        }

        /// <summary>
        /// Reduces a roof class label to its digit. "None", empty, null and unlisted labels all
        /// return an empty string.
        /// </summary>
        private string GetImpactResistantRoof(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "";
                case "Class 1":
                    return "1";
                case "Class 2":
                    return "2";
                case "Class 3":
                    return "3";
                case "Class 4":
                    return "4";
                default:
                    return "";
            }
        }

        /// <summary>
        /// When advisorPro is true, the method returns short codes and ignores product. Otherwise
        /// the returned identifier depends on product: Condominium and Homeowners share one naming
        /// scheme, and every other product uses the other.
        /// </summary>
        private string GetBurglarAlarm(string Submitted, bool advisorPro = false)
        {
            if (!advisorPro)
            {
                switch (Submitted)
                {
                    case "None":
                        return "";
                    case "Rep to Central Station":
                        if (product == "Condominium" || product == "Homeowners")
                            return "dwelling.protectiveDeviceBean.protectionDeviceBurglarCdCentralBurglarAlarmP";
                        return "burglarSystem_Central Burglar Alarm";
                    case "Local Burglar Alarm":
                        if (product == "Condominium" || product == "Homeowners")
                            return "dwelling.protectiveDeviceBean.protectionDeviceBurglarCdLocalBurglarAlarm";
                        return "burglarSystem_Local Burglar Alarm";
                    default:
                        return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "None":
                        return "";
                    case "Rep to Central Station":
                        return "CE";
                    case "Local Burglar Alarm":
                        return "LO";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Besides its return value, the non-advisorPro path assigns smokeAlarm for the three alarm
        /// labels it handles. "None" and unlisted values leave smokeAlarm as it was, and the
        /// advisorPro path never touches it.
        /// </summary>
        private string GetFireAlarm(string Submitted, bool advisorPro = false)
        {
            if (!advisorPro)
            {
                switch (Submitted)
                {
                    case "None":
                        return "";
                    // A plain smoke alarm returns an empty string, so its selection is carried
                    // only through smokeAlarm.
                    case "Smoke Alarm":
                        if (product == "Condominium" || product == "Homeowners")
                            smokeAlarm = "dwelling.protectiveDeviceBean.protectionDeviceSmokeCd";
                        else
                            smokeAlarm = "HO_Property_device4";
                        return "";
                    // A central station fire alarm sets both the smokeAlarm identifier and the
                    // fire alarm identifier, with the identifier scheme chosen by product.
                    case "Rep to Central Station":
                        if (product == "Condominium" || product == "Homeowners")
                        {
                            smokeAlarm = "dwelling.protectiveDeviceBean.protectionDeviceSmokeCd";
                            return "dwelling.protectiveDeviceBean.protectionDeviceFireCdCentralFireAlarmP";
                        }
                        smokeAlarm = "HO_Property_device4";
                        return "fireAlarm_Central Fire Alarm";
                    case "Local Fire Alarm":
                        if (product == "Condominium" || product == "Homeowners")
                            smokeAlarm = "dwelling.protectiveDeviceBean.protectionDeviceSmokeCd";
                        else
                            smokeAlarm = "HO_Property_device4";
                        return "fireAlarm_Local Fire Alarm";
                    default:
                        return "";
                }
            }
            else
            {
                // The advisorPro path has no smoke alarm code, so "Smoke Alarm" returns the same
                // empty string as "None".
                switch (Submitted)
                {
                    case "None":
                        return "";
                    case "Smoke Alarm":
                        return "";
                    case "Rep to Central Station":
                        return "CE";
                    case "Local Fire Alarm":
                        return "LO";
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// Maps sprinkler coverage with the same product split and advisorPro short codes as the
        /// alarm methods. "None", null and unlisted values return an empty string in both modes.
        /// </summary>
        private string GetSprinklers(string Submitted, bool advisorPro = false)
        {
            if (!advisorPro)
            {
                switch (Submitted)
                {
                    case "None":
                        return "";
                    case "Partial":
                        if (product == "Condominium" || product == "Homeowners")
                            return "dwelling.protectiveDeviceBean.protectionDeviceSprinklerCdPartial";
                        return "HO_Property_device9";
                    case "Full":
                        if (product == "Condominium" || product == "Homeowners")
                            return "dwelling.protectiveDeviceBean.protectionDeviceSprinklerCdComplete";
                        return "HO_Property_device10";
                    default:
                        return "";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "None":
                        return "";
                    case "Partial":
                        return "P";
                    case "Full":
                        return "F";
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// Empty, unlisted and null values are treated the same as "Within 5 Miles" and return "1".
        /// Only "More than 5 Miles" returns "5".
        /// </summary>
        private string GetFireStation(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "Within 5 Miles":
                    {
                        return "1";
                    }
                case "More than 5 Miles":
                    {
                        return "5";
                    }
                default:
                    {
                        return "1";
                    }
            }
        }
        /// <summary>
        /// FL offers only 25% and 50%, so empty, 10% and unlisted values are raised to 25%.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        case "":
                        case "10%":
                        case "25%":
                            return "25%";
                        case "50%":
                            return "50%";
                        default:
                            return "25%";
                    }
                // TX and all other states allow 10% or 20%. 25% and 50% are both capped at 20%,
                // and empty or unlisted values become "No".
                case "TX":
                default:
                    switch (Submitted)
                    {
                        case "":
                            return "No";
                        case "10%":
                            return "10%";
                        case "25%":
                        case "50%":
                            return "20%";
                        default:
                            return "No";
                    }
            }
        }

        /// <summary>
        /// Returns a slash-paired string rather than a single amount. $2,000 is raised to the
        /// 5000/500 pair, and empty or unlisted values return "Not Desired".
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    {
                        return "Not Desired";
                    }
                case "$2,000":
                case "$5,000":
                    {
                        return "5000/500";
                    }
                case "$10,000":
                    {
                        return "10000/1000";
                    }
                // Amounts of $15,000 and up reach 25000/2500 only for Condominium, and every other
                // product is capped at 10000/1000.
                case "$15,000":
                case "$20,000":
                case "$25,000":
                case "$30,000":
                case "$50,000":
                    {
                        if (product == "Condominium")
                            return "25000/2500";
                        return "10000/1000";
                    }
                default:
                    {
                        return "Not Desired";
                    }
            }
        }

        /// <summary>
        /// Condominium always gets a numeric amount, rounded up to the next tier with 2000 as the
        /// floor. Other products can decline the coverage.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            if (product == "Condominium")
            {
                switch (Submitted)
                {
                    case "":
                    case "$0":
                    case "$1,000":
                    case "$2,000":
                        return "2000";
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                        return "5000";
                    case "$10,000":
                        return "10000";
                    case "$15,000":
                    case "$20,000":
                    case "$25,000":
                        return "25000";
                    default:
                        return "2000";
                }
            }
            else 
            {
                // For non-condominium products, any amount from $1,000 to $10,000 becomes 10000,
                // and empty, $0 and unlisted values return "Not Desired".
                switch (Submitted)
                {
                    case "":
                    case "$0":
                        return "Not Desired";
                    case "$1,000":
                    case "$2,000":
                    case "$3,000":
                    case "$4,000":
                    case "$5,000":
                    case "$10,000":
                        return "10000";
                    case "$15,000":
                    case "$20,000":
                    case "$25,000":
                        return "25000";
                    default:
                        return "Not Desired";
                }
            }
        }

        /// <summary>
        /// Case labels are matched by exact string, so spacing matters: "Rowhouse(End Unit)"
        /// without a space and the return value "Multi - Family" must stay character for character.
        /// Unlisted and null values become "Single Family".
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "Single Family";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Townhouse";
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                    return "Multi - Family";
                case "Condo":
                    return "Condominium";
                case "Apartment":
                    return "Apartment";
                case "Mobile Home":
                    return "Manufactured/Mobile Home";
                default:
                    return "Single Family";
            }
        }

        #endregion
    }
}
