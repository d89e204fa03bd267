/*
 * Automates the Santa Rosa county property appraiser site. It finds a home by parcel number or
 * address, reads the parcel page and its card view into hdCounty, then rewrites those raw county
 * strings into the app's own values. NavigatePropertyAppraiser picks the search routine or the
 * property routine by which frame the current page holds. PropertyPage hands each table it
 * recognizes to a matching reader. CountySpecificTranslator works only on the hdCounty fields
 * those readers filled, so scraping must run first. The readers and the Set steps share hdCounty,
 * and poolEnclosureDetected carries one flag from ExtraFeaturesTable to
 * DisplayInformationalMessage.
 */
namespace CyviRix
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Forms;
    using OpenQA.Selenium;

    /// <summary>
    /// Defines the <see cref="T_CountySantaRosa" />.
    /// </summary>
    public sealed class T_CountySantaRosa : Automation.WebSiteCountyPropertyAppraiser
    {
        /// <summary>
        /// ExtraFeaturesTable sets this to true when a feature name contains a pool enclosure
        /// marker but is not exactly "POOL ENCLOSURE". DisplayInformationalMessage reads it.
        /// Nothing in this class sets it back to false, so once set it stays true for the life of
        /// the instance.
        /// </summary>
        private bool poolEnclosureDetected;

        /// <summary>
        /// Initializes a new instance of the <see cref="T_CountySantaRosa"/> class.
        /// </summary>
        /// <param name="C">The C<see cref="Client"/>.</param>
        /// <param name="HDCounty">The HDCounty<see cref="HomeDetails"/>.</param>
        /// <param name="BrowserType">The BrowserType<see cref="Automation.BrowserType"/>.</param>
        public T_CountySantaRosa(Client C, HomeDetails HDCounty, Automation.BrowserType BrowserType = Automation.BrowserType.Chrome) : base(C, HDCounty, BrowserType)
        {
        }

        /// <summary>
        /// Gets the CountyName
        /// </summary>
        public override string CountyName => "Santa Rosa";

        /// <summary>
        /// The GetCreateSiteURL
        /// </summary>
        /// <returns>The <see cref="string"/></returns>
        protected override string GetCreateSiteURL()
        {
            // Fixed search address for the county site. The search form itself sits in a frame,
            // which SearchPage attaches to before filling any field.
            return "https://www.srcpa.gov/Home/Search/?dest=Search";
        }

        /// <summary>
        /// The NavigatePropertyAppraiser
        /// </summary>
        public override void NavigatePropertyAppraiser()
        {
            // The two checks are separate ifs, not an if/else. When SearchPage ends on a page that
            // holds the service frame, PropertyPage runs in the same call.
            if (browser.ElementByIdExists("search-frame")) SearchPage();

            // PropertyPage also runs on its own when the current page has no search frame but does
            // have the service frame.
            if (browser.ElementByIdExists("service-frame")) PropertyPage();
        }

        /// <summary>
        /// The DisplayInformationalMessage
        /// </summary>
        public override void DisplayInformationalMessage()
        {
            // Only ExtraFeaturesTable sets the flag, so this warning can appear only after a
            // property page was read. The message box is modal and owned by infoBox, so it blocks
            // until the user clicks OK.
            if (poolEnclosureDetected)
            {
                _ = MessageBox.Show(infoBox,"A POOL ENCLOSURE was detected but size was not found. Click 'OK' to acknowledge that you will have to enter the size for the Pool Enclosure manually.", "County Warning Notification", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The CountySpecificTranslator
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        protected override bool CountySpecificTranslator()
        {
            // Stories is normalized first because SetConstruction compares it with "1" and looks
            // for "2" in it. A value such as "1.00" would send SetConstruction down the wrong
            // branch. Each Set step has its own try/catch, so a failing step is logged and the
            // later steps still run.
            SetStories();
            SetStructureType();
            SetConstruction();
            SetRoofMaterial();
            SetFloors();
            SetBathrooms();
            SetPorchesPatios();
            // Returns true in every case, even when a step logged an error.
            return true;
        }


        /// <summary>
        /// Clicks the first anchor whose visible text contains "Agree", then stops. The test is a
        /// case-sensitive substring match, so "I Agree" qualifies too. Only the Chrome driver is
        /// searched, so with any other browser type nothing is clicked.
        /// </summary>
        private void ClickAgree()
        {
            if (browser is Automation.AutomateChrome chrome)
            {
                ReadOnlyCollection<IWebElement> elements = chrome._driver.FindElements(By.TagName("a"));
                foreach (IWebElement element in elements)
                {
                    if (element.Text.Contains("Agree"))
                    {
                        element.Click();
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// The SearchPage
        /// </summary>
        private void SearchPage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Search Page", LogFileName, false);
                // The search form is inside an iframe, so the driver has to be switched into it
                // before any field can be found by id. The attach result is discarded.
                _ = browser.FrameAttachBySrc("https://search.srcpa.gov/?");
                // Get Parcel Number //
                if (!string.IsNullOrEmpty(hdCounty.ParcelNumber))
                {
                    // A known parcel number takes priority. Only the parcel field is filled, and
                    // the address branch is skipped entirely.
                    infoBox.Update(browser.SafehWnd(), "Finding Home By Parcel ...", LogFileName, false);
                    _ = browser.TextBoxByIdSetValue("parcel-number-from-section", hdCounty.ParcelNumber, new[] { "Highlight" });
                    infoBox.Update(browser.SafehWnd(), "Clicked Search Button...", LogFileName, false);
                    _ = browser.ButtonByTextClick("Search", new[] { "NoRegEx", "Highlight" });
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Finding Home By Address...", LogFileName, false);

                    // Get Address //
                    infoBox.Update(browser.SafehWnd(), "Setting Street", LogFileName, false);
                    // Street is always entered. Unit, city and zip are added only while the badge
                    // text checked below is neither "0" nor "1".
                    _ = browser.TextBoxByIdSetValue("street", hdCounty.Address, new[] { "Highlight", "NoRegEx" });
                    // After the pause, the span with class "bg-navy-dark px-2 py-1 rounded" is
                    // read and compared with "0" and "1". Only other values let the unit, city and
                    // zip steps run. Each step is nested inside the previous check and the span is
                    // read again before it, so narrowing stops as soon as the span shows 0 or 1.
                    CF.WaitUsingTicks(1);

                    // Get Address 2 //
                    if ((browser.SpanByClassGetText("bg-navy-dark px-2 py-1 rounded") != "1") && (browser.SpanByClassGetText("bg-navy-dark px-2 py-1 rounded") != "0"))
                    {
                        // A missing unit skips only the unit step. The city check below still
                        // runs, because it sits in the same outer branch.
                        if (!string.IsNullOrEmpty(hdCounty.Address2))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Address Unit", LogFileName, false);
                            _ = browser.TextBoxByIdSetValue("unit", hdCounty.Address2, new[] { "Highlight", "NoRegEx" });
                            CF.WaitUsingTicks(1);
                        }

                        // Get City //
                        if ((browser.SpanByClassGetText("bg-navy-dark px-2 py-1 rounded") != "1") && (browser.SpanByClassGetText("bg-navy-dark px-2 py-1 rounded") != "0"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                            // City and zip are chosen in select lists by value, unlike street and
                            // unit, which are typed into text boxes.
                            _ = browser.SelectListByIdSetByValue("city", hdCounty.City, new[] { "Highlight", "NoRegEx" });
                            CF.WaitUsingTicks(1);

                            // Get Zip //
                            if ((browser.SpanByClassGetText("bg-navy-dark px-2 py-1 rounded") != "1") && (browser.SpanByClassGetText("bg-navy-dark px-2 py-1 rounded") != "0"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                                _ = browser.SelectListByIdSetByValue("zip", hdCounty.Zip, new[] { "Highlight", "NoRegEx" });
                            }
                        }
                    }
                    // Search is clicked no matter how many of the optional fields were set,
                    // including when the span already read "1" after the street was entered.
                    infoBox.Update(browser.SafehWnd(), "Clicked Search Button...", LogFileName, false);
                    _ = browser.ButtonByTextClick("Search", new[] { "NoRegEx", "Highlight" });
                }

                // A span text of "0" after the search ends the method with a message and wp set to
                // false. Any other text, including an empty one, counts as a hit. For example, "3"
                // falls through, and the "Show parcel in new tab" link is clicked.
                if (browser.SpanByClassGetText("bg-navy-dark px-2 py-1 rounded") == "0")
                {
                    // Unlike the warning in DisplayInformationalMessage, this box is shown without
                    // infoBox as its owner.
                    MessageBox.Show("The Address entered was not found.  Verify Address and try again or use Zillow to get Parcel ID.", "Address Not Found", MessageBoxButtons.OK);
                    wp = false;
                    return;
                }
                wp = true;
                browser.LinkByTitleClick("Show parcel in new tab");
                // The parcel opens in a new tab, so the driver is moved to the page matching the
                // parcel address, with a wait argument of 5. NavigatePropertyAppraiser then checks
                // that page for the service frame.
                browser.AttachToPageByURL("https://srcpa.gov/parcel?id=", 5, true);
            }
            catch (Exception e)
            {
                // Any exception during the search is logged and swallowed. wp keeps whatever value
                // it had, and NavigatePropertyAppraiser still goes on to its service-frame check.
                CF.LogLineError(e, LogFileName);
            }
        }

        /// <summary>
        /// The PropertyPage
        /// </summary>
        private void PropertyPage()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Property Page", LogFileName, false);
                // The parcel details frame is matched with the "UseRegEx" option instead of by an
                // exact source.
                _ = browser.FrameAttachBySrc("https://parcelview.srcpa.gov/?parcel=", new[] { "UseRegEx" });
                // wp is set to true as soon as the property page is reached, before any table is
                // read, so it stays true even if every table reader below fails.
                wp = true;

                // Tables are read only through the Chrome driver. With any other browser type this
                // pass records nothing.
                if (browser is Automation.AutomateChrome chrome)
                {


                    // Every table in the frame is examined. Tables are classified by the text they
                    // contain, not by their position, so their order on the page does not change
                    // which reader handles them.
                    ReadOnlyCollection<IWebElement> tables = chrome._driver.FindElements(By.TagName("table"));
                    foreach (IWebElement table in tables)
                    {
                        ReadOnlyCollection<IWebElement> rows = table.FindElements(By.TagName("tr"));
                        // Tables without tr rows are skipped before their text is read.
                        if (rows.Count == 0)
                        {
                            continue;
                        }

                        if (!string.IsNullOrEmpty(table.Text))
                        {
                            // Markers are tested in this order, and each table goes to one reader
                            // at most. For example, a table containing both "Parcel Number" and
                            // "Sale Date" is read only as the parcel table. Tables matching no
                            // marker are ignored.
                            if (table.Text.Contains("Parcel Number"))
                            {
                                ParcelTable(table);
                            }
                            else if (table.Text.Contains("Total Area"))
                            {
                                ResidentialBuildingsTable(table);
                            }
                            else if (table.Text.Contains("Condo Information"))
                            {
                                CondoInformationTable(table);
                            }
                            else if (table.Text.Contains("Number of Items"))
                            {
                                ExtraFeaturesTable(table);
                            }
                            else if (table.Text.Contains("Sale Date"))
                            {
                                SalesInformationTable(table);
                            }
                        } // End of if Not Empty
                    }  // End of For Loop
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed. The card-view pass below has its own try, so it still runs
                // after a failure here.
                CF.LogLineError(e, LogFileName);
            }

            try
            {
                // The card view is read only when Chrome drives the browser and a "Card View" link
                // exists.
                if (browser is Automation.AutomateChrome)
                {
                    if (browser.LinkByTextExists("Card View"))
                    {
                        Automation.AutomateChrome chrome = (Automation.AutomateChrome)browser;
                        infoBox.Update(browser.SafehWnd(), "Clicking Card View", LogFileName, false);
                        // If the click returns "NoPage", PropertyPage ends early and keeps
                        // whatever the table pass already stored.
                        if (browser.LinkByTextClick("Card View", new[] { "Highlight", "NoRegEx" }) == "NoPage") return;
                        CF.WaitUsingTicks(3);
                        // After a pause, the driver moves to the card page using TimeOutLength,
                        // then into the card's frame, which is again matched with the "UseRegEx"
                        // option.
                        chrome.AttachToPageByURL("https://srcpa.gov/parcel/card?id=", TimeOutLength, true);
                        chrome.FrameFindByURL("https://parcelcard.srcpa.gov/?parcel=", new[] { "UseRegEx" });


                        ReadOnlyCollection<IWebElement> tables = chrome._driver.FindElements(By.TagName("table"));

                        if (tables.Any())
                        {
                            // Only the first table whose text contains "CODE" is used. If no table
                            // does, nothing is recorded from the card view.
                            IWebElement table = tables
                                .Where(t => t.Text.Contains("CODE"))
                                .FirstOrDefault();

                            if (table != null)
                            {

                                ReadOnlyCollection<IWebElement> rows = chrome.TableGetRows(table);

                                for (int i = 0; i < rows.Count; i++)
                                {
                                    ReadOnlyCollection<IWebElement> cols = rows[i].FindElements(By.TagName("td"));
                                    // Rows with fewer than two td cells are skipped. In the rows
                                    // that remain, the first cell holds the area code and the
                                    // second holds its total.
                                    if (cols.Count < 2)
                                    {
                                        continue;
                                    }

                                    IWebElement codecol = cols[0];
                                    IWebElement totalcol = cols[1];

                                    // Cases are tried top to bottom with substring guards, so
                                    // their order settles overlaps. A code containing both "UDG"
                                    // and "CAR" is recorded as a detached garage, and the carport
                                    // case sees only codes that no garage guard matched.
                                    switch (codecol.Text)
                                    {
                                        case string attachedType when attachedType.Contains("FGR") || attachedType.Contains("UFG"):
                                            infoBox.Update(browser.SafehWnd(), "Getting Attached Garage Details", LogFileName, false);
                                            // Each garage row adds a new entry, so two FGR rows
                                            // give two attached garages. The size text is passed
                                            // through CF.GetNumbersOnly.
                                            hdCounty.GarageList.Add(new Garages("Attached", CF.GetNumbersOnly(totalcol.Text.ToString()), true));
                                            chrome.HighlightElement(codecol);
                                            chrome.HighlightElement(totalcol);
                                            break;

                                        case string detachedtype when detachedtype.Contains("UDG") || detachedtype.Contains("DGR") || detachedtype.Contains("FDG"):
                                            infoBox.Update(browser.SafehWnd(), "Getting Detached Garage Details", LogFileName, false);
                                            hdCounty.GarageList.Add(new Garages("Detached", CF.GetNumbersOnly(totalcol.Text.ToString()), true));
                                            chrome.HighlightElement(codecol);
                                            chrome.HighlightElement(totalcol);
                                            break;

                                        case string carport when carport.Contains("CAR"):
                                            infoBox.Update(browser.SafehWnd(), "Getting Carport Details", LogFileName, false);
                                            hdCounty.GarageList.Add(new Garages("Carport", CF.GetNumbersOnly(totalcol.Text.ToString()), true));
                                            chrome.HighlightElement(codecol);
                                            chrome.HighlightElement(totalcol);
                                            break;

                                        case string openporch when openporch.Contains("FOP"):
                                            infoBox.Update(browser.SafehWnd(), "Getting Open Porch Details", LogFileName, false);
                                            // Porch and patio fields are plain assignments, so
                                            // when several rows carry the same code only the last
                                            // row's total is kept. This pass runs after the table
                                            // pass, so a PTO row also replaces any Patios value
                                            // set by ExtraFeaturesTable. SetPorchesPatios later
                                            // turns these strings into list entries.
                                            hdCounty.OpenPorch = totalcol.Text.ToString();
                                            chrome.HighlightElement(codecol);
                                            chrome.HighlightElement(totalcol);
                                            break;

                                        case string enclosedporch when enclosedporch.Contains("FEP"):
                                            infoBox.Update(browser.SafehWnd(), "Getting Enclosed Porch Details", LogFileName, false);
                                            hdCounty.EnclosedPorch = totalcol.Text.ToString();
                                            chrome.HighlightElement(codecol);
                                            chrome.HighlightElement(totalcol);
                                            break;

                                        case string screenedporch when screenedporch.Contains("FSP") || screenedporch.Contains("SP1"):
                                            infoBox.Update(browser.SafehWnd(), "Getting Screened Porch Details", LogFileName, false);
                                            hdCounty.ScreenedPorch = totalcol.Text.ToString();
                                            chrome.HighlightElement(codecol);
                                            chrome.HighlightElement(totalcol);
                                            break;

                                        case string patio when patio.Contains("PTO"):
                                            infoBox.Update(browser.SafehWnd(), "Getting Patio Details", LogFileName, false);
                                            hdCounty.Patios = totalcol.Text.ToString();
                                            chrome.HighlightElement(codecol);
                                            chrome.HighlightElement(totalcol);
                                            break;

                                        // "TOTAL" rows and unrecognized codes are read, but
                                        // nothing is stored for them.
                                        case "TOTAL":
                                            break;

                                        default:
                                            // Do nothing for other types
                                            break;
                                    } // End Switch

                                }  // End For Loop
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed. Data stored before the failure stays in hdCounty.
                CF.LogLineError(e, LogFileName);
            }
        }

        /// <summary>
        /// The ResidentialBuildingsTable
        /// </summary>
        /// <param name="table">The table<see cref="IWebElement"/>.</param>
        private void ResidentialBuildingsTable(IWebElement table)
        {
            // Reads the label/value rows of a building table, with the label in th and the value
            // in td. If a page has several such tables, each call overwrites the plain fields, so
            // the last table's values win. Walls and floor are the exception and keep the first
            // value found.
            try
            {
                ReadOnlyCollection<IWebElement> rows = table.FindElements(By.TagName("tr"));

                for (int i = 0; i < rows.Count; i++)
                {
                    // A row without a th is skipped. A row with a th but no td throws, the
                    // error is logged, and the rest of the table is skipped.
                    if (rows[i].FindElements(By.TagName("th")).Count == 0) continue;
                    IWebElement col1 = rows[i].FindElement(By.TagName("th"));
                    IWebElement col2 = rows[i].FindElement(By.TagName("td"));

                    // Blank values are skipped, so an empty cell never clears a value stored from
                    // an earlier table.
                    if (string.IsNullOrWhiteSpace(col2.Text))
                    {
                        continue;
                    }

                    // Labels are compared exactly after trimming. Any label not listed goes to
                    // default.
                    switch (col1.Text.Trim())
                    {
                        case "Type":
                            hdCounty.StructureType = col2.Text;
                            break;

                        case "Heated Area":
                            // ".00" is removed before the text reaches CF.GetNumbersOnly. For
                            // example, "1,850.00" is passed in as "1,850".
                            hdCounty.SquareFeet = CF.GetNumbersOnly(col2.Text.Replace(".00", ""));
                            break;

                        case "Walls":
                        case "Exterior Walls":
                            // Either label fills Construction, but only while it is still empty,
                            // so the first wall row wins. CondoInformationTable may later append a
                            // foundation to this value.
                            if (string.IsNullOrEmpty(hdCounty.Construction))
                                hdCounty.Construction = col2.Text;
                            break;

                        case "Roof Cover":
                            hdCounty.RoofMaterial = col2.Text;
                            break;

                        case "Roof Structure":
                            hdCounty.RoofShape = col2.Text;
                            break;

                        // Frame text goes to ConstructionType. SetConstruction later reduces it to
                        // Frame, Masonry or Mixed Masonry-Frame.
                        case "Frame":
                            hdCounty.ConstructionType = col2.Text;
                            break;

                        case "Floor":
                        case "Floor Cover":
                            // Same first-wins rule as the walls. SetFloors later splits this text
                            // on ";" or ",".
                            if (string.IsNullOrEmpty(hdCounty.Flooring))
                                hdCounty.Flooring = col2.Text;
                            break;

                        case "Heat Type":
                            hdCounty.PrimaryHeatSource = col2.Text;
                            break;

                        case "A/C Type":
                            // Only a value containing "CENTRAL" sets CentralHeatAndAir. Any other
                            // A/C type leaves the field as it was.
                            if (col2.Text.Contains("CENTRAL"))
                                hdCounty.CentralHeatAndAir = "Yes";
                            break;

                        case "Bathrooms":
                            // Raw text such as "2.50" is stored here. SetBathrooms later splits it
                            // into full and half baths.
                            hdCounty.FullBathCount = col2.Text;
                            break;

                        case "Stories":
                            // For example, "2.00" becomes "2". SetStories repeats the same
                            // reduction for any value that still contains ".00".
                            hdCounty.Stories = col2.Text.Replace(".00", "").Trim();
                            break;

                        case "Actual Year Built":
                            hdCounty.YearBuilt = col2.Text;
                            break;

                        default:
                            // continue skips the highlight below, so only recognized rows are
                            // marked on the page.
                            continue;
                    }

                    if (browser is Automation.AutomateChrome chrome)
                    {
                        chrome.HighlightElement(col2);
                    }

                }
            }
            catch (Exception e)
            {
                // Fields set from rows before the failing row are kept.
                CF.LogLineError(e, LogFileName);
            }
        }

        /// <summary>
        /// The ParcelTable
        /// </summary>
        /// <param name="table">The table<see cref="IWebElement"/>.</param>
        private void ParcelTable(IWebElement table)
        {
            // Every row must have both a th and a td. A row lacking either throws, and the
            // remaining rows are not read. Values are stored only inside the Chrome branch, so
            // with another browser nothing is recorded.
            try
            {
                ReadOnlyCollection<IWebElement> rows = table.FindElements(By.TagName("tr"));

                for (int i = 0; i < rows.Count; i++)
                {
                    IWebElement col1 = rows[i].FindElement(By.TagName("th"));
                    IWebElement col2 = rows[i].FindElement(By.TagName("td"));

                    if (browser is Automation.AutomateChrome chrome)
                    {
                        if (!string.IsNullOrEmpty(col2.Text))
                        {

                            if (col1.Text.Trim() == "Parcel Number")
                            {
                                infoBox.Update(browser.SafehWnd(), "Found Parcel Number", LogFileName, false);
                                // The parcel number shown on the page, trimmed, replaces any value
                                // SearchPage searched with.
                                hdCounty.ParcelNumber = col2.Text.Trim();
                                chrome.HighlightElement(col2);
                            }
                            else if (col1.Text.Trim() == "Property Usage")
                            {
                                infoBox.Update(browser.SafehWnd(), "Property Usage", LogFileName, false);
                                // Usage is stored trimmed. Nothing in this class maps it further.
                                hdCounty.UsageType = col2.Text.Trim();
                                chrome.HighlightElement(col2);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CF.LogLineError(e, LogFileName);
            }
        }

        /// <summary>
        /// The ExtraFeaturesTable
        /// </summary>
        /// <param name="table">The table<see cref="IWebElement"/>.</param>
        private void ExtraFeaturesTable(IWebElement table)
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Getting Extra Features", LogFileName, false);
                ReadOnlyCollection<IWebElement> rows = table.FindElements(By.TagName("tr"));

                // The loop starts at 1 to skip the header row. Only the first td of each row, the
                // feature name, is read, except for FIREPLACE.
                for (int i = 1; i < rows.Count; i++)
                {
                    IWebElement col1 = rows[i].FindElement(By.TagName("td"));

                    if (browser is Automation.AutomateChrome chrome)
                    {
                        if (!string.IsNullOrEmpty(col1.Text.Trim()))
                        {
                            switch (col1.Text.Trim())
                            {
                                case "POOL":
                                case "SWIMPOOL":
                                    // A pool is always recorded with the same fixed size band. No
                                    // size is read from the row.
                                    hdCounty.Pool = "Inground - 300 - 600 sq. ft.";
                                    chrome.HighlightElement(col1);
                                    break;

                                case "POOL ENCLOSURE":
                                    // The exact name "POOL ENCLOSURE" sets a default of 300 square
                                    // feet. It does not set poolEnclosureDetected, so no warning
                                    // follows from it.
                                    hdCounty.PoolScreenedEnclosure = true;
                                    hdCounty.ScreenedEnclosureSquareFeet = "300";

                                    chrome.HighlightElement(col1);
                                    break;

                                case "SPA":
                                    hdCounty.HotTub = true;

                                    chrome.HighlightElement(col1);
                                    break;
                                case "FIREPLACE":
                                    // The fireplace count comes from the row's second cell. A row
                                    // with a single td throws, which is logged and ends the table.
                                    ReadOnlyCollection<IWebElement> tds = rows[i].FindElements(By.TagName("td"));
                                    hdCounty.Fireplaces = tds[1].Text;

                                    chrome.HighlightElement(col1);
                                    break;
                                case "PATIO":
                                    // Stores the feature name itself, "PATIO", in Patios. A PTO
                                    // row in the card view later replaces it.
                                    hdCounty.Patios = col1.Text;

                                    chrome.HighlightElement(col1);
                                    break;

                                default:

                                    // Names that only contain an enclosure marker, such as a name
                                    // with extra text, land here. A size is taken from the text
                                    // unless the text is exactly "1.00 UT". Either way
                                    // poolEnclosureDetected is set, which brings up the warning.
                                    if (col1.Text.Contains("POOLENCL") || col1.Text.Contains("POOL ENCLOSURE"))
                                    {
                                        if (col1.Text != "1.00 UT") 
                                        {
                                            hdCounty.ScreenedEnclosureSquareFeet = CF.GetNumbersOnly(col1.Text);
                                            chrome.HighlightElement(col1);
                                        }
                                        poolEnclosureDetected = true;
                                        // The enclosure is tied to a pool only if Pool already has
                                        // text. That happens when a POOL or SWIMPOOL row came
                                        // earlier or Pool was filled before this call. An
                                        // enclosure row listed above the pool row leaves
                                        // PoolScreenedEnclosure unset here.
                                        if (!string.IsNullOrWhiteSpace(hdCounty.Pool))
                                        {
                                            hdCounty.PoolScreenedEnclosure = true;
                                            chrome.HighlightElement(col1);
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CF.LogLineError(e, LogFileName);
            }
        }

        /// <summary>
        /// The CondoInformationTable
        /// </summary>
        /// <param name="table">The table<see cref="IWebElement"/>.</param>
        private void CondoInformationTable(IWebElement table)
        {
            // Finds the first row that has at least two td cells and text in the first one. Header
            // names come from that row's th cells and values from the next row's td cells, paired
            // by position. Only that one pair of rows is processed.
            try
            {
                ReadOnlyCollection<IWebElement> rows = table.FindElements(By.TagName("tr"));

                for (int i = 0; i < rows.Count; i++)
                {
                    IWebElement firstrow = rows[i];
                    ReadOnlyCollection<IWebElement> firstrowcolls = firstrow.FindElements(By.TagName("td"));
                    if (firstrowcolls.Count > 1)
                    {
                        if (!string.IsNullOrEmpty(firstrowcolls[0].Text))
                        {
                            ReadOnlyCollection<IWebElement> hcols = rows[i].FindElements(By.TagName("th"));
                            // If the header row is the last row, rows[i + 1] throws and the error
                            // is logged. The value row must also have at least as many td cells as
                            // there are th headers, or the lookup by x throws.
                            ReadOnlyCollection<IWebElement> dcols = rows[i + 1].FindElements(By.TagName("td"));
                            // The site's "No condo associated with this parcel." row ends the
                            // method with nothing changed.
                            if (dcols[0].Text.Trim() == "No condo associated with this parcel.")
                            {
                                break;
                            }
                            for (int x = 0; x < hcols.Count; x++)
                            {
                                if (!string.IsNullOrEmpty(hcols[x].Text) && !string.IsNullOrEmpty(dcols[x].Text))
                                {
                                    if (browser is Automation.AutomateChrome chrome)
                                    {
                                        if (hcols[x].Text.Trim() == "Bathrooms")
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Found Bathrooms", LogFileName, false);
                                            hdCounty.FullBathCount = dcols[x].Text.Trim();
                                            chrome.HighlightElement(dcols[x]);
                                        }

                                        if (hcols[x].Text.Trim() == "Foundation")
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Found Foundation Type", LogFileName, false);
                                            // Foundation is appended after a "*" instead of
                                            // replacing Construction. For example, "WD FR STUC"
                                            // plus "BLOCK/MASN" gives "WD FR STUC*BLOCK/MASN", the
                                            // shape that SetConstruction's patterns look for. If
                                            // Construction was null, the result is "*BLOCK/MASN".
                                            hdCounty.Construction += "*" + dcols[x].Text.Trim();
                                            chrome.HighlightElement(dcols[x]);
                                        }

                                        else if (hcols[x].Text.Trim() == "Actual Year Built")
                                        {
                                            // "Actual Year Built" always overwrites. "Year Built"
                                            // fills YearBuilt only while it is empty. So the
                                            // actual year wins whichever of the two columns comes
                                            // first.
                                            infoBox.Update(browser.SafehWnd(), "Found Year Built", LogFileName, false);
                                            hdCounty.YearBuilt = dcols[x].Text.Trim();
                                            chrome.HighlightElement(dcols[x]);
                                        }


                                        else if (hcols[x].Text.Trim() == "Year Built")
                                        {
                                            if (string.IsNullOrEmpty(hdCounty.YearBuilt))
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Found Year Built", LogFileName, false);
                                                hdCounty.YearBuilt = dcols[x].Text.Trim();
                                                chrome.HighlightElement(dcols[x]);
                                            }
                                        }
                                        else if (hcols[x].Text.Trim() == "Sq Ft")
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Found Square Feet", LogFileName, false);
                                            // Square feet are stored trimmed, as shown, without
                                            // the CF.GetNumbersOnly step used for the residential
                                            // table.
                                            hdCounty.SquareFeet = dcols[x].Text.Trim();
                                            chrome.HighlightElement(dcols[x]);

                                        }

                                    }
                                } // End of if Not Empty
                            } // End of For Loop
                            // Stops the outer loop after the first header/value pair.
                            break;
                        } // End of If Not Empty
                    }

                }  // End of For Loop
            }
            catch (Exception e)
            {
                CF.LogLineError(e, LogFileName);
            }
        }

        /// <summary>
        /// Reads only rows[1]; the first row of the table is not read. Cells are picked by their
        /// data-cell attribute, so the order of the columns does not matter. A table with fewer
        /// than two rows throws, and the error is logged.
        /// </summary>
        private void SalesInformationTable(IWebElement table)
        {
            try
            {
                ReadOnlyCollection<IWebElement> rows = table.FindElements(By.TagName("tr"));
                ReadOnlyCollection<IWebElement> cols = rows[1].FindElements(By.TagName("td"));  // Get the Data in the 2nd Row, no headers here
                for (int i = 0; i < cols.Count; i++)
                {
                    if (browser is Automation.AutomateChrome chrome)
                    {
                        if (!string.IsNullOrEmpty(cols[i].Text))
                        {
                            if (cols[i].GetAttribute("data-cell") == "Sale Date")
                            {
                                infoBox.Update(browser.SafehWnd(), "Sale Date", LogFileName, false);
                                hdCounty.PurchaseDate = cols[i].Text.Trim();
                                chrome.HighlightElement(cols[i]);
                            }
                            else if (cols[i].GetAttribute("data-cell") == "Sale Price")
                            {
                                infoBox.Update(browser.SafehWnd(), "Sale Price", LogFileName, false);
                                // The price goes through CF.GetNumbersOnlyOrReturnEmpty, while the
                                // date is stored as the displayed text.
                                hdCounty.PurchasePrice = CF.GetNumbersOnlyOrReturnEmpty(cols[i].Text.Trim());
                                chrome.HighlightElement(cols[i]);
                            }
                        }
                    }
                }  // End of For Loop
            }
            catch (Exception e)
            {
                CF.LogLineError(e, LogFileName);
            }
        }

        /// <summary>
        /// The SetStories
        /// </summary>
        private void SetStories()
        {
            try
            {
                // For example, "2.00" becomes "2" by keeping the part before the first '.'. Values
                // such as "1.50" are left unchanged because they lack ".00". A null Stories throws
                // on Contains, is logged, and stays null.
                if (hdCounty.Stories.Contains(".00"))
                {
                    hdCounty.Stories = hdCounty.Stories.Split('.')[0].Trim();
                }
            }
            catch (Exception e)
            {
                CF.LogLineError(e, LogFileName);
            }
        }

        /// <summary>
        /// The SetStructureType
        /// </summary>
        private void SetStructureType()
        {
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.StructureType))
                {
                    // Any type containing "EXCEPT SFR" is reduced to "SFR" before matching, so it
                    // lands in the single family case.
                    if (hdCounty.StructureType.Contains("EXCEPT SFR"))
                        hdCounty.StructureType = "SFR";

                    // Matching is on the trimmed, upper-cased text, and the listed numeric codes
                    // map to the same results as their names. The two multi-family labels keep
                    // their raw text, and so does any type matching no case. In both situations
                    // Families and UnitsInBuilding are left unset.
                    switch (hdCounty.StructureType.Trim().ToUpper())
                    {
                        case "SINGLE FAM":
                        case "SFR":
                        case "SINGLE FAMILY":
                        case "SINGLE FAM (000100)":
                        case "000100":
                        case "000900":

                            hdCounty.StructureType = "Single Family";
                            hdCounty.Families = "1";
                            hdCounty.UnitsInBuilding = "1";
                            break;

                        case "CONDOMINIU (000400)":
                            hdCounty.StructureType = "Condo";
                            hdCounty.Families = "1";
                            hdCounty.UnitsInBuilding = "1";
                            break;

                        case "SFR EXCEPT":
                            hdCounty.StructureType = "Single Family";
                            hdCounty.Families = "1";
                            hdCounty.UnitsInBuilding = "1";
                            break;

                        case "MULTI FAM":
                        case "MULTI-FAMI (000800)":
                            break;

                        case "TOWNHOUSE":
                            // Townhouses are always recorded as end units.
                            hdCounty.StructureType = "Townhouse (End Unit)";
                            hdCounty.UnitsInBuilding = "1";
                            hdCounty.Families = "1";
                            break;
                    } // End Switch
                }
            }
            catch (Exception e)
            {
                CF.LogLineError(e, LogFileName);
            }
        }

        /// <summary>
        /// The SetConstruction
        /// </summary>
        private void SetConstruction()
        {
            // Runs only when Construction has text. ConstructionType is reduced first, and the
            // Construction patterns below may then overwrite it. Text that matches no pattern
            // stays as scraped.
            try
            {
                // Exterior Material
                if (!string.IsNullOrEmpty(hdCounty.Construction))
                {
                    // If ConstructionType is null, Trim throws here. The catch logs it, and
                    // neither field is normalized.
                    if (hdCounty.ConstructionType.Trim() != null)
                    {
                        // Both words are checked first, so text naming frame and masonry becomes
                        // Mixed Masonry-Frame rather than Frame.
                        if (hdCounty.ConstructionType.Contains("FRAME") && hdCounty.ConstructionType.Contains("MASONRY"))
                            hdCounty.ConstructionType = "Mixed Masonry-Frame";
                        else if (hdCounty.ConstructionType.Contains("FRAME"))
                            hdCounty.ConstructionType = "Frame";
                        else if (hdCounty.ConstructionType.Contains("MASONRY"))
                            hdCounty.ConstructionType = "Masonry";
                    }

                    if (hdCounty.Construction.Trim() != null)
                    {
                        // One-story homes use only the four patterns in this block. The else-if
                        // chain below applies only when Stories is not "1". Once a test here
                        // rewrites Construction, the later tests no longer match the new text.
                        if (hdCounty.Stories == "1")
                        {
                            // For example, a one-story home with Construction "BRICK*BLOCK/MASN"
                            // gets ConstructionType "Frame" and Construction "Masonry Veneer".
                            if (hdCounty.Construction.Contains("BRICK*BLOCK/MASN") || hdCounty.Construction.Contains("*BLOCK/MASONRY"))
                            {
                                hdCounty.ConstructionType = "Frame";
                                hdCounty.Construction = "Masonry Veneer";
                            }
                            if (hdCounty.Construction.Contains("WOOD SIDNG ; HARDI-PLAN*BLOCK/MASN"))
                            {
                                hdCounty.ConstructionType = "Frame";
                                hdCounty.Construction = "Hardiplank Siding";
                            }
                            if (hdCounty.Construction.Contains("WOOD SIDING ; HARDI-PLAN") || hdCounty.Construction.Contains("WOOD SIDNG; HARDI-PLAN*BLOCK/MASN"))
                            {
                                hdCounty.ConstructionType = "Frame";
                                hdCounty.Construction = "Hardiplank Siding";
                            }
                            else if (hdCounty.Construction.Contains("WD FR STUC"))
                            {
                                hdCounty.ConstructionType = "Frame";
                                hdCounty.Construction = "Frame - Stucco";
                            }
                        }
                        //Townhouse and condo construction
                        else if (hdCounty.Construction.Trim().Contains("WD FR STUC") && hdCounty.Stories.Contains("2") && hdCounty.Construction.Trim().Contains("BLOCK/MASN"))
                        {
                            // For example, Stories "2" with "WD FR STUC*BLOCK/MASN" (walls plus
                            // condo foundation) gives a mixed construction split 67% masonry and
                            // 33% frame, with stucco frame and concrete block parts.
                            hdCounty.ConstructionType = "Mixed Masonry-Frame";
                            hdCounty.Construction = "Masonry 67% - Frame 33%";
                            hdCounty.FrameConstruction = "Frame - Stucco";
                            hdCounty.MasonryConstruction = "Concrete Block";
                        }
                        else if (hdCounty.Construction.Contains("CONCRE SID") || hdCounty.Construction.Contains("CON.STUCCO"))
                        {
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Concrete Block - Stucco";
                        }
                        else if (hdCounty.Construction.Contains("AL SIDING"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Aluminum Siding";
                        }
                        else if (hdCounty.Construction.Contains("CEDAR/RDWD / AVERAGE"))
                        {
                            // "CEDAR/RDWD / AVERAGE" is tested before the plain "AVERAGE" case,
                            // which would otherwise clear both fields.
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Frame";
                        }
                        else if (hdCounty.Construction.Contains("BRICK") || hdCounty.Construction.Contains("BRK"))
                        {
                            hdCounty.ConstructionType = "Masonry";
                            hdCounty.Construction = "Solid Brick";
                        }
                        else if (hdCounty.Construction.Contains("AVERAGE"))
                        {
                            // Text that matches only "AVERAGE" clears both fields to empty
                            // strings.
                            hdCounty.ConstructionType = "";
                            hdCounty.Construction = "";
                        }
                        else if (hdCounty.Construction.Contains("VINYL"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Vinyl Siding";
                        }
                        else if (hdCounty.Construction.Contains("W/F STUCCO"))
                        {
                            hdCounty.ConstructionType = "Frame";
                            hdCounty.Construction = "Wood Siding";
                        }
                        else if (hdCounty.Construction.Contains("REAL STONE"))
                        {
                            // Stone keeps whatever ConstructionType already held.
                            hdCounty.Construction = "Solid Stone";
                        }
                    }
                }//End of if Construction Blank
            }
            catch (Exception e)
            {
                CF.LogLineError(e, LogFileName);
            }
        }

        /// <summary>
        /// The SetRoofMaterial
        /// </summary>
        private void SetRoofMaterial()
        {
            try
            {
                // Roof Material
                if (!string.IsNullOrEmpty(hdCounty.RoofMaterial))
                {
                    // For example, "ASPHALT SH ; ASPHALT SH" splits into two equal trimmed parts
                    // and becomes "ASPHALT SH", which the switch maps to "Asphalt Shingle". Only
                    // the first two parts are compared. Unequal parts keep the full text, which
                    // then matches no case and stays raw.
                    if (hdCounty.RoofMaterial.Contains(";"))
                    {
                        string[] arrRoofMaterial = hdCounty.RoofMaterial.Split(';');
                        if (arrRoofMaterial[0].Trim() == arrRoofMaterial[1].Trim())
                        {
                            hdCounty.RoofMaterial = arrRoofMaterial[0].Trim();
                        }
                    }

                    // Matches are exact and case-sensitive on the trimmed text, and unmatched
                    // values keep their scraped text. "MINIMUM" is replaced with the text "USE
                    // BING".
                    switch (hdCounty.RoofMaterial.Trim())
                    {
                        case "TIMBERLINE SHINGLE":
                        case "TIMB/SHING":
                            hdCounty.RoofMaterial = "Architectural Shingles";
                            break;

                        case "ASPHALT SH":
                            hdCounty.RoofMaterial = "Asphalt Shingle";
                            break;

                        case "DIMEN/TIMB":
                            hdCounty.RoofMaterial = "Wood Shingle";
                            break;

                        case "ASP/COM SH":
                        case "COMP HEAVY":
                        case "COMP SHNGL":
                            hdCounty.RoofMaterial = "Composite Shingle";
                            break;

                        case "MINIMUM":
                            hdCounty.RoofMaterial = "USE BING";
                            break;

                        case "CONC. TILE":
                            hdCounty.RoofMaterial = "Tile-Concrete";
                            break;

                        case "ENAMELED METAL":
                        case "MODERN TIN":
                        case "100% PAINTED METAL":
                            hdCounty.RoofMaterial = "Metal";
                            break;

                        case "CONCRETE TILE FLAT OR BARREL":
                            hdCounty.RoofMaterial = "Tile-Concrete";
                            break;

                        case "ANOD GALV":
                            hdCounty.RoofMaterial = "Other";
                            break;
                    } // End Switch
                }  // End of IF NOT NULL / Empty
            }
            catch (Exception e)
            {
                CF.LogLineError(e, LogFileName);
            }
        }

        /// <summary>
        /// The SetFloors
        /// </summary>
        private void SetFloors()
        {
            try
            {
                // Starts as a one-element array, so a single floor type without separators still
                // goes through the loop.
                string[] arrFloors = { "" };
                if (!string.IsNullOrEmpty(hdCounty.Flooring))
                {
                    // ";" takes precedence over "," when both appear. The parts are trimmed only
                    // in the switch.
                    if (hdCounty.Flooring.Contains(";"))
                        arrFloors = hdCounty.Flooring.Split(';');
                    else if (hdCounty.Flooring.Contains(","))
                        arrFloors = hdCounty.Flooring.Split(',');
                    else
                        arrFloors[0] = hdCounty.Flooring.Trim();

                    // x is the 1-based position of the current part. It goes up for every part,
                    // matched or not.
                    int x = 1;

                    foreach (var floors in arrFloors)
                    {
                        switch (floors.Trim())
                        {
                            // Shares depend on the number of parts. One part gives 100 and two
                            // give 50 each. With three, the first two positions get 33 and the
                            // third gets 34, so the total is 100. For example, "CARPET;TILE;VINYL"
                            // gives Carpet 33, Tile 33 and Vinyl 34. Four or more parts set no
                            // share.
                            case "CARPET":
                                if (arrFloors.Length == 1)
                                    hdCounty.Carpet = "100";
                                else if (arrFloors.Length == 2)
                                    hdCounty.Carpet = "50";
                                else if (arrFloors.Length == 3)
                                    if (x < 3)
                                    {
                                        hdCounty.Carpet = "33";
                                    }
                                    else
                                    {
                                        hdCounty.Carpet = "34";
                                    }
                                break;

                            case "TILE":
                            case "QUARY/HDTL":

                            case "CLAY":
                            case "CERA":
                            case "CERMC":
                            case "CLAY/CERMC":
                                // Every label in this group fills the single Tile field.
                                if (arrFloors.Length == 1)
                                    hdCounty.Tile = "100";
                                else if (arrFloors.Length == 2)
                                    hdCounty.Tile = "50";
                                else if (arrFloors.Length == 3)
                                {
                                    if (x < 3)
                                    {
                                        hdCounty.Tile = "33";
                                    }
                                    else
                                    {
                                        hdCounty.Tile = "34";
                                    }
                                }
                                break;

                            case "VINYL":
                                if (arrFloors.Length == 1)
                                    hdCounty.Vinyl = "100";
                                else if (arrFloors.Length == 2)
                                    hdCounty.Vinyl = "50";
                                else if (arrFloors.Length == 3)
                                {
                                    if (x < 3)
                                    {
                                        hdCounty.Vinyl = "33";
                                    }
                                    else
                                    {
                                        hdCounty.Vinyl = "34";
                                    }
                                }
                                break;

                            case "TERRAZZO":
                                if (arrFloors.Length == 1)
                                    hdCounty.Terrazzo = "100";
                                else if (arrFloors.Length == 2)
                                    hdCounty.Terrazzo = "50";
                                else if (arrFloors.Length == 3)
                                {
                                    if (x < 3)
                                    {
                                        hdCounty.Terrazzo = "33";
                                    }
                                    else
                                    {
                                        hdCounty.Terrazzo = "34";
                                    }
                                }
                                break;

                            case "HARDWOOD":
                            case "WOOD":
                            case "PLK":
                                // Hardwood, wood and plank all fill the Hardwood field.
                                if (arrFloors.Length == 1)
                                    hdCounty.Hardwood = "100";
                                else if (arrFloors.Length == 2)
                                    hdCounty.Hardwood = "50";
                                else if (arrFloors.Length == 3)
                                {
                                    if (x < 3)
                                    {
                                        hdCounty.Hardwood = "33";
                                    }
                                    else
                                    {
                                        hdCounty.Hardwood = "34";
                                    }
                                }
                                break;
                        } // End Switch
                        x++;
                    } // End For Loop
                }
            }
            catch (Exception e)
            {
                CF.LogLineError(e, LogFileName);
            }
        }

        /// <summary>
        /// The SetBathrooms
        /// </summary>
        private void SetBathrooms()
        {
            try
            {
                if (!string.IsNullOrEmpty(hdCounty.FullBathCount))
                {
                    // For example, "2.50" splits into "2" and "50". FullBathCount becomes
                    // CF.GetNumbersOnly of "2", and because 50 is not zero one half bath of
                    // builders grade is recorded. "2.00" records no half bath. A fraction that is
                    // not numeric makes Convert.ToInt32 throw; this is logged after FullBathCount
                    // was already updated.
                    if (hdCounty.FullBathCount.Contains("."))
                    {
                        string[] arrfullBathCount = hdCounty.FullBathCount.Split('.');
                        hdCounty.FullBathCount = CF.GetNumbersOnly(arrfullBathCount[0]);
                        if (arrfullBathCount.Length >= 2 && Convert.ToInt32(arrfullBathCount[1]) != 0)
                        {
                            hdCounty.HalfBathType = "Half Builders Grade";
                            hdCounty.HalfBathCount = "1";
                        }
                        // When the whole part comes back as "0", as with "0.50", no full bath type
                        // is set.
                        if (hdCounty.FullBathCount != "0")
                        {
                            hdCounty.FullBathType = "Full Builders Grade";
                        }
                    }
                    else
                    {
                        // With no decimal point, the digits are kept and the full bath type is
                        // always set.
                        hdCounty.FullBathCount = CF.GetNumbersOnly(hdCounty.FullBathCount);
                        hdCounty.FullBathType = "Full Builders Grade";
                    }
                }
            }
            catch (Exception e)
            {
                CF.LogLineError(e, LogFileName);
            }
        }

        /// <summary>
        /// The SetPorchesPatios
        /// </summary>
        private void SetPorchesPatios()
        {
            try
            {
                // Each source string becomes one or more PorchDeckPatio entries, with "*"
                // separating several areas. For example, OpenPorch "120*80" adds "Porch - Open ,
                // 120sf" and "Porch - Open , 80sf". Empty pieces from leading or doubled
                // separators are skipped.
                if (!string.IsNullOrEmpty(hdCounty.OpenPorch))
                {
                    if (hdCounty.OpenPorch.Contains("*"))
                    {
                        string[] strArr = hdCounty.OpenPorch.Trim().Split('*');
                        foreach (string s in strArr)
                        {
                            if (!string.IsNullOrEmpty(s) && s != "")
                            {
                                hdCounty.PorchDeckPatio.Add("Porch - Open , " + s + "sf");
                            }
                        }
                    }
                    else
                    {
                        // Without a separator, the whole untrimmed text becomes a single area.
                        string s = hdCounty.OpenPorch;
                        hdCounty.PorchDeckPatio.Add("Porch - Open , " + s.ToString() + "sf");
                    }
                }//End of Open Porch

                // Screened porches, enclosed porches and patios follow the same pattern. Entries
                // are appended in the order open, screened, enclosed, patio, after anything
                // PorchDeckPatio already held.
                if (!string.IsNullOrEmpty(hdCounty.ScreenedPorch))
                {
                    if (hdCounty.ScreenedPorch.Contains("*"))
                    {
                        string[] strArr = hdCounty.ScreenedPorch.Trim().Split('*');
                        foreach (string s in strArr)
                        {
                            if (!string.IsNullOrEmpty(s) && s != "")
                            {
                                hdCounty.PorchDeckPatio.Add("Porch - Screened , " + s + "sf");
                            }
                        }
                    }
                    else
                    {
                        string s = hdCounty.ScreenedPorch;
                        hdCounty.PorchDeckPatio.Add("Porch - Screened , " + s.ToString() + "sf");
                    }
                }//End of Screened Porch

                if (!string.IsNullOrEmpty(hdCounty.EnclosedPorch))
                {
                    if (hdCounty.EnclosedPorch.Contains("*"))
                    {
                        string[] strArr = hdCounty.EnclosedPorch.Trim().Split('*');
                        foreach (string s in strArr)
                        {
                            if (!string.IsNullOrEmpty(s) && s != "")
                            {
                                // Enclosed porches always carry the 50% label.
                                hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% , " + s + "sf");
                            }
                        }
                    }
                    else
                    {
                        string s = hdCounty.EnclosedPorch;
                        hdCounty.PorchDeckPatio.Add("Porch - Enclosed - 50% , " + s.ToString() + "sf");
                    }
                }//End of Enclosed Porch

                 // PATIO
                if (!string.IsNullOrEmpty(hdCounty.Patios))
                {
                    if (hdCounty.Patios.Contains("*"))
                    {
                        string[] strArr = hdCounty.Patios.Trim().Split('*');
                        foreach (string s in strArr)
                        {
                            if (!string.IsNullOrEmpty(s) && s != "")
                            {
                                hdCounty.PorchDeckPatio.Add("Patio - Open , " + s + "sf");
                            }
                        }
                    }
                    else
                    {
                        string s = hdCounty.Patios;
                        hdCounty.PorchDeckPatio.Add("Patio - Open , " + s.ToString() + "sf");
                    }
                }//End of Patios
            }
            catch (Exception e)
            {
                // Entries added before a failure stay in PorchDeckPatio.
                CF.LogLineError(e, LogFileName);
            }
        }

        // - - - End of Methods - - - //
    }
}
