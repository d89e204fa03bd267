/*
 * Holds one lead's auto policy as flat string and bool properties, packs a subset of them into a
 * JSON Options string and back, supplies the fixed choice lists for the policy's dropdown fields,
 * and works out garage addresses from a lead's autos. Each garage helper takes an auto's address
 * from Auto.GetGarageAddress with the client and home policy. When no single location can be
 * chosen, they fall back to an Address built from the client. GetMainGarageLocation dedupes the
 * addresses and hands off to GetMainGarageLocationByPrimaryDriver only when more than one remains.
 */
using Newtonsoft.Json;
using CyviRix.Automation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public class AutoPolicy
    {

        public int Id { get; set; }
        public int Lead_Id { get; set; }
        public string BodilyInjury { get; set; }
        public string CurrentAnnualPremium { get; set; }
        public string CurrentCarrier { get; set; }
        public string CurrentExpirationDate { get; set; }
        public string CurrentlyInsured { get; set; }
        public string CurrentPolicyTerm { get; set; }
        public string CurrentPolicyID { get; set; }
        public string EffectiveDate { get; set; }
        public string ResidenceType { get; set; }
        public string PriorLiabilityLimits { get; set; }
        public string PropertyDamage { get; set; }
        public string UninsuredMotorist { get; set; }
        public string UninsuredMotoristsPropertyDamage { get; set; }
        public string YearsAtCurrentResidence { get; set; }
        public string YearsContinuouslyInsured { get; set; }
        public string YearsWithCurrentCarrier { get; set; }
        public string MedicalPayments { get; set; }
        public string PIPDeductible { get; set; }
        public string PIPCoverge { get; set; }
        public string WageLoss { get; set; }
        public string AAAMember { get; set; }
        public string Notes { get; set; }
        public bool StackedCoverage { get; set; }
        public bool EFT { get; set; }
        public string SafecoPolicyId { get; set; }
        public string TheGeneralQuoteId { get; set; }
        public string AAAQuoteId { get; set; }
        public string PIPMedicalDeductible { get; set; }
        public string PIPMedicalCoverage { get; set; }
        public bool CombatTheft { get; set; }
        public bool SpousalLiability { get; set; }
        public bool OBEL { get; set; }
        public string PIPAddlCoverage { get; set; }
        public string GarageState { get; set; }
        /// <summary>
        /// JSON text written by FillValuesIntoOptions and read by SetValuesFromOptions; both copy
        /// the same thirteen properties, so a property added to one must be added to the other to
        /// round-trip.
        /// </summary>
        public string Options { get; set; }

        /// <summary>
        /// Replaces Options entirely with the packed values; properties outside those thirteen are
        /// not stored in it.
        /// </summary>
        public void FillValuesIntoOptions()
        {
            Options = JsonConvert.SerializeObject(new AutoPolicy_Options()
            {
                CurrentPolicyID = CurrentPolicyID,
                SafecoPolicyId = SafecoPolicyId,
                TheGeneralQuoteId = TheGeneralQuoteId,
                AAAQuoteId = AAAQuoteId,
                PIPMedicalCoverage = PIPMedicalCoverage,
                PIPMedicalDeductible = PIPMedicalDeductible,
                PIPCoverge = PIPCoverge,
                CombatTheft = CombatTheft,
                SpousalLiability = SpousalLiability,
                OBEL = OBEL,
                PIPAddlCoverage = PIPAddlCoverage,
                GarageState = GarageState,
                EFT = EFT,
            });
        }

        public void SetValuesFromOptions()
        {
            // Null, empty or whitespace Options leaves every property as it is, so a policy
            // without stored options keeps its current values instead of being cleared.
            if (!string.IsNullOrWhiteSpace(Options))
            {
                // Keys missing from the JSON come back as null or false and still overwrite the
                // current values, since all thirteen are assigned unconditionally.
                AutoPolicy_Options po = JsonConvert.DeserializeObject<AutoPolicy_Options>(Options);
                CurrentPolicyID = po.CurrentPolicyID;
                SafecoPolicyId = po.SafecoPolicyId;
                TheGeneralQuoteId = po.TheGeneralQuoteId;
                AAAQuoteId = po.AAAQuoteId;
                PIPMedicalCoverage = po.PIPMedicalCoverage;
                PIPMedicalDeductible = po.PIPMedicalDeductible;
                PIPCoverge = po.PIPCoverge;
                CombatTheft = po.CombatTheft;
                SpousalLiability = po.SpousalLiability;
                OBEL = po.OBEL;
                PIPAddlCoverage = po.PIPAddlCoverage;
                GarageState = po.GarageState;
                EFT = po.EFT;
            }
        }

        /// <summary>
        /// Unlike the other lists this one has no leading blank entry, so the first choice, "Auto",
        /// is a real value.
        /// </summary>
        public static List<string> GetAutoPolicyTypeOptions()
        {
            return new List<string>()
            {
                "Auto",
                "Non-Owner"
            };
        }

        /// <summary>
        /// The leading empty string lets a dropdown start with no selection; values are text, and
        /// fifteen or more years is one "15+" bucket.
        /// </summary>
        public static List<string> GetYearsAtCurrentResidenceOptions()
        {
            return new List<string>()
            {
                "",
                "0",
                "1",
                "2",
                "3",
                "4",
                "5",
                "6",
                "7",
                "8",
                "9",
                "10",
                "11",
                "12",
                "13",
                "14",
                "15+"
            };
        }

        public static List<string> GetPriorPolicyTermOptions()
        {
            return new List<string>()
            {
                "",
                "6 Month",
                "12 Month"
            };
        }

        /// <summary>
        /// Same shape as the residence list but runs to "20+".
        /// </summary>
        public static List<string> GetYearsContinuousCoverageOptions()
        {
            return new List<string>()
            {
                "",
                "0",
                "1",
                "2",
                "3",
                "4",
                "5",
                "6",
                "7",
                "8",
                "9",
                "10",
                "11",
                "12",
                "13",
                "14",
                "15",
                "16",
                "17",
                "18",
                "19",
                "20+"
            };
        }

        /// <summary>
        /// State is matched exactly and case-sensitively. Only "NC" and "TX" get the list starting
        /// at 30/60. Any other value, including null, lowercase codes and the "FL" default, gets
        /// the list that adds the 10/20 through 25/50 splits and 50 CSL.
        /// </summary>
        public static List<string> GetPriorLiabiltyOptions(string State = "FL")
        {
            if (State == "NC" || State == "TX")
            {
                return new List<string>()
                {
                    "",
                    "No Coverage",
                    "None Needed",
                    "30/60",
                    "50/100",
                    "100/300",
                    "250/500",
                    "500/500",
                    "100 CSL",
                    "300 CSL",
                    "500 CSL"
                };
            }
            else
            {
                return new List<string>()
                {
                    "",
                    "No Coverage",
                    "None Needed",
                    "10/20",
                    "15/30",
                    "25/50",
                    "50/100",
                    "100/300",
                    "250/500",
                    "500/500",
                    "50 CSL",
                    "100 CSL",
                    "300 CSL",
                    "500 CSL"
                };
            }
        }

        /// <summary>
        /// Same NC/TX split, but the NC/TX list has no "No Coverage" entry, and "None Needed"
        /// appears only among prior liability choices.
        /// </summary>
        public static List<string> GetBodilyInjuryOptions(string State = "FL")
        {
            if (State == "NC" || State == "TX")
            {
                return new List<string>()
                {
                    "",
                    "30/60",
                    "50/100",
                    "100/300",
                    "250/500",
                    "500/500",
                    "100 CSL",
                    "300 CSL",
                    "500 CSL"
                };
            }
            else
            {
                return new List<string>()
                {
                    "",
                    "No Coverage",
                    "10/20",
                    "15/30",
                    "25/50",
                    "50/100",
                    "100/300",
                    "250/500",
                    "500/500",
                    "50 CSL",
                    "100 CSL",
                    "300 CSL",
                    "500 CSL"
                };
            }
        }

        /// <summary>
        /// Same NC/TX split as bodily injury, except both lists offer "No Coverage".
        /// </summary>
        public static List<string> GetUninsuredMotoristsOptions(string State = "FL")
        {
            if (State == "NC" || State == "TX")
            {
                return new List<string>()
                {
                    "",
                    "No Coverage",
                    "30/60",
                    "50/100",
                    "100/300",
                    "250/500",
                    "500/500",
                    "100 CSL",
                    "300 CSL",
                    "500 CSL"
                };
            }
            else
            {
                return new List<string>()
                {
                    "",
                    "No Coverage",
                    "10/20",
                    "15/30",
                    "25/50",
                    "50/100",
                    "100/300",
                    "250/500",
                    "500/500",
                    "50 CSL",
                    "100 CSL",
                    "300 CSL",
                    "500 CSL"
                };
            }
        }

        /// <summary>
        /// "KS" gets a plain Yes/No and "UT" a choice with or without wage loss. Every other state,
        /// including the "FL" default, picks a dollar amount from 2500 to 25000.
        /// </summary>
        public static List<string> GetPIPCoverageOptions(string State = "FL")
        {
            if (State == "KS")
            {
                return new List<string>()
                {
                    "",
                    "No",
                    "Yes"
                };
            }
            else if (State == "UT")
            {
                return new List<string>()
                {
                    "",
                    "No Coverage",
                    "With Wage Loss",
                    "Without Wage Loss"
                };
            }
            else
            {
                return new List<string>() {
                    "",
                    "No Coverage",
                    "2500",
                    "5000",
                    "10000",
                    "25000"
                };
            }
        }

        /// <summary>
        /// Returns the garage address of the first auto whose PrimaryDriver equals the insured
        /// driver's formatted name, or an Address built from the client when none matches.
        /// </summary>
        public static Address GetMainGarageLocationByPrimaryDriver(List<Auto> autosList, List<Driver> driversList, Client client, HO ho)
        {
            // The insured driver is the first with Relationship "Insured" or whose first, middle
            // and last names, run together without spaces, equal the client's. The name is
            // formatted as first, middle initial, last: "A", "Bea", "C" gives "A B C". A null
            // middle name drops out of the ?. chain, and an empty one yields '\0', which Replace
            // removes. The leftover double space is collapsed, so "A", null, "C" gives "A C".
            // First() throws when no driver matches, and GetMainGarageLocation's catch turns that
            // into the client address.
            string primaryDriverName = driversList.Where(d => d.Relationship == "Insured" || (d.NameFirst + d.NameMiddle + d.NameLast == client.NameFirst + client.NameMiddle + client.NameLast)).Select(d => (d.NameFirst + " " + d.NameMiddle?.ToCharArray()?.FirstOrDefault().ToString().Replace("\0", "") + " " + d.NameLast).Replace("  ", " ")).First();

            if (!string.IsNullOrEmpty(primaryDriverName))
            {
                foreach (Auto auto in autosList)
                {
                    // The match is exact and case-sensitive, so PrimaryDriver must be stored in
                    // the same "First M Last" form.
                    if (!string.IsNullOrEmpty(auto.PrimaryDriver) && auto.PrimaryDriver == primaryDriverName)
                    {
                        return auto.GetGarageAddress(client, ho);
                    }
                }
            }

            return new Address(client);
        }

        /// <summary>
        /// Returns the one shared garage address when the autos agree and asks the primary-driver
        /// rule when they differ. It returns the client's address for an empty list, since the
        /// count is then zero, or on any exception.
        /// </summary>
        public static Address GetMainGarageLocation(List<Auto> autosList, List<Driver> driversList, Client client, HO ho)
        {
            try
            {
                List<Address> garageLocations = new List<Address>();
                foreach (Auto auto in autosList)
                {
                    Address garageAddress = auto.GetGarageAddress(client, ho);
                    // Two addresses count as one location when Line1 and Zip are equal;
                    // differences only in Line2, City or State do not add a second entry.
                    if (!garageLocations.Any(a => a.Line1 == garageAddress.Line1 && a.Zip == garageAddress.Zip))
                                garageLocations.Add(auto.GetGarageAddress(client, ho));
                }
                int uniqueLocations = garageLocations.Distinct().Count();

                if (uniqueLocations > 0)
                {
                    // One auto, or several sharing Line1 and Zip, leaves one entry and that
                    // address is returned. Autos at two different Line1/Zip pairs leave two, and
                    // the primary-driver rule decides.
                    if (uniqueLocations == 1)
                        return garageLocations.Distinct().First();

                    if (uniqueLocations > 1)
                        return GetMainGarageLocationByPrimaryDriver(autosList, driversList, client, ho);
                }
            }
            catch { }

            return new Address(client);
        }

        /// <summary>
        /// Joins Line1, Line2, City, State and Zip with ", ", skipping null or empty parts, so an
        /// address without Line2 reads "Line1, City, State, Zip" with no empty slot.
        /// </summary>
        public static string GarageLocationToString(Address garageLocation)
        {
            List<string> addressLinesList = new List<string>() { garageLocation.Line1, garageLocation.Line2, garageLocation.City, garageLocation.State, garageLocation.Zip };
            return string.Join(", ", addressLinesList.Where(x => !string.IsNullOrEmpty(x)));
        }

        /// <summary>
        /// Only autos whose GarageLocation contains one of the three location markers are counted.
        /// Each is cut to the text from its first '*' onward, and more than one distinct tail means
        /// multiple locations.
        /// </summary>
        public static bool IsThereMultipleGarageLocations(List<Auto> autosList)
        {
            var garageLocations = autosList.Where(a => a.GarageLocation.Contains("Same As The Mailing Address") || a.GarageLocation.Contains("Same As The Property Address") || a.GarageLocation.Contains("Add New Location")).Select(a => a.GarageLocation.Substring(a.GarageLocation.IndexOf('*'))).Distinct();
            return garageLocations.Count() > 1;
        }

        /// <summary>
        /// Returns one address per auto in list order. Passing "NoDuplicates" keeps only the first
        /// auto for each address string, and addresses are equal only if all five joined parts
        /// match as text.
        /// </summary>
        public static List<Address> GetGarageLocations(List<Auto> autosList, Client client, HO ho, params string[] args)
        {
            List<Address> addresses = new List<Address>();
            List<string> uniqueGarageLocations = new List<string>();

            foreach (Auto auto in autosList)
            {
                Address address = auto.GetGarageAddress(client, ho);

                if (args.Contains("NoDuplicates"))
                {
                    string string_address = AutoPolicy.GarageLocationToString(address);

                    if (!uniqueGarageLocations.Contains(string_address))
                    {
                        uniqueGarageLocations.Add(string_address);
                        addresses.Add(address);
                    }
                }
                else
                {
                    addresses.Add(address);
                }
            }

            return addresses;
        }
    }
}
