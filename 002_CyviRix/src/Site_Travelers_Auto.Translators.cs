using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Auto : CyviRix.Automation.WebSiteAutoCarrier
    {
        // mapped as Site_NationalGeneral_Auto's GetBodilyInjury does (rule 3)
        /// <summary>
        /// Gets the bodily injury.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetBodilyInjury(string Submitted)
        {
            if(state == "TX")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    case "30/60":
                        return "30/60";
                    case "50/100":
                        return "50/100";
                    case "100/300":
                        return "100/300";
                    case "250/500":
                        return "250/500";
                    // In TX, "50 CSL" and "100 CSL" both map to "100/300". "300 CSL" maps to
                    // "500/500" only on Custom360 Auto 2.0.
                    case "50 CSL":
                    case "100 CSL":
                        return "100/300";
                    case "300 CSL":
                        return autoProduct == "Custom360 Auto 2.0" && state == "TX" ? "500/500" : "300/300";
                    case "500/500":
                    case "500 CSL":
                        return "500/500";
                    default:
                        return "30/60";
                }
            }
            else
            {
                // In this branch an international driver forces bodily injury to "25/50" unless
                // the submitted value is "No Coverage", "10/20" or "15/30". Unknown values are
                // forced to "25/50" as well.
                if(internationalDriverOnPolicy && Submitted != "No Coverage" && Submitted != "10/20" && Submitted != "15/30")
                    return "25/50";

                switch (Submitted)
                {
                    case "No Coverage":
                    case "10/20":
                        // An AL garage raises the two lowest limits, and no coverage, to "25/50".
                        // Other states keep the low limit, and "No Coverage" maps to "10/20".
                        if(autoPolicy.GarageState == "AL")
                            return "25/50";
                        else
                            return "10/20";
                    case "15/30":
                        if(autoPolicy.GarageState == "AL")
                            return "25/50";
                        else
                            return "15/30";
                    case "25/50":
                        return "25/50";
                    case "50/100":
                        return "50/100";
                    case "100/300":
                        return "100/300";
                    case "250/500":
                        return "250/500";
                    case "500/500":
                        return "500/500";
                    // Combined single limits map to the next lower split limit in this branch. For
                    // example, "100 CSL" becomes "50/100".
                    case "50 CSL":
                        return "25/50";
                    case "100 CSL":
                        return "50/100";
                    case "300 CSL":
                        return "100/300";
                    case "500 CSL":
                        return "250/500";
                    default:
                        return "50/100";
                }
            }
        }

        // mapped as Site_NationalGeneral_Auto's GetPropertyDamage does (rule 3)
        /// <summary>
        /// Gets the property damage.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetPropertyDamage(string Submitted)
        {
            switch (state)
            {
                case "TX":
                case "AL":
                    // AL and non-Custom360 TX use the thousands options. Custom360 TX uses
                    // comma-formatted dollar amounts, and "State Minimum" becomes "No Coverage"
                    // there.
                    if(autoProduct == "Custom360 Auto 2.0" && state == "TX")
                    {
                        switch (Submitted)
                        {
                            case "State Minimum":
                                return "No Coverage";
                            case "10000":
                            case "15000":
                            case "25000":
                                return "25,000";
                            case "50000":
                                return "50,000";
                            case "100000":
                                return "100,000";
                            case "250000":
                                return "250,000";
                            case "500000":
                                return "500,000";
                            default:
                                return "25,000";
                        }
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "State Minimum":
                            case "10000":
                            case "15000":
                            case "25000":
                                return "25";
                            case "50000":
                                return "50";
                            case "100000":
                                return "100";
                            // "250000" maps up to the "300" option in thousands.
                            case "250000":
                                return "300";
                            case "500000":
                                return "500";
                            default:
                                return "25";
                        }
                    }
                case "FL":
                default:
                    // Outside TX and AL, the property damage option depends on the already mapped
                    // bodily injury limit, which the bodilyInjury field must hold before this
                    // call. The submitted amount is pulled into the range allowed for that tier.
                    // For example, bodily injury "50/100" with "100000" gives "50", and with
                    // "15000" gives "25".
                    switch (bodilyInjury)
                    {
                        case "No Coverage":
                        case "10/20":
                            switch (Submitted)
                            {
                                case "State Minimum":
                                case "10000":
                                case "15000":
                                case "25000":
                                case "50000":
                                case "100000":
                                case "250000":
                                case "500000":
                                    return "10";
                                default:
                                    return "10";
                            }
                        case "15/30":
                            switch (Submitted)
                            {
                                case "State Minimum":
                                case "10000":
                                    return "10";
                                case "15000":
                                case "25000":
                                case "50000":
                                case "100000":
                                case "250000":
                                case "500000":
                                    return "15";
                                default:
                                    return "10";
                            }
                        case "20/40":
                        case "25/50":
                            switch (Submitted)
                            {
                                case "State Minimum":
                                case "10000":
                                    return "10";
                                case "15000":
                                    return "15";
                                case "25000":
                                case "50000":
                                case "100000":
                                case "250000":
                                case "500000":
                                    return "25";
                                default:
                                    return "10";
                            }
                        case "50/100":
                            switch (Submitted)
                            {
                                case "State Minimum":
                                case "10000":
                                case "15000":
                                case "25000":
                                    return "25";
                                case "50000":
                                case "100000":
                                case "250000":
                                case "500000":
                                    return "50";
                                default:
                                    return "25";
                            }
                        case "100/300":
                            switch (Submitted)
                            {
                                case "State Minimum":
                                case "10000":
                                case "15000":
                                case "25000":
                                case "50000":
                                    return "50";
                                case "100000":
                                case "250000":
                                case "500000":
                                    return "100";
                                default:
                                    return "50";
                            }
                        case "250/500":
                            switch (Submitted)
                            {
                                case "State Minimum":
                                case "10000":
                                case "15000":
                                case "25000":
                                case "50000":
                                case "100000":
                                case "250000":
                                case "500000":
                                    return "100";
                                default:
                                    return "100";
                            }
                        // This branch covers bodily injury values not listed above, such as
                        // "500/500". Here property damage follows the submitted amount, "State
                        // Minimum" and "10000" become "25", and unknown input becomes "10".
                        default:
                             switch (Submitted)
                             {
                                 case "State Minimum":
                                 case "10000":
                                     if(bodilyInjury == "10/20")
                                         return "10";
                                     else
                                        return "25";
                                case "15000":
                                case "25000":
                                    return "25";
                                case "50000":
                                    return "50";
                                case "100000":
                                    return "100";
                                case "250000":
                                    return "300";
                                case "500000":
                                    return "500";
                                default:
                                    return "10";
                            }
                    }
            }
        }

        // mapped as Site_BristolWest_Auto's GetUninsuredMotorist does (rule 3)
        /// <summary>
        /// Uninsured motorist limits depend on the garage state and, in SC, on the bodily injury
        /// choice. bodilyInjury is compared against portal values such as "25/50" and "100/300", so
        /// it must already hold a portal-form value before this runs. If it is still empty, SC
        /// falls through to the uncapped default table.
        /// </summary>
        private string GetUninsuredMotorist(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "SC":
                    // In SC the UM limit is held at or below the chosen bodily injury limit. For
                    // example, with bodilyInjury "50/100" and a submitted "250/500", the result is
                    // "50/100". With bodilyInjury "25/50", every input gives "25/50".
                    switch (bodilyInjury)
                    {
                        case "25/50": return "25/50";
                        case "50/100":
                            switch (Submitted)
                            {
                                case "No Coverage": return "25/50";
                                case "10/20": return "25/50";
                                case "15/30": return "25/50";
                                case "25/50": return "25/50";
                                case "50/100": return "50/100";
                                case "100/300": return "50/100";
                                case "250/500": return "50/100";
                                case "500/500": return "50/100";
                                case "50 CSL": return "25/50";
                                case "100 CSL": return "50/100";
                                case "300 CSL": return "50/100";
                                case "500 CSL": return "50/100";
                                default: return "";
                            }
                        case "100/300":
                            switch (Submitted)
                            {
                                case "No Coverage": return "25/50";
                                case "10/20": return "25/50";
                                case "15/30": return "25/50";
                                case "25/50": return "25/50";
                                case "50/100": return "50/100";
                                case "100/300": return "100/300";
                                case "250/500": return "100/300";
                                case "500/500": return "100/300";
                                case "50 CSL": return "25/50";
                                case "100 CSL": return "50/100";
                                case "300 CSL": return "100/300";
                                case "500 CSL": return "100/300";
                                default: return "";
                            }
                        // This table covers SC with bodilyInjury "250/500" or any value not listed
                        // above. Limits pass through up to "250/500", and "No Coverage" is still
                        // raised to "25/50", because this table has no "None" result.
                        default:
                            switch (Submitted)
                            {
                                case "No Coverage": return "25/50";
                                case "10/20": return "25/50";
                                case "15/30": return "25/50";
                                case "25/50": return "25/50";
                                case "50/100": return "50/100";
                                case "100/300": return "100/300";
                                case "250/500": return "250/500";
                                case "500/500": return "250/500";
                                case "50 CSL": return "25/50";
                                case "100 CSL": return "50/100";
                                case "300 CSL": return "100/300";
                                case "500 CSL": return "250/500";
                                default: return "";
                            }
                    }
                // Unlike SC, AL allows "None" for UM, and its highest UM result is "100/300"
                // whatever bodily injury was chosen.
                case "AL":
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        case "10/20": return "25/50";
                        case "15/30": return "25/50";
                        case "25/50": return "25/50";
                        case "50/100": return "50/100";
                        case "100/300": return "100/300";
                        case "250/500": return "100/300";
                        case "500/500": return "100/300";
                        case "50 CSL": return "25/50";
                        case "100 CSL": return "50/100";
                        case "300 CSL": return "100/300";
                        case "500 CSL": return "100/300";
                        default: return "";
                    }
                // FL and every unlisted state share this table. Only this table keeps "10/20";
                // everywhere else "10/20" is raised to "25/50".
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "No Coverage": return "None";
                        case "10/20": return "10/20";
                        case "15/30": return "25/50";
                        case "25/50": return "25/50";
                        case "50/100": return "50/100";
                        case "100/300": return "100/300";
                        case "250/500": return "100/300";
                        case "500/500": return "100/300";
                        case "50 CSL": return "25/50";
                        case "100 CSL": return "50/100";
                        case "300 CSL": return "100/300";
                        case "500 CSL": return "100/300";
                        default: return "";
                    }
            }
        }

        // mapped as Site_NationalGeneral_Auto's GetUninsuredMotoristPropertyDamage does (rule 3)
        /// <summary>
        /// Gets the uninsured motorist property damage.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetUninsuredMotoristPropertyDamage(string Submitted)
        {
            // Custom360 Auto 2.0 expects whole dollar amounts, while the other products expect
            // thousands. For example, "50000" becomes "50000" or "50".
            if(autoProduct == "Custom360 Auto 2.0")
            {
                switch (Submitted)
                {
                    case "":
                        return "No Coverage";
                    case "7500":
                    case "10000":
                    case "15000":
                    case "20000":
                    case "25000":
                        return "25000";
                    case "50000":
                        return "50000";
                    case "100000":
                        return "100000";
                    // "200000" has no equal option, so it maps up to the next tier: 250000, or 300
                    // in thousands.
                    case "200000":
                        return "250000";
                    default:
                        return "No Coverage";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "":
                        return "No Coverage";
                    case "7500":
                    case "10000":
                    case "15000":
                    case "20000":
                    case "25000":
                        return "25";
                    case "50000":
                        return "50";
                    case "100000":
                        return "100";
                    case "200000":
                        return "300";
                    default:
                        return "No Coverage";
                }
            }
        }

        // mapped as Site_NationalGeneral_Auto's GetComprehensive does (rule 3)
        /// <summary>
        /// Gets the comprehensive.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        public string GetComprehensive(string Submitted)
        {
            // Custom360 TX rounds low deductibles up to 250. Deductibles above 1000 have their own
            // options there, and unknown input maps to 1000.
            if(autoProduct == "Custom360 Auto 2.0" && state == "TX")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    case "0":
                    case "50":
                    case "100":
                    case "200":
                    case "250":
                        return "250 Deductible";
                    case "500":
                        return "500 Deductible";
                    case "1000":
                        return "1000 Deductible";
                    case "2000":
                        return "2000 Deductible";
                    case "2500":
                        return "2500 Deductible";
                    case "5000":
                        return "5000 Deductible";
                    default:
                        return "1000 Deductible";
                }
            }
            else
            {
                // Non-Custom360 TX offers a 100 deductible, while other states round anything up
                // to 250 to "250 Ded".
                switch (state)
                {
                    case "TX":
                        switch (Submitted)
                        {
                            case "No Coverage":
                                return "No Coverage";
                            case "0":
                            case "50":
                            case "100":
                                return "100 Ded";
                            case "200":
                            case "250":
                                return "250 Ded";
                            case "500":
                                return "500 Ded";
                            case "1000":
                                return "1000 Ded";
                            default:
                                return "1000 Ded";
                        }
                    case "AL":
                    case "FL":
                    default:
                        switch (Submitted)
                        {
                            case "No Coverage":
                                return "No Coverage";
                            case "0":
                            case "50":
                            case "100":
                            case "200":
                            case "250":
                                return "250 Ded";
                            case "500":
                                return "500 Ded";
                            case "1000":
                                return "1000 Ded";
                            default:
                                return "1000 Ded";
                        }
                }
            }
        }

        // mapped as Site_NationalGeneral_Auto's GetCollision does (rule 3)
        /// <summary>
        /// Gets the collision.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetCollision(string Submitted)
        {
            if(autoProduct == "Custom360 Auto 2.0" && state == "TX")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    case "0":
                    case "50":
                    case "100":
                    case "200":
                    case "250":
                        return "250 Deductible";
                    case "500":
                        return "500 Deductible";
                    case "1000":
                        return "1000 Deductible";
                    case "2000":
                        return "2000 Deductible";
                    case "2500":
                        return "2500 Deductible";
                    case "5000":
                        return "5000 Deductible";
                    default:
                        return "1000 Deductible";
                }
            }
            else
            {
                switch (state)
                {
                    case "TX":
                        switch (Submitted)
                        {
                            case "No Coverage":
                                return "No Coverage";
                            case "0":
                            case "50":
                            case "100":
                                return "100 Ded";
                            case "200":
                            case "250":
                                return "250 Ded";
                            case "500":
                                return "500 Ded";
                            case "1000":
                                return "1000 Ded";
                            // Non-Custom360 TX caps the high deductibles at 2500. Other states cap
                            // them at 1000.
                            case "2500":
                            case "5000":
                                return "2500 Ded";
                            default:
                                return "1000 Ded";
                        }
                    case "AL":
                    case "FL":
                    default:
                        switch (Submitted)
                        {
                            case "No Coverage":
                                return "No Coverage";
                            case "0":
                            case "50":
                            case "100":
                                return "100 Ded";
                            case "200":
                            case "250":
                                return "250 Ded";
                            case "500":
                                return "500 Ded";
                            case "1000":
                            case "2500":
                            case "5000":
                                return "1000 Ded";
                            default:
                                return "1000 Ded";
                        }
                }
            }
        }

        // mapped as Site_NationalGeneral_Auto's GetTowing does (rule 3)
        /// <summary>
        /// Gets the towing.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetTowing(string Submitted)
        {
            // Custom360 TX rounds towing limits up to 75 and caps them at 200. "Unlimited" maps to
            // 200.
            if(autoProduct == "Custom360 Auto 2.0" && state == "TX")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    case "25":
                    case "50":
                    case "75":
                        return "75";
                    case "100":
                        return "100";
                    case "200":
                    case "Unlimited":
                        return "200";
                    default:
                        return "No Coverage";
                }
            }
            else
            {
                switch (state)
                {
                    case "TX":
                    case "AL":
                    case "FL":
                    default:
                        switch (Submitted)
                        {
                            case "No Coverage":
                                return "No Coverage";
                            // An AL garage keeps distinct 35 and 50 towing options. Every other
                            // case maps a listed limit to "75".
                            case "25":
                                if(autoPolicy.GarageState == "AL")
                                    return "35";
                                else
                                    return "75";
                            case "50":
                                if(autoPolicy.GarageState == "AL")
                                    return "50";
                                else
                                    return "75";
                            case "75":
                            case "100":
                            case "200":
                            case "Unlimited":
                                return "75";
                            default:
                                return "No Coverage";
                        }
                }
            }
        }

        // mapped as Site_NationalGeneral_Auto's GetRental does (rule 3)
        /// <summary>
        /// Gets the rental.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetRental(string Submitted)
        {
            if(autoProduct == "Custom360 Auto 2.0" && state == "TX")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    case "20/600":
                        return "20/600";
                    case "30/900":
                        return "30/900";
                    case "40/1200":
                        return "40/1200e";
                    case "50/1500":
                        return "50/1500";
                    default:
                        return "No Coverage";
                }
            }
            else
            {
                // Outside Custom360 TX, TX offers only "SureDrive" or no coverage, so any listed
                // rental limit becomes "SureDrive".
                switch (state)
                {
                    case "TX":
                        switch (Submitted)
                        {
                            case "No Coverage":
                                return "No Coverage";
                            case "20/600":
                            case "30/900":
                            case "40/1200":
                            case "50/1500":
                                return "SureDrive";
                            default:
                                return "No Coverage";
                        }
                    case "AL":
                    case "FL":
                    default:
                        switch (Submitted)
                        {
                            case "No Coverage":
                                return "No Coverage";
                            case "20/600":
                                 // The current rental field keeps an earlier "25" or "SureDrive"
                                 // choice instead of replacing it with "20", so the rental level
                                 // is not lowered.
                                 if(rental == "25" || rental == "SureDrive")
                                     return rental;
                                else
                                     return "20";
                            case "30/900":
                            case "40/1200":
                                 // An earlier "SureDrive" choice is kept; otherwise the value
                                 // becomes "25".
                                 if(rental == "SureDrive")
                                     return rental;
                                else
                                     return "25";
                            case "50/1500":
                                return "SureDrive";
                            default:
                                return "No Coverage";
                        }
                }
            }
        }

        // mapped as Site_NationalGeneral_Auto's GetPIPDeductible does (rule 3)
        /// <summary>
        /// Gets the pip deductible.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetPIPDeductible(string Submitted)
        {
            // The "+ Rel" values extend the deductible to resident relatives. Unknown values map
            // to "No Coverage".
            switch (Submitted)
            {
                case "No Coverage":
                    return "No Coverage";
                case "0":
                    return "0 Ded";
                case "250":
                    return "250 Ded - Named Insured";
                case "500":
                    return "500 Ded - Named Insured";
                case "1000":
                    return "1000 Ded - Named Insured";
                case "250 + Rel":
                    return "250 Ded - Named Insured and Resident Relatives";
                case "500 + Rel":
                    return "500 Ded - Named Insured and Resident Relatives";
                case "1000 + Rel":
                    return "1000 Ded - Named Insured and Resident Relatives";
                default:
                    return "No Coverage";
            }
        }

        // mapped as Site_NationalGeneral_Auto's GetPIPCoverage does (rule 3)
        /// <summary>
        /// Gets the pip coverage.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetPIPCoverage(string Submitted)
        {
            // Custom360 TX expects comma-formatted amounts and also offers 50,000. In other
            // products, "50000" falls to the default of "No Coverage".
            if(autoProduct == "Custom360 Auto 2.0" && state == "TX")
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    case "2500":
                        return "2,500";
                    case "5000":
                        return "5,000";
                    case "10000":
                        return "10,000";
                    case "25000":
                        return "25,000";
                    case "50000":
                        return "50,000";
                    default:
                        return "No Coverage";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "No Coverage":
                        return "No Coverage";
                    case "2500":
                        return "2500";
                    case "5000":
                        return "5000";
                    case "10000":
                        return "10000";
                    case "25000":
                        return "25000";
                    default:
                        return "No Coverage";
                }
            }
        }

        // mapped as Site_NationalGeneral_Auto's GetMedicalPayment does (rule 3)
        private string GetMedicalPayment(string Submitted)
        {
            // Without bodily injury coverage, medical payments are always sent as "No Coverage",
            // whatever was answered.
            if (bodilyInjury == "No Coverage") return "No Coverage";
            else if (autoProduct == "Custom360 Auto 2.0" && state == "TX" && Submitted != "None")
            {
                return "2,500";
            }
            else
            {
                switch (state)
                {
                    case "TX":
                        switch (Submitted)
                        {
                            case "None": return "No Coverage";
                            case "500": return "500";
                            case "1000": return "1000";
                            case "2000": return "2000";
                            // Amounts without an exact option are rounded to a neighbouring one.
                            // In TX, 2500 goes up to 5000, 15000 up to 25000, and 100000 down to
                            // 50000.
                            case "2500":
                            case "5000": return "5000";
                            case "10000": return "10000";
                            case "15000":
                            case "25000": return "25000";
                            case "50000":
                            case "100000": return "50000";
                            default: return "No Coverage";
                        }
                    case "AL":
                    case "FL":
                    // AL, FL and all other non-TX states share one table that caps at 10000.
                    // Unknown answers default to 1000 here but to "No Coverage" in TX.
                    default:
                        switch (Submitted)
                        {
                            case "None": return "No Coverage";
                            case "500": return "500";
                            case "1000": return "1000";
                            case "2000": return "2000";
                            case "2500":
                            case "5000": return "5000";
                            case "10000":
                            case "15000":
                            case "25000":
                            case "50000":
                            case "100000": return "10000";
                            default: return "1000";
                        }
                }
            }
        }

        // mapped as Site_BristolWest_Auto's GetCurrentlyInsured does (rule 3)
        /// <summary>
        /// The portal asks about prior insurance differently by state. SC and AL use lapse bands,
        /// while FL and all other states use a plain Yes/No.
        /// </summary>
        private string GetCurrentlyInsured(string Submitted)
        {
            switch (autoPolicy.GarageState)
            {
                case "SC":
                case "AL":
                    switch (Submitted)
                    {
                        case "Continuous Insurance - 6+ months": return "No Lapse";
                        case "Lapse within last 30 days - 7 days or less": return "1-30 Day Lapse";
                        case "Lapse within last 30 days - 8 to 14 days": return "1-30 Day Lapse";
                        case "Lapse within last 30 days - 15 to 30 days": return "1-30 Day Lapse";
                        case "More than 30 days lapse in last 6 months": return "31+ Day Lapse";
                        case "No Prior Insurance": return "No Prior";
                        // In SC and AL any unrecognised answer, including empty, is treated as "No
                        // Prior".
                        default: return "No Prior";
                    }
                case "FL":
                default:
                    switch (Submitted)
                    {
                        // Every lapse of 30 days or less still counts as currently insured, so
                        // only a longer lapse or no prior insurance gives "No".
                        case "Continuous Insurance - 6+ months": return "Yes";
                        case "Lapse within last 30 days - 7 days or less": return "Yes";
                        case "Lapse within last 30 days - 8 to 14 days": return "Yes";
                        case "Lapse within last 30 days - 15 to 30 days": return "Yes";
                        // In the Yes/No form an empty answer means "No", but other unrecognised
                        // text returns "". An empty mapping leaves the item out of the output
                        // file, as elsewhere here.
                        case "": return "No";
                        case "More than 30 days lapse in last 6 months": return "No";
                        case "No Prior Insurance": return "No";
                        default: return "";
                    }
            }
        }

        // mapped as Site_BristolWest_Auto's GetContinuousInsurance does (rule 3)
        /// <summary>
        /// Returns the id of the radio button to click, not a label. Lapses of up to 30 days still
        /// count as continuous; unknown input picks "No".
        /// </summary>
        string GetContinuousInsurance(string submitted)
        {
            switch(submitted)
            {
                case "Continuous Insurance - 6+ months":
                case "Lapse within last 30 days - 7 days or less":
                case "Lapse within last 30 days - 8 to 14 days":
                case "Lapse within last 30 days - 15 to 30 days":
                    return "autoInsuranceYes";
                case "More than 30 days lapse in last 6 months":
                    return "autoInsuranceNo";
            }

            return "autoInsuranceNo";
        }

        // mapped as Site_Progressive_Auto's GetYearsWithCurrentCarrier does (rule 3)
        string GetYearsWithCurrentCarrier(string Submitted)
        {
            // Convert.ToInt32 throws FormatException on text that is not numeric, such as "2.5" or
            // "two". Blank input skips the conversion and means less than a year.
            int years = String.IsNullOrWhiteSpace(Submitted) ? 0 : Convert.ToInt32(Submitted);
            if (String.IsNullOrWhiteSpace(Submitted))
                return "Less than 1 year";
            else if (years < 1)
                return "Less than 1 year";
            else if (years >= 1 && years < 3)
                return "At least 1 year but less than 3 years";
            else if (years >= 3 && years < 5)
                return "At least 3 years but less than 5 years";
            else if (years >= 5)
                return "5 years or more";
            else
                return "";
        }

        // mapped as Site_NationalGeneral_Auto's GetVehicleUse does (rule 3)
        /// <summary>
        /// Gets the vehicle use.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetVehicleUse(string Submitted)
        {
            // Farming counts as business use. Commuting, school and unknown uses map to
            // "Pleasure/Commute".
            switch (Submitted)
            {
                case "Business":
                case "Farming":
                    return "Business";
                case "Pleasure":
                case "To Work":
                case "To School":
                    return "Pleasure/Commute";
                default:
                    return "Pleasure/Commute";
            }
        }

        // mapped as Site_NationalGeneral_Auto's GetOwnershipStatus does (rule 3)
        /// <summary>
        /// Gets the ownership status.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetOwnershipStatus(string Submitted)
        {
            // Custom360 Auto 2.0 in TX uses different option labels from the other products.
            switch (Submitted)
            {
                case "Owned":
                    return autoProduct == "Custom360 Auto 2.0" & state == "TX" ? "Own" : "Owned";
                case "Leased":
                    return autoProduct == "Custom360 Auto 2.0" & state == "TX" ? "Lease" : "Leased";
                case "Lien":
                    return autoProduct == "Custom360 Auto 2.0" & state == "TX" ? "Load" : "Financed";
                default:
                    return autoProduct == "Custom360 Auto 2.0" & state == "TX" ? "Own" : "Owned";
            }
        }

        // mapped as Site_NationalGeneral_Auto's GetLengthOfOwnership does (rule 3)
        /// <summary>
        /// Gets the length of ownership.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetLengthOfOwnership(string Submitted)
        {
            // Ownership of up to 2 years collapses to one bucket, and "5 or more years" maps to
            // the 5 to 8 year option. Unknown input maps to 2 to 5 years.
            switch (Submitted)
            {
                case "Less than 6 months":
                case "6 months to 1 year":
                case "1 to 2 years":
                    return "2 years or less";
                case "2 to 5 years":
                    return ">2 years and <=5 years";
                case "5 or more years":
                    return ">5 years and <=8 years";
                default:
                    return ">2 years and <=5 years";
            }
        }

        // mapped as Site_NationalGeneral_Auto's GetMaritalStatus does (rule 3)
        public string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Single": return "Single";
                case "Married": return "Married";
                case "Widowed": return "Widowed";
                case "Divorced": return "Divorced";
                case "Separated": return "Separated";
                case "Domestic Partner": return "Domestic Partnership";
                default: return "Single";
            }
        }

        // mapped as Site_NationalGeneral_Auto's GetRelationship does (rule 3)
        /// <summary>
        /// Gets the relationship.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetRelationship(string Submitted)
        {
            switch (Submitted)
            { 
                case "Insured":
                    return autoProduct == "Custom360 Auto 2.0" && state == "TX" ? "Insured" : "Named Insured";
                case "Spouse":
                    return "Spouse";
                case "Child":
                    return "Child";
                case "Parent":
                    return "Parent";
                case "Relative":
                    return autoProduct == "Custom360 Auto 2.0" && state == "TX" ? "Relative" : "Other";
                case "Single":
                case "Domestic Partner":
                case "Employee":
                case "Other":
                    return "Other";
                default:
                    return "Other";
            }
        }

        // mapped as Site_NationalGeneral_Auto's GetOccupation does (rule 3)
        public string GetOccupation(string Submitted)
        {
            switch (Submitted)
            {
                case "Student": return "Student";
                case "Government/Military": return "Government";
                case "Homemaker/House person":
                case "Homemaker":
                case "Retired":
                case "Disabled":
                case "Unemployed":
                case "Agriculture/Forestry/Fishing":
                case "Farming/Forestry":
                case "Art/Design/Media":
                case "Banking/Finance/Real Estate":
                case "Finance/Banking":
                case "Business/Sales/Office":
                case "Sales":
                case "Manager":
                case "Retail Clerk":
                case "Office/Clerical Worker":
                case "Construction/Energy Trades":
                case "Construction Mining":
                case "Education/Library":
                case "Education":
                case "Engineer/Architect/Science/Math":
                case "Technical/Engineer/Science/Research":
                case "Information Technology":
                case "Technical/Enginer":
                case "Insurance":
                case "Legal/Law Enforcement/Security":
                case "Police/Public Safety/Military":
                case "Legal":
                case "Maintenance/Repair/Housekeeping":
                case "Maintenance Repair":
                case "Manufacturing/Production":
                case "Manufacturing Worker":
                case "Medical/Social Services/Religion":
                case "Personal Care/Service":
                case "Healthcare":
                case "Restaurant/Hotel Services":
                case "Restaurant/Hotel Service":
                case "Sports/Recreation":
                case "Travel/Transportation/Warehousing":
                case "Transporation/Driver":
                case "Other": return "Other";
                default: return "Other";
            }
        }

        // mapped as Site_NationalGeneral_Auto's GetDriverViolation does (rule 3)
        /// <summary>
        /// Gets the driver violation.
        /// </summary>
        /// <param name="Submitted">The submitted.</param>
        /// <returns></returns>
        string GetDriverViolation(string Submitted)
        {
            // Both accident types go to "Accidents", and only a comprehensive claim over $1000
            // gets its own category. Everything else, including unknown input, counts as a
            // violation.
            switch (Submitted)
            {
                case "Accident - At Fault":
                case "Accident - Not At Fault":
                    return "Accidents";
                case "Comprehensive Claim > $1000":
                    return "Comp Loss >1000";
                case "Careless/Reckless driving":
                case "Carpool violation":
                case "Comprehensive Claim < $1000":
                case "Drag Racing":
                case "Driving Under The Influence":
                case "Driving With A Suspended/Revoked License":
                case "Failure To Report Accident":
                case "Failure to stop for a school bus":
                case "Failure to Yield":
                case "Failure to Obey Traffic Device":
                case "Felony Involving a Motor Vehicle":
                case "Following Too Closely":
                case "Improper child restraint":
                case "Improper Passing":
                case "Improper Turn":
                case "Leave Scene of Accident":
                case "Open Container":
                case "Seat belt violation":
                case "Speeding 1 - 5 Over Limit":
                case "Speeding 6 - 10 Over Limit":
                case "Speeding 11 - 15 Over Limit":
                case "Speeding 16 - 20 Over Limit":
                case "Speeding 21+ Over Limit":
                case "Unsafe vehicle/equipment":
                case "Vehicular Manslaughter":
                case "Wrong way/wrong lane":
                case "Other Major Violations":
                case "Other Minor Violation":
                    return "Violations";
                default:
                    return "Violations";
            }
        }

        // No sibling carrier has the translators below: the lead's value is passed through (rule 3).
        private string GetPIPDeductibleAppl(string Submitted)
        {
            return Submitted;
        }

        private string GetAdditionalPIP(string Submitted)
        {
            return Submitted;
        }

        private string GetPIPMedicalCoverage(string Submitted)
        {
            return Submitted;
        }

        private string GetPriorLimits(string Submitted)
        {
            return Submitted;
        }

        private string GetDaysLapsed(string Submitted)
        {
            return Submitted;
        }
    }
}
