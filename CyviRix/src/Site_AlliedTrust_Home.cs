/*
 * Automates a browser session on the Allied Trust agent site. ScanForPage attaches to a window by
 * URL and, on the first scan, decides whether to reuse or close a session that is already open. It
 * then returns the handler for the page on screen (CreateSite, LoginPage, Introduction, Premium,
 * QuickQuoteDP or ActionItems), or null when nothing matches. OpenPolicy jumps to a policy by ID
 * through the top navigation. The private fields keep their values between calls, so flags such as
 * siteMaxed, ActionVisited and firstRun carry state from one scan to the next.
 */
using DocumentFormat.OpenXml.Office2013.Excel;
using OpenQA.Selenium;
using CyviRix;
using CyviRix.Automation;
using CyviRix.EllaNia;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Web.Services.Description;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using static CyviRix.Automation.WebSiteCarrier;
using static System.Net.WebRequestMethods;

namespace CyviRix
{
  public sealed partial class Site_AlliedTrust_Home : Automation.WebSitePropertyCarrier
  {
   
    private bool alreadyDocumentedDecline = false;
    private string theQuote = null;
    private string policyEffectiveDate = null;
    private string phoneNumber = null;
    private string coverageA = null;
    private string structureType = null;
    private string occupancy = null;
    private string usageType = null;
    private string householdSize = null;
    private string construction = null;
    private string foundation = null;
    private string roofMaterial = null;
    private string stories = null;
    private string roofYear = null;
    private string fireAlarm = null;
    private string burglarAlarm = null;
    private string fireHydrant = null;
    private string gatedCommunity = null;
    private string excludeWind = null;
    private string roofShape = null;
    private string openingProtection = null;
    private string covBPct = null;
    private string coverageBPct = null;
    private string covCPct = null;
    private string coverageCPct = null;
    private string coverageE = null;
    private string coverageF = null;
    private string aopDeductible = null;
    private string waterBackupAmount = null;
    private string lawOrdinance = null;
    private string lossAssessment = null;
    private string fungusMold = null;
    private string creditScore = null;
    private string dateOfBirth = null;
    /// <summary>
    /// ScanForPage routes the effective-date page to QuickQuoteDP only when this is "HO3" or "DP3";
    /// any other value, including null, leaves that page unmatched.
    /// </summary>
    private string formType = null;
    private string siding = null;
    private string woodBurningStove = null;
    private string waterHeaterYear = null;
    private string waterHeaterLocation = null;
    private string covDPct = null;
    private string coverageDPct = null;
    private string dogLiability = null;
    private string personalPropertyReplacementCost = null;
    private string personalInjury = null;
    private string windHailDeductible = null;
    private string maritalStatus = null;
    private string billPlan = null;
    private string billTo = null;
    private string creditPermission = null;
    private string package = null;
    private bool onePackageOnly = false;
    private string hailLoss = null;
    private string protectionClass = null;
    private string limitedFoundation = null;
    private string purchaseYear = null;
    private string IBHS = null;
    private bool claimWithin3years = false;
    private string claimType = null;
    /// <summary>
    /// A non-empty value sends ScanForPage to Premium even when no total premium is shown on the
    /// page.
    /// </summary>
    private string errortext = null;
    private string securityCd = null;
    private string impactResistantRoof = null;
    private string equipmentBreakdown = null;
    /// <summary>
    /// Set once the window has been maximized, so ScanForPage tries Maximize and BringToFront only
    /// on the first scan that finds the site open; any exception from them is swallowed.
    /// </summary>
    private bool siteMaxed = false;
    private bool runPackage = false;
    /// <summary>
    /// Read by ScanForPage: while false, an accept button routes to Introduction and a Quote link
    /// or span routes to ActionItems; once true, both of those routes are skipped.
    /// </summary>
    private bool ActionVisited = false;
    private bool QuickQuoteVisited = false;
    private string limitedWaterDamage = null;
    private string refrigeratedProperty = null;
    private bool loginCompleted = false;
    private string preAddress = null;
    private string preAddress2 = null;
    private string preCity = null;
    private string preState = null;
    private string preZip = null;
    private string namedStormDeductible;
    private bool quickQuoteDpVisited = false;
    private string monthsOccupied;
    private string rentalTerm;
    private string quoteRushCarrierValue;
    private string unitsInFirewall;
    private string continousCoverage;
    private string shortSaleForeclosure;
    private string infoBoxMessage = null;
    private string declineMessage = null;


    private List<string> WindHail2PctMinimumList = new List<string>() { "Harris", "Fort Bend", "Montgomery", "Brazoria", "Galveston", "Chambers" };
    private double[] siteAOPOptions;
    private double[] siteNamedStormOptions;
    private double[] siteWindOptions;
    List<Claim> claimsList = new List<Claim>();

    public override string CarrierName
    {
      get
      {
        return "Allied Trust";
      }
    }

    /// <summary>
    /// Builds a new Guid from the same fixed string on each read, so every call returns an equal
    /// value.
    /// </summary>
    public override Guid Carrier_Id
    {
      get
      {
        return new Guid("a0ff2114-33b1-11ea-b9f6-000d3a7ae61a");
      }
    }

    private string belmeRoCarrierValue;

    /// <summary>
    /// All arguments pass straight to the base carrier; the body adds nothing.
    /// </summary>
    public Site_AlliedTrust_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome)
      : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
    {
    }

    /// <summary>
    /// Types the policy ID into the top-navigation box and then clicks Go. A "NoPage" result from
    /// the text entry returns before the click. A "NoPage" result from the click leads to no
    /// further action.
    /// </summary>
    protected override void OpenPolicy(string PolicyID)
    {
      infoBox.Update(browser.SafehWnd(), "Entering Policy ID", LogFileName);

      if (browser.TextBoxByIdSetValue("ContentPlaceHolderBody_TopNavOne1_txtId", PolicyID, new string[] { "Highlight", "NoRegEx", "Password" }) == "NoPage") return;
      
      infoBox.Update(browser.SafehWnd(), "Clicked Go", LogFileName);

      if (browser.ButtonByIdClick("ContentPlaceHolderBody_TopNavOne1_btnGoId", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
      {
        
      }
    }

    /// <summary>
    /// Called to identify the current page and return the handler for it. pageFound is reset first,
    /// so it is true only on the paths that set it again.
    /// </summary>
    protected override PageCallback ScanForPage()
    {
      pageFound = false;
      // Attaches by URL; the browser.Exists checks that follow decide whether to reuse, close or
      // create a session.
      browser.AttachToPageByURL("alliedtrustagents.com", AttachToPageTimeoutLength);
      // Runs only on the first scan. In hands-free mode a session left open is logged out and
      // closed without asking; otherwise the user chooses whether to keep it.
      if (firstRun && browser.Exists)
      {
        if (handsFree)
        {
          infoBox.Update(browser.SafehWnd(), "Site already open. Closing site before running HandsFree", LogFileName);
          browser.LinkByIdClick("ContentPlaceHolderHeader_TopNavOne1_lnkLogOut");
          browser.Close();
        }
        else
        {
          infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
          // Answering No logs out and closes the window, so the check below can start a fresh
          // site. Yes keeps the session and goes on to page detection.
          if (
            MessageBox.Show(new Form { TopMost = true }, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine
            + Environment.NewLine
            + "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine
            + "(No will close window and start a new session)",
            CarrierName + " Already Open",
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Question) == DialogResult.No)
          {
            infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
            browser.LinkByIdClick("ContentPlaceHolderHeader_TopNavOne1_lnkLogOut");
            browser.Close();
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
          }
        }
      }
      if (!browser.Exists)
      {
        // When there is no window on the first scan, firstRun is cleared and CreateSite is
        // returned so a new session opens. On later scans a missing window yields null.
        if (firstRun)
        {
          firstRun = false;
          pageFound = true;
          return this.CreateSite;
        }
        else
        {
          pageFound = false;
          return null;
        }
      }
      else
      {
        pageFound = true;

        if (!siteMaxed)
        {
          siteMaxed = true;
          try
          {
            browser.Maximize();
            browser.BringToFront();
          }
          catch { }
        }

        pageFound = true;
        firstRun = false;
        // A login link on the landing page is clicked first, so the login form check below can
        // match in the same scan.
        if (browser.LinkByIdExists("HyperLinkLogin"))
        {
            infoBox.Update(browser.SafehWnd(), "Clicked Login Button", LogFileName);
          
            if(browser.LinkByIdClick("HyperLinkLogin", "Highlight") == "NoPage") return null;
        }
        //Login Page
        if (browser.TextBoxByIdExists("AquantLogin_UserName"))
        {
          return this.LoginPage;
        }
        else
        {
          // In hands-free mode, if the login page has not been visited yet, the code logs out and
          // waits one tick. If the login form still does not appear, it records a zero quote with
          // the reason and closes the browser instead of quoting under a session it cannot verify.
          if(!LoginVisited && handsFree)
          {
            browser.LinkByIdClick("ContentPlaceHolderBody_TopNavOne1_lnkLogOut");
            CF.WaitUsingTicks(1);

            if (!browser.TextBoxByIdExists("AquantLogin_UserName"))
            {
              CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
              browser.Close();
              return null;
            }
            
          }

          //Introduction Page
          if (browser.ButtonByIdExists("btnAccept") && !ActionVisited) return Introduction;
          //Premium Page
          else if (!string.IsNullOrEmpty(browser.SpanByIdGetText("ContentPlaceHolderBody_QuoteFooter1_lblTotalPremium")) || !string.IsNullOrEmpty(errortext)) return Premium;
          //Quoting Page
          if ((browser.TextBoxByIdExists("ContentPlaceHolderBody_ApplicantPropertyLoc1_EffectiveDate") || browser.TextBoxByIdExists("ContentPlaceHolderBody_ApplicantPropertyLoc1_txtEffDate")))
          {
            // Checks run in order: Introduction, then Premium, then this effective-date page, then
            // ActionItems. A page showing both a total premium and an effective-date box therefore
            // goes to Premium. Both accepted form types go to the same QuickQuoteDP handler.
            if (formType == "HO3") return QuickQuoteDP;
            if (formType == "DP3") return QuickQuoteDP;
          }
          //Action Item page
          if ((browser.LinkByTextExists("Quote") || browser.SpanByTextExists("Quote")) && !ActionVisited) return ActionItems;

          else
          {
            
            // No known page matched, so this scan returns null.
            return null;
          }
        }
           
          
           
         
      }
    }
  }
}
