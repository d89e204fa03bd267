/*
 * Maps free-text answers onto fixed output strings, one private method per field, mostly through
 * switches on exact string matches. Many methods pick a state-specific table by reading ho.State,
 * and several read other ho values such as FormType, Construction, MasonryConstruction or
 * MonthsOwnerOccupied, so those must be set before the methods are called. Coverage methods
 * compare amounts against Coverage A and return a bounded value. Some also write notes into
 * addDesc or set the Coverage B increase fields, so their side effects build up across calls.
 * Input that matches no case falls to each method's default, which is sometimes an empty string.
 */
using System;
using System.Linq;
using System.Windows;
#pragma warning disable CS1591

namespace CyviRix
{
    public sealed partial class Site_UniversalNorthAmerica_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Year 2002 splits the result into two unrelated tables. An empty string is treated the
        /// same as "Unknown" in both.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted, int Year)
        {
            // For Year 2001 and earlier, input outside the listed cases returns "", while newer
            // homes fall back to "OTHER".
            if (Year < 2002)
            {
			    switch (Submitted)
				{ 
                case "":
                case "Unknown": return "UNKNOWN";
                case "Level A": return "TYPEA";
                case "Level B": return "TYPEB";
                case "Level C": return "TYPEC";
                // Only the full spelling "Reinforced Concrete Roof Deck" is matched here. The
                // short form "Reinf Concrete Roof Deck" is recognised only in the 2002-and-later
                // table and falls to "" in this branch.
                case "Reinforced Concrete Roof Deck":
                    return "UNKNOWN";
                default: return "";
				}
			}
			else
			{
			    switch (Submitted)
				{ 
                case "":
                case "Unknown": return "OTHER";
                case "Level A": return "DIMLUMBER";
                case "Level B": return "DIMLUMBER";
                case "Level C": return "DIMLUMBER";
                case "Reinf Concrete Roof Deck": return "RECONROOF";
                case "Reinforced Concrete Roof Deck": return "RECONROOF";
                default: return "OTHER";
				}
			}
		}
		
        /// <summary>
        /// An empty answer counts as "No". Any other unrecognised value returns "" rather than
        /// either label.
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
			switch (Submitted)
			{ 
                case "Yes": return "SWR";
                case "": 
                case "No": return "No SWR";
                default: return "";
			}
        }

        /// <summary>
        /// The result depends on ho.State first and the build year second.
        /// </summary>
        private string GetOpeningProtection(string Submitted, int Year)
        {
			// South Carolina is tested before Year, so for SC the year has no effect on the
			// result.
			if (ho.State == "SC") // South Carolina
			{
				// SC has entirely different options.
				switch (Submitted)
				{ 
                    case "": 
                    case "Unknown or None": return "Unknown";
                    case "Basic": return "Basic Storm Shutters";
                    case "Hurricane Protection": return "Hurricane Storm Shutters";
                    default: return "";
				}
			}
			else // All other states
			{
				// Unlike the SC branch, unknown answers here fall back to the same value as
				// "Unknown or None" instead of "".
				if (Year >= 2002)
				{
				    switch (Submitted)
						{ 
                        case "": 
                        case "Unknown or None": return "None";
						case "Basic": return "Windows";
						case "Hurricane Protection": return "All";
                        default: return "None";
				        }
				}
				else
				{ // Older Homes
				    switch (Submitted)
						{ 
                        case "": 
                        case "Unknown or None": return "No Shutters (unknown/other glass)";
						case "Basic": return "Class-B Storm Shutter Credit";
						case "Hurricane Protection": return "Class-A Storm Shutter Credit";
                        default: return "No Shutters (unknown/other glass)";
				        }
				}
			}
		}
		
        /// <summary>
        /// useNewSite only changes the wording for Gable and Flat. "N/A" and any unlisted shape
        /// give "Unknown/Other" in both modes. For example, "Gable" gives "Gable" with useNewSite
        /// set and "Gable End without Bracing" without it.
        /// </summary>
        private string GetRoofShape(string Submitted, bool useNewSite = false)
        {
			if (useNewSite)
			{
				switch (Submitted)
					{ 
                    case "N/A": return "Unknown/Other"; // DEFAULT
					case "Gable": return "Gable";
					case "Hip": return "Hip";
					case "Flat": return "Flat";
                    default: return "Unknown/Other";
				}
			}
			else
			{
				switch (Submitted)
					{ 
                    case "N/A": return "Unknown/Other"; // DEFAULT
					case "Gable": return "Gable End without Bracing";
					case "Hip": return "Hip";
					case "Flat": return "Flat Roof";
                    default: return "Unknown/Other";
				}
			}
		}
		
        /// <summary>
        /// Three tables keyed on ho.State: FL, SC, and every other state. Every table ends in
        /// "Other" for unknown or rubber roofs, so the method never returns an empty string.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
			if (ho.State == "FL")
			{
				switch (Submitted)
				{ 
                    // Several inputs share one output. For example, Clay, Barrel, Flat and plain
                    // Tile all become "Tile - Clay", and both concrete variants become "Reinforced
                    // Concrete".
                    case "Asphalt Shingle": return "Composition Shingles Over Wood";
                    case "Superior Construction w/Poured Concrete": return "Reinforced Concrete";
                    case "Wood Shingle": return "Wood Shingles or Shakes";
                    case "Composite Shingle": return "Composition - 3 Tab";
                    case "Architectural Shingles": return "Composition - Architectural Shingle";
                    case "Clay Tile": return "Tile - Clay";
                    case "Barrel Tile": return "Tile - Clay";
                    case "Flat Tile": return "Tile - Clay";
                    case "Tile": return "Tile - Clay";
                    case "Tile-Concrete": return "Tile - Concrete";
                    case "Metal": return "Metal - Standing Seam";
                    case "Tar and Gravel": return "Tar & Gravel";
                    case "Poured Concrete": return "Reinforced Concrete";
                    case "Rolled Roofing": return "Rolled Tar Paper";
                    case "Rubber": return "Other";
                    case "Other": return "Other";
                    default: return "Other";
				}
			}
			else if (ho.State == "SC")
			{
				// For every listed input, this SC table returns the same strings as the
				// all-other-states table below, so a change to one may need the same change in the
				// other.
				switch (Submitted)
				{ 
                    case "Asphalt Shingle": return "Composition Shingles";
                    case "Superior Construction w/Poured Concrete": return "Fiber Cement/Concrete";
                    case "Wood Shingle": return "Wood (Shingle, Shake, Hardboard, etc)";
                    case "Composite Shingle": return "Composition Shingles";
                    case "Architectural Shingles": return "Composition Shingles";
                    case "Clay Tile": return "Tile-Clay";
                    case "Barrel Tile": return "Tile-Clay";
                    case "Flat Tile": return "Tile-Clay";
                    case "Tile": return "Tile-Clay";
                    case "Tile-Concrete": return "Tile-Concrete";
                    case "Metal": return "Metal (specific type unknown)";
                    case "Tar and Gravel": return "Tar & Gravel (Built-up)";
                    case "Poured Concrete": return "Fiber Cement/Concrete";
                    case "Rolled Roofing": return "Roll Roofing";
                    case "Rubber": return "Other";
                    case "Other": return "Other";
                    default: return "Other";
				}
			}
			else
			{ // For All Other States
				switch (Submitted)
					{ 
                    case "Asphalt Shingle": return "Composition Shingles";
                    case "Superior Construction w/Poured Concrete": return "Fiber Cement/Concrete"; 
                    case "Wood Shingle": return "Wood (Shingle, Shake, Hardboard, etc)";
                    case "Composite Shingle": return "Composition Shingles"; 
                    case "Architectural Shingles": return "Composition Shingles";
                    case "Clay Tile": return "Tile-Clay"; 
                    case "Barrel Tile": return "Tile-Clay"; 
                    case "Flat Tile": return "Tile-Clay"; 
                    case "Tile": return "Tile-Clay"; 
                    case "Tile-Concrete": return "Tile-Concrete"; 
                    case "Metal": return "Metal (specific type unknown)"; 
                    case "Tar and Gravel": return "Tar & Gravel (Built-up)";
                    case "Poured Concrete": return "Fiber Cement/Concrete"; 
                    case "Rolled Roofing": return "Roll Roofing";
                    case "Rubber": return "Other"; 
                    case "Other": return "Other";
                    default: return "Other";
				}
			}
		}
		
        /// <summary>
        /// Bi-Level and Tri-Level are counted as 2 and 3 stories, and an empty answer as 1 story.
        /// Other values go through the numeric test in the default case.
        /// </summary>
        private string GetStories(string Submitted)
        {
			switch (Submitted)
					{ 
                    case "": 
                    case "1": return "1 Story"; 
                    case "Bi-Level": return "2 Stories"; 
                    case "Tri-Level": return "3 Stories"; 
                    default : 
                        // The threshold is 21. If CF.ConvertStringToDouble gives 3 for "3", the
                        // result is "3 Stories". A value of 25 gives "More Than 20 Stories". The
                        // raw input string, not the converted number, is used in the label.
                        if (CF.ConvertStringToDouble(Submitted) < 21)
                            return Submitted + " Stories"; 
                        else
                        return "More Than 20 Stories"; 
				}
		}
		
        /// <summary>
        /// Florida uses its own table of finish-style labels, and all other states share the table
        /// after the FL block. The mixed masonry/frame values are resolved by calling this method
        /// again on a second ho field.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            if (ho.State == "FL")
            {
                switch (Submitted)
                {
                    case "Concrete Block": return "None"; 
                    case "Concrete Block - Stucco": return "Stucco"; 
                    case "Solid Brick": return "Brick/Stone/Masonry"; 
                    case "Solid Stone": return "Brick/Stone/Masonry"; 
                    case "Superior": return "None"; 
                    case "Frame": return "None"; 
                    case "Frame - Stucco": return "Stucco"; 
                    case "Aluminum Siding": return "Aluminum";  
                    case "Vinyl Siding": return "Vinyl/Plastic Siding"; 
                    case "Wood Siding": return "Wood Siding"; 
                    case "Hardiplank Siding": return "Hardiplank/Hardiboard"; 
                    case "Masonry Veneer": return "Brick/Stone/Masonry"; 
                    case "Brick Veneer": return "Brick/Stone/Masonry"; 
                    case "Stone Veneer": return "Brick/Stone/Masonry"; 
                    case "Logs": return "Other"; 
                    case "Asbestos": return "Asbestos"; 
                    // The 50/50 and 67/33 mixes resolve through ho.FrameConstruction, while 75/25
                    // resolves through ho.MasonryConstruction. The returned label therefore comes
                    // from whichever component the method looks up.
                    case "Masonry 50% - Frame 50%":
                    case "Masonry 67% - Frame 33%":  return GetConstruction(ho.FrameConstruction);
                    case "Masonry 75% - Frame 25%":  return GetConstruction(ho.MasonryConstruction);
                    // In Florida an unrecognised value becomes "Frame", whereas the non-FL table
                    // below defaults to "Brick/Masonry".
                    default: return "Frame";
                }
            }
            // Reached only when ho.State is not FL, because every FL case returns.
            switch (Submitted)
			{ 
                case "Concrete Block": return "Brick/Masonry";
                case "Concrete Block - Stucco": return "Brick/Masonry";
                case "Solid Brick": return "Brick/Masonry";
                case "Solid Stone": return "Brick/Masonry";
                // SC gets a longer label for "Superior". All other non-FL states get plain
                // "Superior".
                case "Superior": if (ho.State == "SC") return "Superior Non-Combustible"; else return "Superior";
                case "Frame": return "Frame";
                case "Frame - Stucco": return "Frame";
                case "Aluminum Siding": return "Frame";
                case "Vinyl Siding": return "Frame";
                case "Wood Siding": return "Frame";
                // Only TX keeps Hardiplank as its own value. Elsewhere it is counted as frame.
                case "Hardiplank Siding": if (ho.State == "TX") return "Hardiplank"; else return "Frame";
                case "Masonry Veneer": return "Brick Veneer/Masonry Veneer";
                case "Brick Veneer": return "Brick Veneer/Masonry Veneer";
                case "Stone Veneer": return "Brick Veneer/Masonry Veneer";
                case "Logs": return "Log";
                case "Asbestos": return "Asbestos/EFIS";
                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%": return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%": return GetConstruction(ho.MasonryConstruction);
                default: return "Brick/Masonry";
			}
		}
		
        /// <summary>
        /// The Submitted value only picks the branch. The finer type comes from ho.Construction, or
        /// from ho.MasonryConstruction for mixed homes.
        /// </summary>
        private string GetConstructionType(string Submitted)
        {
			switch (Submitted)
			{ 
					case "Masonry":
						// The masonry subtype is chosen by ho.Construction. "Superior" gives
						// poured concrete, solid brick or stone gives "Solid Brick/Stone", and
						// anything else gives "Concrete Block".
						if (ho.Construction == "Superior")
							return "Poured Concrete";
                        else if (ho.Construction == "Solid Brick" || ho.Construction == "Solid Stone")
                            return "Solid Brick/Stone";
                        else
                            return "Concrete Block"; 
                    case "Frame": return "Frame";
                    // Only the 75% masonry mix is treated as masonry, with the same three-way test
                    // applied to ho.MasonryConstruction. The 50/50 and 67/33 mixes return "Frame".
                    case "Mixed Masonry-Frame": 
                        if (ho.Construction == "Masonry 75% - Frame 25%")
                            {
                                if (ho.MasonryConstruction == "Superior")
                                    return "Poured Concrete";
                                else if (ho.MasonryConstruction == "Solid Brick" || ho.MasonryConstruction == "Solid Stone")
                                    return "Solid Brick/Stone";
                                else
                                    return "Concrete Block";
                            }
                        else
                        return "Frame";
                    default: return "Concrete Block";
			}
		}
        /// <summary>
        /// The branch is chosen from ho.State, ho.UnderConstruction and ho.FormType before
        /// Submitted is looked at.
        /// </summary>
        private string GetOccupancy(string Submitted)
        {
			// In Texas, a home under construction returns this value whatever the occupancy answer
			// is.
			if (ho.State == "TX" && ho.UnderConstruction)
			{
				return "Under Construction";
			}
			else
			{
			switch (ho.State)
{
	case "TX": //Texas
	    // For TX HO-4 forms every case, the default included, gives "Renter Occupied". The answer
	    // has no effect on the result.
	    if (ho.FormType.Contains("HO-4"))
		{
		switch (Submitted)
		{ 
            case "Primary": return "Renter Occupied"; 
            case "Secondary": return "Renter Occupied"; 
            case "Seasonal": return "Renter Occupied"; 
            case "Rental": return "Renter Occupied"; 
            default: return "Renter Occupied"; 
		}
		}
		else
		{
		switch (Submitted)
		{ 
            
			case "Primary": return "Owner Occupied - Primary"; 
            case "Secondary" : return "Owner Occupied - Secondary"; 
            case "Seasonal": return "Owner Occupied - Secondary"; 
            case "Vacant": return "Vacant"; 
            // Rental on any TX form containing "HO" is renter occupied. Other TX forms use the
            // months test below.
            case "Rental": 
            if (ho.FormType.Contains("HO"))
                {
                return "Renter Occupied"; 
                }
            else if (ho.MonthsOwnerOccupied == "9 months or more" || (ho.MonthsOwnerOccupied.Length < 3 && CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.MonthsOwnerOccupied)) >= 9))
            return "Tenant Occupied - Primary"; 
            else
            return "Tenant Occupied - Secondary"; 
            default: return "Owner Occupied - Primary"; 
		}
		}
    // SC, FL and every state besides TX share this branch. Here vacancy maps to "Unoccupied",
    // where TX uses "Vacant".
    case "SC": // South Carolina
    case "FL": // Florida
	default: 
	if (ho.FormType.Contains("HO-4"))
	{
	switch (Submitted)
		{ 
		
            case "Primary": return "Tenant Occupied - Primary"; 
            case "Secondary" : return "Tenant Occupied - Secondary"; 
            case "Seasonal": return "Tenant Occupied - Secondary"; 
            case "Vacant": return "Unoccupied"; 
            case "Rental": 
            // A rental counts as primary when MonthsOwnerOccupied is exactly "9 months or more",
            // or is under three characters with a numeric part of at least 9. For example, "10"
            // gives primary, while "6" or "12 months" gives secondary.
            if (ho.MonthsOwnerOccupied == "9 months or more" || (ho.MonthsOwnerOccupied.Length < 3 && CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.MonthsOwnerOccupied)) >= 9))
            return "Tenant Occupied - Primary"; 
            else
            return "Tenant Occupied - Secondary"; 
            default: return "Tenant Occupied - Primary"; 
        }
	}
	else
	{
	switch (Submitted)
			{ 
            
				case "Primary": return "Owner Occupied - Primary"; 
                case "Secondary" : return "Owner Occupied - Secondary"; 
                case "Seasonal": return "Owner Occupied - Secondary"; 
                case "Vacant": return "Unoccupied"; 
                case "Rental": 
                if (ho.MonthsOwnerOccupied == "9 months or more" || (ho.MonthsOwnerOccupied.Length < 3 && CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.MonthsOwnerOccupied)) >= 9))
                return "Tenant Occupied - Primary"; 
                else
                return "Tenant Occupied - Secondary"; 
                default: return "Owner Occupied - Primary"; 
			}
	}
	} // switch State
	}
		}
        /// <summary>
        /// The amount is raised to MinCovA or capped at 9,999,000, and otherwise the caller's
        /// string is returned untouched. For example, with MinCovA 100000 and an amount of 80000
        /// the result is "100000". If the conversion throws, the empty catch sends the original
        /// string back.
        /// </summary>
        private string GetValidCoverageA(string CoverageA, double MinCovA)
        {
            try
            {
                double dA = Convert.ToDouble(CF.GetNumbersOnly(CoverageA));
                if (dA < MinCovA)
                {
                    return MinCovA.ToString();
                }
                else if (dA > 9999000.00)
                {
                    return "9999000";
                }
            }
            catch { }

            // Reached when the amount is in range or parsing failed. Either way the original text,
            // with its formatting, is returned.
            return CoverageA;
        }
        /// <summary>
        /// Coverage C for this form is clamped to the range 20,000 to 100,000. For example, 15000
        /// gives "20000" and 150000 gives "100000".
        /// </summary>
        private string GetValidCoverageCHO4(string CoverageC)
        {
            try
            {
                double c = Convert.ToDouble(CF.GetNumbersOnly(CoverageC));
                if (c < 20000.00)
                {
                    return "20000";
                }
                else if (c > 100000.00)
                {
                    return "100000";
                }
            }
            catch { }

            return CoverageC;
        }
        /// <summary>
        /// Coverage C has a floor of 1,000 and a ceiling of half of Coverage A. The floor is tested
        /// first, so a tiny Coverage A still yields "1000".
        /// </summary>
        private string GetValidCoverageCDP3(string CoverageA, string CoverageC)
        {
            try
            {
                double a = Convert.ToDouble(CF.GetNumbersOnly(CoverageA));
                double c = Convert.ToDouble(CF.GetNumbersOnly(CoverageC));

                if (c < 1000.00)
                {
                    return "1000";
                }

                // With Coverage A of 150000, halfCov is 75000, so a C of 90000 returns "75000".
                // The value is produced by double.ToString, so an odd A such as 150001 gives
                // "75000.5".
                double halfCov = a * 0.5;
                if (c > halfCov)
                {
                    return halfCov.ToString();
                }

            }
            catch { }

            return CoverageC;
        }
        /// <summary>
        /// The parameters are ordered (CoverageC, CoverageA), the reverse of the other coverage
        /// validators, so callers must pass them in this order.
        /// </summary>
        private string GetValidCoverageCDP1(string CoverageC, string CoverageA)
        {
            try
            {
                double a = Convert.ToDouble(CF.GetNumbersOnly(CoverageA));
                double c = Convert.ToDouble(CF.GetNumbersOnly(CoverageC));

                // Restriction applies only to DP-1
                if (ho.FormType.Contains("DP-1"))
                {
                    double halfCov = a * 0.5;
                    if (c < 0.00)
                    {
                        return "0";
                    }
                    else if (c > halfCov)
                    {
                        // The note is appended to addDesc only when it is not already present, so
                        // repeated calls add it once. For example, A 200000 with C 120000 returns
                        // "100000" and records that figure.
                        if (addDesc == null || (addDesc != null && !addDesc.Contains("Coverage C was decreased to the site's max"))) addDesc += " Coverage C was decreased to the site's max of 50% of Coverage A (" + halfCov.ToString() + "). ";
                        return halfCov.ToString();
                    }
                }
            }
            catch { }

            return CoverageC;
        }
		
        /// <summary>
        /// HO-6 forms in TX and FL get only a minimum. Every other case is kept between 50% and 70%
        /// of Coverage A, or 75% in FL.
        /// </summary>
        private string GetValidCoverageC(string CoverageA, string CoverageC)
        {
            try
            {
                double a = Convert.ToDouble(CF.GetNumbersOnly(CoverageA));
                double c = Convert.ToDouble(CF.GetNumbersOnly(CoverageC));

                // Each time a floor is applied, these HO-6 branches append a note to addDesc.
                // Amounts above the floor pass through unchanged, with no upper limit.
                if (ho.State == "TX" && ho.FormType.Contains("HO-6"))
                {
                    if (c < 40000.00)
                    {
                        addDesc += " Coverage C was Increased to the site's minimum of 40,000.";
                        return "40000";
                    }
                }
                else if (ho.State == "FL" && ho.FormType.Contains("HO-6"))
                {
                    if (c < 20000.00)
                    {
                        addDesc += " Coverage C was Increased to the site's minimum of 20,000.";
                        return "20000";
                    }
                }
                else
                {
                    // With A 200000 outside FL, the band is 100000 to 140000. A C of 80000 is
                    // passed to CF.RoundUp with halfCov and 100, and a C of 160000 is passed to
                    // CF.RoundDown with maxCov and 100.
                    double halfCov = a * 0.5;
                    double maxCov = ho.State == "FL" ?  a * 0.75 : a * 0.7;

                    if (c < halfCov)
                    {
                        return CF.RoundUp(halfCov.ToString(), 100);
                    }
                    else if (c > maxCov)
                    {
                        return CF.RoundDown(maxCov.ToString(), 100);
                    }
                }

            }
            catch { }

            return CoverageC;
        }


        /// <summary>
        /// Coverage B is capped at 10% of Coverage A. The excess is recorded rather than dropped.
        /// </summary>
        private string GetValidCoverageB(string CoverageA, string CoverageB)
        {
            try
            {
                double a = Convert.ToDouble(CF.GetNumbersOnly(CoverageA));
                double b = Convert.ToDouble(CF.GetNumbersOnly(CoverageB));

                double maxB = a * 0.1;
                if (b > maxB)
                {
                    // With A 300000 and B 50000, maxB is 30000, so this returns "30000" and stores
                    // "20000" as the increase amount. These two fields are set only when the cap
                    // applies and are not reset on the other paths.
                    coverageBIincrease = "IncreasedOtherStructures_Yes";
                    coverageBIincreaseAmount = (b - maxB).ToString();
                    return Convert.ToString(maxB);
                }
            }
            catch { }
            return CoverageB;
        }

        /// <summary>
        /// FL and SC map every multi-family dwelling type to "Single Family" and mobile homes to
        /// "". Other states choose labels by ho.UsageType and ho.FormType.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            if (ho.State == "FL" || ho.State == "SC")
            {
                switch (Submitted)
                {
                    case "Single Family":           return "Single Family";
                    case "Townhouse (End Unit)": 
                    case "Townhouse (Center Unit)": return "Townhouse";
                    case "Rowhouse(End Unit)": 
                    case "Rowhouse(Center Unit)":   return "Rowhouse";
                    case "Duplex":                  return "Single Family";
                    case "Triplex":                 return "Single Family";
                    case "Quadplex":                return "Single Family";
                    case "Condo":                   return "Condo";
                    case "Apartment":               return "Apartment";
                    case "Mobile Home":             return "";
                    default:                        return "Single Family";
                }
            }

            // Outside FL and SC, a rental on a form without "DP" returns "Renter Occupied" before
            // the structure answer is examined.
            if (ho.UsageType == "Rental" && !ho.FormType.Contains("DP"))
                return "Renter Occupied";
            else
            { 
            switch (Submitted)
            {
                case "Single Family":
                case "Townhouse (End Unit)": 
                case "Townhouse (Center Unit)": 
                case "Rowhouse(End Unit)": 
                case "Rowhouse(Center Unit)":   
                // Each case below picks its label by whether ho.FormType contains "HO". For
                // example, "Duplex" gives "Condo" on an HO form and "Duplexes" otherwise.
                if (ho.FormType.Contains("HO"))
                    return "Single Family";
                else
                return "Single Family, including Townhouses";
                case "Duplex":                  
                if (ho.FormType.Contains("HO"))
                    return "Condo"; 
                else
                    return "Duplexes"; 
                case "Triplex":                 
                case "Quadplex":                
                case "Condo":                   
                if (ho.FormType.Contains("HO"))
                    return "Condo";
                else
                    return "Other Than Single Family"; 
                case "Apartment":               
                if (ho.FormType.Contains("HO"))
                    return "Single Family";
                else
                    return "Other Than Single Family"; 
                case "Mobile Home":  
                if (ho.FormType.Contains("HO"))
                    return "Single Family";
                else
                    return "Modular Homes on a Permanent Foundation";
                default:
                    if (ho.FormType.Contains("HO"))
                    return "Single Family";
                    else
                    return "Single Family, including Townhouses";
            }
            }
        }

        /// <summary>
        /// FL and SC get short codes, and every other state gets a different set of codes.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            if (ho.State == "FL" || ho.State == "SC")
            {
                switch (Submitted)
                {
                    case "HO-3: Home Owners Policy": return "HO-3";
                    case "HO-4: Renters Policy. (Renting property and just insuring contents.)": return "HO-4";
                    case "HO-6: Condo Owners Policy": return "HO-6";
                    case "DP-3 Dwelling Fire/Renters": return "DP-3";
                    // Unlisted labels, including the DP-1 label, are returned unchanged for FL and
                    // SC rather than defaulted.
                    default: return Submitted;
                }
            }

            switch (Submitted)
            {
                // HO-4 and HO-6 both map to "HO-CON-B", and unknown labels become "HO-B".
                case "HO-3: Home Owners Policy": return "HO-B";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)": return "HO-CON-B";
                case "HO-6: Condo Owners Policy": return "HO-CON-B";
                case "DP-1: Dwelling Fire (Basic)": return "TDP-1";
                case "DP-3 Dwelling Fire/Renters": return "TDP-3";
                default: return "HO-B";
            }
        }

        /// <summary>
        /// Each rating shifts to the output wording. Any unlisted or empty rating is treated as
        /// "Average".
        /// </summary>
        private string GetCreditHistory(string Submitted)
        {
            switch (Submitted)
            {
                case "Excellent": return "Superior";
                case "Very Good": return "Above Average";
                case "Average": return "Average";
                case "Below Average": return "Below Average";
                case "Poor": return "Minimal";
                default: return "Average";
            }
        }
		
        /// <summary>
        /// Only the exact "More than 5 Miles" text gives the second value. Empty or unknown answers
        /// give the first.
        /// </summary>
        private string GetFireStationDistance(string Submitted)
        {
			switch (Submitted)
			{ 
                case "": 
                case "Within 5 Miles": return "Boolean_DistanceToFireDept_Yes";
                case "More than 5 Miles": return "Boolean_DistanceToFireDeptn_No";
                default: return "Boolean_DistanceToFireDept_Yes";
			}
		}
        /// <summary>
        /// As with the station distance, only "More than 1000 Feet" gives the second value, and
        /// everything else gives the first.
        /// </summary>
        private string GetFireHydrantDistance(string Submitted)
        {
			switch (Submitted)
			{ 
                case "": 
                case "Within 1000 Feet": return "Boolean_DistanceToHydrant_Yes";
                case "More than 1000 Feet": return "Boolean_DistanceToHydrantn_No"; 
                default: return "Boolean_DistanceToHydrant_Yes";
			}
		}

        /// <summary>
        /// Both DP labels give "Dwelling Fire". Every HO label and any unrecognised text give
        /// "Homeowners".
        /// </summary>
        private string GetLineOfBusiness(string Submitted)
        {
			switch (Submitted)
			{ 
                    case "HO-3: Home Owners Policy": return "Homeowners"; 
                    case "HO-4: Renters Policy. (Renting property and just insuring contents.)": return "Homeowners"; 
                    case "HO-6: Condo Owners Policy": return "Homeowners"; 
                    case "DP-3 Dwelling Fire/Renters": return "Dwelling Fire"; 
                    case "DP-1: Dwelling Fire (Basic)": return "Dwelling Fire"; 
                    default: return "Homeowners";
			}
		}
		
        /// <summary>
        /// Depends only on ho.State. FL gets one fixed form label, and every other state gets
        /// "Other".
        /// </summary>
        private string GetWindAffidavitForm()
        {
			if (ho.State == "FL")
				return "OIR-B1-1802 (rev 01/2012)";
			else
				return "Other";
		}
        /// <summary>
        /// Only Exposure B and C are mapped. Any other answer returns "".
        /// </summary>
        private string GetTerrain(string Submitted)
        {
			switch (Submitted)
			{ 
                    case "Exposure B": return "Terrain B"; 
                    case "Exposure C": return "Terrain C"; 
                    default: return "";
			}
        }
        
        /// <summary>
        /// Handles the Rental Frequency option.
        /// </summary>
        private string GetRentalTerm(string Submitted)
        {
            // Quarterly and Semi-Annual become month counts, and any unlisted frequency becomes
            // "Other".
            switch (Submitted)
            {
                case "Daily": return "Nightly";
                case "Weekly": return "Weekly";
                case "Monthly": return "Monthly";
                case "Quarterly": return "3 Months";
                case "Semi-Annual": return "6 Months";
                case "Annual": return "Annual";
                default: return "Other";
            }
        }

    }
}
