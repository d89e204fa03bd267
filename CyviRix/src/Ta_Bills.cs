/*
 * Reads a property's purchase date and price from a sales history table on a page driven through
 * Selenium and stores them on a HomeDetails object. SalesTable finds the header row by its column
 * titles, locates the date and price columns, then walks the following rows until both values are
 * filled; GetSalesTableByIdAndIndices does the same for a table found by id, with column positions
 * given by the caller. Both pass cell text through CheckReplacementItems, which strips currency
 * formatting and rejects small amounts, and CheckDateForMonth, which rewrites the date as
 * month/day/year. SalesTable copies its arguments into static fields that the helpers also use, so
 * every caller shares one state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace CyviRix
{
    internal class Ta_Bills
    {
        
        /// <summary>
        /// Assigned at the start of each SalesTable call and read by the private helpers;
        /// CheckReplacementItems clears the purchase fields through hdCounty.
        /// </summary>
        static CyviRix.Automation.IAutomateBrowser browser;
        static CyviRix.Automation.AutomateChrome chrome;
        public static FormSiteInfo infoBox;
        public static HomeDetails hdCounty;
        public static string siteName;

        public static void SalesTable(CyviRix.Automation.AutomateChrome Chrome, CyviRix.Automation.IAutomateBrowser Browser, FormSiteInfo InfoBox, HomeDetails HDCounty,
           OpenQA.Selenium.IWebElement t,
           string purchaseDateHeader, string purchasePriceHeader, string SiteName)
        {
            hdCounty = HDCounty;
            infoBox = InfoBox;
            siteName = SiteName;
            browser = Browser;
            chrome = Chrome;

            // Rows are read only when QRGlobals.ho.NewPurchase is anything other than the exact
            // string "Yes".
            if (QRGlobals.ho.NewPurchase != "Yes")
            {
                IList<OpenQA.Selenium.IWebElement> data = new List<OpenQA.Selenium.IWebElement>();
                IList<OpenQA.Selenium.IWebElement> wrElements = new List<OpenQA.Selenium.IWebElement>();

                IList<OpenQA.Selenium.IWebElement> hearderOrColumns = new List<OpenQA.Selenium.IWebElement>();
                int priceIndex = 0;
                int dateIndex = 0;

                int noOfColumns = 0;

                // Rows before the header row are skipped; once it has been found, every later row
                // is treated as data.
                bool columnHeadersChecked = false;
                IList<OpenQA.Selenium.IWebElement> wrSalesHistory = t.FindElements(OpenQA.Selenium.By.TagName("tr"));
                for (int i = 0; i < wrSalesHistory.Count; i++)
                {
                    if (columnHeadersChecked != true)
                    {
                        // The header row is the first row whose text contains both header strings.
                        // This test matches substrings, while the column positions below need
                        // exact cell text.
                        if (wrSalesHistory[i].Text.Contains(purchaseDateHeader) && wrSalesHistory[i].Text.Contains(purchasePriceHeader))
                        {
                            OpenQA.Selenium.IWebElement HD = wrSalesHistory[i];

                            // The table columns headers index...
                            IList<OpenQA.Selenium.IWebElement> thData = GetHeaderElements(wrSalesHistory[i]);

                            // The header cell count is kept so that data rows can be recognized by
                            // having the same number of cells.
                            noOfColumns = thData.Count;
                            // GetHeaderIndex returns -1 when no single cell's text equals the
                            // header exactly.
                            priceIndex = GetHeaderIndex(thData, purchasePriceHeader);
                            dateIndex = GetHeaderIndex(thData, purchaseDateHeader);
                            columnHeadersChecked = true;
                        }
                    }
                    else
                    {
                        // A data row may open with a th cell, so th and td cells are collected
                        // separately.
                        data = wrSalesHistory[i].FindElements(OpenQA.Selenium.By.TagName("th"));
                        wrElements = wrSalesHistory[i].FindElements(OpenQA.Selenium.By.TagName("td"));

                        // Rows whose td count equals the header count line up column for column
                        // with the header indices.
                        if (wrElements.Count == noOfColumns)
                        {
                            // CheckReplacementItems runs here as a test and again below for the
                            // stored value. When the cleaned price is too small it returns null
                            // and also clears any date and price already stored, so such a row
                            // does not end the search.
                            if (!String.IsNullOrEmpty(CheckReplacementItems(wrElements[priceIndex].Text)))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Purchase Date", siteName);

                                hdCounty.PurchaseDate = CheckDateForMonth(wrElements[dateIndex].Text.Trim());
                                hdCounty.PurchasePrice = CheckReplacementItems(wrElements[priceIndex].Text);

                                chrome.HighlightElement(wrElements[dateIndex]);

                                chrome.HighlightElement(wrElements[priceIndex]);
                            }
                        }
                        // A row with one th cell and enough td cells to fill the header count has
                        // its first column in the th, so each td sits one place before its header
                        // index; with the price header at 3, the price is td 2.
                        if (data.Count == 1 && data.Count + wrElements.Count == noOfColumns)
                        {
                            
                            if (!String.IsNullOrEmpty(CheckReplacementItems(wrElements[priceIndex - 1].Text)))
                            {
                                infoBox.Update(browser.SafehWnd(), "Getting Purchase Date", siteName);

                                // A date in the first column is the th cell itself.
                                if (dateIndex == 0)
                                {
                                    hdCounty.PurchaseDate = CheckDateForMonth(data[0].Text.Trim());
                                    chrome.HighlightElement(data[0]);
                                } else
                                {
                                    dateIndex--;
                                    hdCounty.PurchaseDate = CheckDateForMonth(wrElements[dateIndex - 1].Text.Trim());
                                    chrome.HighlightElement(wrElements[dateIndex - 1]);
                                }
                                    hdCounty.PurchasePrice = CheckReplacementItems(wrElements[priceIndex - 1].Text);

                                chrome.HighlightElement(wrElements[priceIndex - 1]);
                            }
                        }
                    }
                    // The loop stops as soon as both values are non-empty. Values already on
                    // HDCounty before the call count too, so a caller passing a filled record
                    // stops after the first row.
                    if (!String.IsNullOrEmpty(hdCounty.PurchaseDate) && !String.IsNullOrEmpty(hdCounty.PurchasePrice))
                    {
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// Returns the row's th cells when it has any, otherwise its td cells, otherwise an empty
        /// list, so header rows built from either tag are handled.
        /// </summary>
        static IList<OpenQA.Selenium.IWebElement> GetHeaderElements(OpenQA.Selenium.IWebElement tr)
        {
            if (tr.FindElements(OpenQA.Selenium.By.TagName("th")).Count > 0)
                return tr.FindElements(OpenQA.Selenium.By.TagName("th"));
            else if (tr.FindElements(OpenQA.Selenium.By.TagName("td")).Count > 0)
                return tr.FindElements(OpenQA.Selenium.By.TagName("td"));
            else
            {
                IList<OpenQA.Selenium.IWebElement> l = new List<OpenQA.Selenium.IWebElement>();
                return l;
            } 
        }
        /// <summary>
        /// Removes every ".00" and "$" and, when commas remain, passes the text to
        /// CF.GetNumbersOnly; "$250.00" becomes "250" before the size check. The text is returned
        /// only when CF.GetNum of it exceeds 999; otherwise both purchase fields on the shared
        /// hdCounty are cleared and null is returned. The input must not be null.
        /// </summary>
        private static string CheckReplacementItems(string priceCheck)
        {
            if (priceCheck.Contains(".00"))
                priceCheck = priceCheck.Replace(".00", "").Trim();
            if (priceCheck.Contains("$"))
                priceCheck = priceCheck.Replace("$", "").Trim();
            if (priceCheck.Contains(","))
                priceCheck = CF.GetNumbersOnly(priceCheck);

            if (CF.GetNum(priceCheck) > 999 )
            {
                return priceCheck;
            } else
            {
                hdCounty.PurchaseDate = null;
                hdCounty.PurchasePrice = null;
                return null;
            }
        }
        /// <summary>
        /// When DateTime.Parse accepts the text under the current culture, the date is returned as
        /// month/day/year without leading zeros, so a text parsed as 7 March 2019 gives "3/7/2019".
        /// A parse failure is swallowed and the text is then split on its separators; if no rule
        /// applies, null is returned.
        /// </summary>
        private static string CheckDateForMonth(string dateCheck)
        {
            string sDate = null;
            string sMonth = null;
            string sDay = null;
            string sYear = null;
            DateTime dt = new DateTime();
            try
            {
                dt = DateTime.Parse(dateCheck);

                sYear = dt.Year.ToString();
                sDay = dt.Day.ToString();
                sMonth = dt.Month.ToString();
                sDate = sMonth + "/" + sDay + "/" + sYear;
            } catch { }

            // For dash-separated text, any four-character part is taken as the year, a later one
            // replacing an earlier one, and the month word is looked for in the first, second and
            // third parts in that order, through CheckMonth.
            if (String.IsNullOrEmpty(sDate) && dateCheck.Contains("-"))
            {
                string[] items = dateCheck.Split('-');
                for(int i = 0; i < items.Length; i++)
                {
                    if (items[i].Length == 4 )
                    {
                        sYear = items[i].Trim();
                    }
                }

                if (!char.IsNumber(items[0][0]))
                {
                    // With the month word first no day is found, so the day field is left empty:
                    // parts "Mar" and "2019" give "03//2019".
                    sMonth = CheckMonth(items[0]);
                    sDate = sMonth + "/" + sDay + "/" + sYear;
                }
                else if (!char.IsNumber(items[1][0]))
                {
                    // With the month in the middle, the first part is used as the day and the
                    // third as the year; "07", "Mar", "2019" give "03/07/2019".
                    sMonth = CheckMonth(items[1]);
                    sDate = sMonth + "/" + items[0] + "/" + items[2];
                }
                else if (!char.IsNumber(items[2][0]))
                {
                    sMonth = CheckMonth(items[2]);
                    sDate = sMonth + "?" + items[0] + "/" + items[1];
                }
            } else if (String.IsNullOrEmpty(sDate) && dateCheck.Contains("/"))
            {
                // Two slash parts are read as month and year with day 01, so "07" and "2015" give
                // "07/01/2015". Three parts are rejoined in their original order, and any other
                // count leaves the result null.
                string[] items = dateCheck.Trim().Split('/');
                if (items.Length == 2)
                {
                    sDate = items[0] + "/01/" + items[1];
                } else if (items.Length == 3)
                {
                    sDate = items[0] + "/" + items[1] + "/" + items[2];
                }
            } 
                return sDate;
        }
        
        /// <summary>
        /// Returns a two-digit month for the first three-letter English month abbreviation found
        /// anywhere in the text, ignoring case and checking January to December in order;
        /// "september" gives "09". Text with no match comes back unchanged.
        /// </summary>
        private static string CheckMonth(string dateCheck)
        {
            if (dateCheck.ToUpper().Contains("JAN"))
            {
                return "01";
            } else if (dateCheck.ToUpper().Contains("FEB"))
            {
                return "02";
            } else if (dateCheck.ToUpper().Contains("MAR"))
            {
                return "03";
            } else if (dateCheck.ToUpper().Contains("APR"))
            {
                return "04";
            } else if (dateCheck.ToUpper().Contains("MAY"))
            {
                return "05";
            } else if (dateCheck.ToUpper().Contains("JUN"))
            {
                return "06";
            } else if (dateCheck.ToUpper().Contains("JUL"))
            {
                return "07";
            } else if (dateCheck.ToUpper().Contains("AUG"))
            {
                return "08";
            } else if (dateCheck.ToUpper().Contains("SEP"))
            {
                return "09";
            } else if (dateCheck.ToUpper().Contains("OCT"))
            {
                return "10";
            } else if (dateCheck.ToUpper().Contains("NOV"))
            {
                return "11";
            } else if (dateCheck.ToUpper().Contains("DEC"))
            {
                return "12";
            } else
                return dateCheck;
        }

        /// <summary>
        /// Gives the position of the first cell whose text equals itemToMatch exactly, case and
        /// spacing included, or -1 when none does.
        /// </summary>
        private static int GetHeaderIndex(IList<OpenQA.Selenium.IWebElement> tblElements, string itemToMatch)
        {
            for (int x = 0; x < tblElements.Count; x++)
            {
                if (tblElements[x].Text.Equals(itemToMatch))
                    return x;
            }
            
            return  -1;
        }
        /// <summary>
        /// Reads the table with the given id using column positions fixed by the caller, with no
        /// header row involved. The FindElements count is checked first, so a missing table leaves
        /// HDCounty unchanged, whereas FindElement would throw.
        /// </summary>
        public static void GetSalesTableByIdAndIndices(CyviRix.Automation.AutomateChrome Chrome, CyviRix.Automation.IAutomateBrowser Browser, FormSiteInfo InfoBox, HomeDetails HDCounty, 
            int dateIndex, int priceIndex, string SiteName, string tableId)
        {
            if (Chrome._driver.FindElements(OpenQA.Selenium.By.Id(tableId)).Count > 0)
            {
                OpenQA.Selenium.IWebElement tblElement = Chrome._driver.FindElement(OpenQA.Selenium.By.Id(tableId));
                ReadOnlyCollection<OpenQA.Selenium.IWebElement> trElements = tblElement.FindElements(OpenQA.Selenium.By.TagName("tr"));

                for (int i = 0; i < trElements.Count; i++)
                {
                    ReadOnlyCollection<OpenQA.Selenium.IWebElement> dataElements = trElements[i].FindElements(OpenQA.Selenium.By.TagName("td"));

                    // Rows with fewer than two td cells, such as header rows made of th cells, are
                    // skipped.
                    if (dataElements.Count > 1)
                    {

                        // Takes the first row with a non-empty date and a price text longer than
                        // four characters, then the loop ends; "$1,250" passes and "$900" does
                        // not.
                        if (!String.IsNullOrEmpty(dataElements[priceIndex].Text) &&
                        !String.IsNullOrEmpty(dataElements[dateIndex].Text) && dataElements[priceIndex].Text.Length > 4)
                        {

                            // The dollar sign is removed here and again inside
                            // CheckReplacementItems, whose result may be null for a small amount.
                            HDCounty.PurchasePrice = dataElements[priceIndex].Text.Replace("$", "").Trim();

                            HDCounty.PurchasePrice = CheckReplacementItems(HDCounty.PurchasePrice);

                            HDCounty.PurchaseDate = dataElements[dateIndex].Text.Trim();
                            HDCounty.PurchaseDate = CheckDateForMonth(HDCounty.PurchaseDate);

                            Chrome.HighlightElement(dataElements[priceIndex]);
                            Chrome.HighlightElement(dataElements[dateIndex]);

                            break;
                        }

                    }

                }

            }


        }
    }
}
