/*
 * Converts answers from a submitted quote into the exact option labels and deductible lists used
 * when filling in a home quote, with one method per field. Most methods are switches on exact,
 * case-sensitive strings, and unmatched input falls to a default label instead of failing. Several
 * methods read class state that must be set before they are called: the formType field, the ho
 * object's CoverageC and FormType, and the mobileHome flag. GetFormType produces the form-type
 * labels that GetAOPOptions and GetHurricaneOptions match exactly, so any other formType text gets
 * their default lists.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Cache;
using System.Collections.Concurrent;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Web;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Linq;
using System.Text.Json;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using OpenQA.Selenium;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Office2013.Excel;

namespace CyviRix
{
  public sealed partial class Site_AmericanTraditions_Home : Automation.WebSitePropertyCarrier
  {
    #region Quote Placment Varaibles

    #region Requests
     
    /// <summary>
    /// Picks a coverage label from a submitted dollar limit and the plan context.
    /// </summary>
    private string GetCoverageEMH(string Submitted, bool MHFamilyPlan=false)
    {
        
      // The family-plan flag is checked before formType, so it decides the result even when
      // formType contains "MDP".
      if(MHFamilyPlan)
       {
         // A limit of $100,000 maps to its own increase, and any higher listed limit maps to the
         // $300,000 increase. Anything else, including an empty or unlisted value, gets the
         // $25,000 included label.
         switch(Submitted)
         {
               case "$100,000":
           return "Increase to $100,000";
     case "$200,000":
               case "$300,000":
                case "$400,000":
                 case "$500,000":
                 case "$1,000,000":
           return "Increase to $300,000";
                  default:
           return "$25,000 Included";
        }
       }
      else if (formType.Contains("MDP"))
      {
        // Every listed limit maps to "$100,000", with no "Increase to" wording, and any other
        // value gives "$25,000".
        switch (Submitted)
        {
          case "$100,000":
          case "$200,000":
          case "$300,000":
          case "$400,000":
          case "$500,000":
          case "$1,000,000":
            return "$100,000";
          default:
            return "$25,000";
        }
      }
      else
      {
        // Uses the same increase mapping as the family-plan branch, but the default is the $50,000
        // included label.
        switch (Submitted)
        {
          case "$100,000":
            return "Increase to $100,000";
          case "$200,000":
          case "$300,000":
          case "$400,000":
          case "$500,000":
          case "$1,000,000":
            return "Increase to $300,000";
          default:
            return "$50,000 Included";
        }
      }
    }

    /// <summary>
    /// Returns Coverage C as a digit string for HO6 and HO4 forms and clamps it to each form's
    /// range. The value comes from ho.CoverageC, not from the coverageC argument, which is
    /// overwritten before it is read.
    /// </summary>
    private string GetHOCoverageC(string coverageC, string formType)
    {
      if (formType.Contains("HO6"))
      {
        // The CF conversion runs even when ho.CoverageC is blank, and the blank case is then
        // replaced on the next line.
        coverageC = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageC), 1000);
        if (string.IsNullOrWhiteSpace(ho.CoverageC)) coverageC = "25000";
        else
        {
          int c = CF.ConvertStringToInteger(coverageC);
          // Clamps by integer value: 18000 becomes "25000" and 200000 becomes "150000". An
          // in-range value is returned as produced by the conversion above.
          if (c < 25000) return "25000";
          if (c > 150000) return "150000";
        }
        return coverageC;
      }

      if (formType.Contains("HO4"))
      {
        // This is the same flow as HO6, but with a 6000 default and a 6000–125000 range.
        coverageC = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageC), 1000);
        if (string.IsNullOrWhiteSpace(ho.CoverageC))
        {
          coverageC = "6000";
        }
        else
        {
          int c = CF.ConvertStringToInteger(coverageC);
          if (c < 6000) return "6000";
          if (c > 125000) return "125000";
        }
        return coverageC;
      }
      // Other forms get the raw ho.CoverageC text, with no digit extraction and no clamping.
      return ho.CoverageC;
    }

    /// <summary>
    /// Maps a submitted Coverage C percentage to a label. The branch depends on whether the
    /// formType field contains "MDP".
    /// </summary>
    private string GetCoverageC(string Submitted)
    {
      if (formType.Contains("MDP"))
      {
        // For MDP, 0% through 45% keep their own value. Every value from 50% up, and any unlisted
        // value, becomes "50%".
        switch (Submitted)
        {
          case "0% - Excluded":
            return "0%";
          case "20%":
            return "20%";
          case "25%":
            return "25%";
          case "30%":
            return "30%";
          case "35%":
            return "35%";
          case "40%":
            return "40%";
          case "45%":
            return "45%";
          case "50%":
          case "55%":
          case "60%":
          case "65%":
          case "70%":
          case "75%":
              default:
            return "50%";
        }
      }
      // Other forms append "of Coverage A". "20%" is raised to 25%, and 50% and unlisted values
      // both get the "Included" label.
      switch (Submitted)
      {
        case "0% - Excluded":
          return "0% of Coverage A";
        case "20%":
        case "25%":
          return "25% of Coverage A";
        case "30%":
          return "30% of Coverage A";
        case "35%":
          return "35% of Coverage A";
        case "40%":
          return "40% of Coverage A";
        case "45%":
          return "45% of Coverage A";
        case "50%":
          return "50% of Coverage A Included";
            case "55%":
              return "55% of Coverage A";
            case "60%":
              return "60% of Coverage A";
            case "65%":
              return "65% of Coverage A";
            case "70%":
              return "70% of Coverage A";
            case "75%":
              return "75% of Coverage A";
            default:
          return "50% of Coverage A Included";
      }
    }

    /// <summary>
    /// The branch is chosen by the formType field, not by the FormType argument.
    /// </summary>
    private string GetCoverageBPct(string Submitted, string FormType)
    {
      if (formType.Contains("DP3"))
      {
        // For DP3, "0% - Excluded" and "1%" both give "1%". "2%" and any unlisted value give "2%
        // Included".
        switch (Submitted)
        {
          case "0% - Excluded":
          case "1%":
            return "1%";
          case "2%":
            return "2% Included";
          case "5%":
            return "5%";
          case "10%":
            return "10%";
          case "15%":
            return "15%";
          case "20%":
            return "20%";
          default:
            return "2% Included";
        }
      }
      // Other forms have no option below 2%: 0%, 1%, 2% and unlisted values all give the included
      // 2% of Coverage A label.
      switch (Submitted)
      {
        case "0% - Excluded":
        case "1%":
        case "2%":
          return "2% of Coverage A Included";
        case "5%":
          return "5% of Coverage A";
        case "10%":
          return "10% of Coverage A";
        case "15%":
          return "15% of Coverage A";
        case "20%":
          return "20% of Coverage A";
      default:
          return "2% of Coverage A Included";
      }
    }

    /// <summary>
    /// Returns the all-other-perils deductible choices for a form-type label as produced by
    /// GetFormType. The match is exact, so any other text gets the default list, the same one as
    /// HO3 and DP3.
    /// </summary>
    private double[] GetAOPOptions(string formType)
    {
    switch (formType)
    {
        case "Unit-Owner/Condo HO6":
      return new double[] {500, 1000, 2500, 5000};
    case "Renters HO4":
      return new double[] { 500, 1000 };
    case "Homeowners HO3":
    case "Dwelling Fire DP3":
    return new double[] {1000, 2500, 5000};
    case "Mobile Homeowners MHO":
      return new double[] { 1000 };
    case "Dwelling/Fire DP1":
    return new double[] {500, 1000, 2500};
    default:
    return new double[] {1000, 2500, 5000};
    }
 }

    /// <summary>
    /// Returns the hurricane deductible choices for a form-type label. Some lists mix dollar
    /// amounts with small values such as 2, 5 and 10. Unmatched labels get the same list as HO3 and
    /// DP3.
    /// </summary>
    private double[] GetHurricaneOptions(string formType)
    {
      switch (formType)
      {
        case "Unit-Owner/Condo HO6":
      return new double[] {500, 1000, 2500, 5000};
    case "Renters HO4":
      return new double[] { 500, 2 };
    case "Homeowners HO3":
    case "Dwelling Fire DP3":
      return new double[] { 2, 5, 10};
    case "Mobile Homeowners MHO":
      return new double[] { 1000 };
    case "Dwelling/Fire DP1":
    return new double[] {500, 2, 5, 10};
    default:
    return new double[] { 2, 5, 10}; }
    }

    /// <summary>
    /// Reduces a submitted wall type to a construction class. Unlisted values become "Masonry".
    /// </summary>
    private string GetConstruction(string Submitted)
    {
      switch (Submitted)
      {
        case "Concrete Block":
        case "Concrete Block - Stucco":
        case "Solid Brick":
        case "Solid Stone":
            return "Masonry";
        case "Frame":
        case "Frame - Stucco":
        case "Aluminum Siding":
        case "Vinyl Siding":
        case "Wood Siding":
        case "Hardiplank Siding":
        case "Logs":
        case "Asbestos":
            return "Frame";
        case "Masonry Veneer":
        case "Brick Veneer":
        case "Stone Veneer":
          // Veneer depends on ho.FormType containing the hyphenated "HO-3" or "HO-6" text, which
          // is not the formType field label. Otherwise veneer counts as "Frame".
          if (ho.FormType.Contains("HO-3") || ho.FormType.Contains("HO-6")) return "Masonry";
          return "Frame";
        case "Superior":
          return "Superior";
        // For mixed walls, only the 75% masonry split maps to "Masonry". The 50/50 and 67/33
        // splits map to "Frame".
        case "Masonry 50% - Frame 50%":
          return "Frame";
        case "Masonry 75% - Frame 25%":
          return "Masonry";
        case "Masonry 67% - Frame 33%":
          return "Frame";
        default:
          return "Masonry";
      }
    }

    /// <summary>
    /// Converts a submitted policy description into a form-type label. The MDP description maps to
    /// the DP1 label.
    /// </summary>
    private string GetFormType(string Submitted)
    {
      switch (Submitted)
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
          return "Mobile Homeowners MHO";
        case "MDP: Mobile Home Dwelling Fire/Renters":
          return "Dwelling/Fire DP1";
      default:
          // Unrecognised descriptions pass through unchanged, so the option methods above fall to
          // their defaults for them.
          return Submitted;
        }
    }

    /// <summary>
    /// Buckets a wind-design description by substring. "100" is tested before "110", and any text
    /// with neither, such as a 120 or 130 rating, gets the top bucket. A null argument throws on
    /// Contains.
    /// </summary>
    private string GetWindSpeed(string windDesign)
    {
      if (windDesign.Contains("100")) return "100";
      else if (windDesign.Contains("110")) return "110";
      return "Greater Than or Equal To 120";
  }

  /// <summary>
  /// The test is a case-sensitive search for "B" anywhere in the text. For example, a terrain text
  /// ending in "B" gives "No", and one ending in "C" gives "Yes".
  /// </summary>
  private string GetWBDR(string terrain)
  {
    if (terrain.Contains("B")) return "No";
    return "Yes";
  }

  #endregion
  #region Events

  /// <summary>
  /// Setting Handled to false leaves the key event unconsumed, so it keeps its normal handling.
  /// </summary>
  private void KeyDown_Event(System.Object sender, System.Windows.Forms.KeyEventArgs e)
{
  e.Handled = false;
}
#endregion

#region Functions
/// <summary>
/// Maps a submitted builder name to the name in the builder list. Most entries return their input
/// unchanged. Some replace "&amp;" with "and", drop or add an entity suffix, or correct spelling.
/// One result keeps a trailing space that exact matching later would depend on.
/// </summary>
private string GetAccreditedBuilderName(string accreditedBuilder)
{
  switch (accreditedBuilder)
  {
    case "Aburton Homes":
      return "Aburton Homes";
    case "Adams Homes":
      return "Adams Homes";
    case "All American Homes of Gainesville Inc":
      return "All American Homes of Gainesville Inc";
    case "Armstrong Homes":
      return "Armstrong Homes";
    case "Atlantic Homes":
      return "Atlantic Homes";
    case "AV Homes":
      return "AV Homes";
    case "Avatar Homes":
      return "Avatar Homes";
    case "Banyan Homes":
      return "Banyan Homes";
    case "Beazer Homes":
      return "Beazer Homes";
    case "Carlton Naumann Construction Inc":
      return "Carlton Naumann Construction Inc";
    case "Cassidy Homes":
      return "Cassidy Homes";
    case "Citrus Hills Construction LLC":
      return "Citrus Hills";
    case "Centex Homes":
      return "Centex Homes";
    case "Coachman Homes Inc":
      return "Coachman Homes Inc";
    case "Collins Builders LLC":
      return "Collins Builders LLC";
    case "Colony Homes":
      return "Colony Homes";
    case "D McGuire Construction":
      return "D McGuire Construction";
    case "D.R. Horton":
      return "D.R. Horton";
    case "Dell Webb":
      return "Del Webb Homes";
    case "Divosta Homes":
      return "Divosta Homes";
    case "Drees Homes":
      return "Drees Homes";
    case "Elite Florida Homebuilders Inc":
        return "Elite Florida Homebuilders Inc";
    case "Engle Homes":
      return "Engle Homes Inc";
    case "Greater Homes":
      return "Greater Homes";
    case "GL Homes":
      return "GL Homes";
    case "GW Robinson Builders":
      return "GW Robinson Builders";
    case "Heartland Homes":
      return "Heartland Homes";
    case "Hickman Homes":
      return "Hickman Homes";
    case "Highland Homes":
      return "Highland Homes";
    case "Holiday Builders":
      return "Holiday Builders";
    case "Homes by West Bay":
      return "Homes by West Bay";
    case "Housing & Urban Design Inc":
      return "Housing and Urban Design Inc";
    case "Hulbert Homes":
      return "Hulbert Homes";
    case "Inland Homes":
      return "Inland Homes";
    case "J & J Homes Inc":
      return "J and J Homes Inc";
    case "J. Cherry & Sons":
      return "J. Cherry and Sons";
    case "John Cannon Homes Inc":
      return "John Cannon Homes Inc";
    case "KB Homes":
      return "KB Homes";
    case "K Hovnanian Homes":
      return "K Hovnanian Homes";
    case "Landstar Homes":
      return "Landstar Homes";
    case "Lenner Homes":
      return "Lenner Homes";
    case "Lennar/US Home Corp":
      return "Lennar/US Home Corp";
    case "LGI Homes, LTD":
        return "LGI Homes";
    case "Marco Polo Builders Inc":
      return "Marco Polo Builders Inc";
    case "Marsella Enterprises Inc":
      return "Marsella Enterprises Inc";
    case "Mattamy Homes":
      return "Mattamy Homes";
    case "Medallion Homes":
      return "Medallion Homes";
    case "Mercedes Homes":
      return "Mercedes Homes";
    case "MI Homes":
      return "MI Homes";
    case "Midland Homes":
      return "Midland Homes";
    case "Minto Communities LLC":
      return "Minto Communities ";
    case "Morrison Homes":
      return "Morrison Homes";
    case "Neal Community":
      return "Neal Communities";
    case "Peterson Homes Inc":
      return "Peterson Homes Inc.";
    case "Pioneer Homes":
      return "Pioneer Homes";
    case "Plantation Housing Corp":
      return "Plantation Housing Corp";
    case "Premier Construction & Development":
      return "Premier Construction and Development";
    case "Premier Homes Inc":
      return "Premier Homes Inc";
    case "Princeton Homes":
      return "Princeton Homes";
    case "Pringle Development":
      return "Pringle Development";
    case "Pulte Homes":
      return "Pulte Homes";
    case "Reed Homes":
      return "Reed Homes";
    case "Rick Strawbridge Homes":
      return "Rick Strawbridge Homes";
    case "Ryan Homes":
      return "Ryan Homes";
    case "Ryland Homes":
      return "Ryland Homes";
    case "Ryman Construction":
      return "Ryman Construction";
    case "Schmidt Brothers Homes Inc":
      return "Schmidt Brothers Homes Inc";
    case "Socia Homes":
      return "Socia Homes";
    case "Southern Homes":
      return "Southern Homes";
    case "Spain & Cooper Construction":
      return "Spain and Cooper Construction";
    case "SPO Construction":
      return "SPO Construction";
    case "Standard Pacific Homes":
      return "Standard Pacific Homes";
    case "Sweetwater Homes of Citrus Inc":
      return "Sweetwater Homes";
    case "The Villages of Lake Sumter":
      return "The Villages of Lake Sumter";
    case "Transeastern Homes":
      return "Transeastern Homes";
    case "Topical Homes":
      return "Tropical Homes";
    case "Tyler Homes of Polk County":
      return "Tyler Homes of Polk County";
    case "US Homes":
      return "US Homes";
    case "VSP Enterprise":
      return "VSP Enterprise";
    case "Walker Homes Inc":
      return "Walker Homes Inc";
    case "WCI":
      return "WCI";
    case "Windjammer Home Builders":
      return "Windjammer Home Builders";
    case "Woodland Custom Homes":
      return "Woodland Custom Homes";
    case "Zurich":
      return "Zurich";
    default:
      // Any builder not listed, including null, becomes "None".
      return "None";
  }
}

/// <summary>
/// Maps a roof covering to a roof-material label. The set of labels depends on the mobileHome
/// field.
/// </summary>
private string GetRoofMaterial(string Submitted)
  {
    // Mobile Home  
    if (mobileHome)
    {  
      // Mobile homes get only two labels: the shingle types and rubber give "Composition Shingle",
      // and everything else gives "Other". This spelling differs from the "Composite Shingle"
      // label in the other branch.
      switch (Submitted)
      {
        case "Asphalt Shingle":
        case "Composite Shingle":
        case "Architectural Shingles":
        case "Rubber":
          return "Composition Shingle";
        default:
          return "Other";
      }
    }

    // Not a Mobile Home
    switch(Submitted)  
      {
        // Poured concrete and the superior-construction option both give "Concrete".
        case "Asphalt Shingle":
          return "Asphalt Shingle";
        case "Superior Construction w/Poured Concrete":
          return "Concrete";
        case "Wood Shingle":
          return "Wood Shingle";
        case "Composite Shingle":
        case "Architectural Shingles":
          return "Composite Shingle";
        case "Barrel Tile":
          return "Barrel Tile";
        case "Flat Tile":
          return "Flat Tile";
        case "Tile":
        case "Tile-Concrete":
          return "Tile";
        case "Metal":
          return "Metal";
        case "Tar and Gravel":
          return "Tar and Gravel";
        case "Poured Concrete":
          return "Concrete";
        case "Rubber":
          // "Rubber" and "Other" leave the switch, like unlisted values, and reach the "Composite
          // Shingle" fallback below.
          break;
        case "Other":
          break;
      }

      return "Composite Shingle";
  }

  /// <summary>
  /// Only the exact texts "LLC" and "Corporation" count as an entity. Any other value, including
  /// null, which a string switch sends to default, gives "No".
  /// </summary>
  private string getEntityType(string submitted)
  {
    switch (submitted)
    {
      case "LLC":
        return "Yes";
      case "Corporation":
        return "Yes";
    default:
        return "No";
    }
  }

    /// <summary>
    /// Turns a flag into the "Yes"/"No" text used by the quote's answer fields.
    /// </summary>
    private string GetYesNoFromBoolean(bool SubmittedBool)
{
  if (SubmittedBool) return "Yes";
  else return "No";
}
#endregion
 #endregion
}
}
