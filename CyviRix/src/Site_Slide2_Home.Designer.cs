using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_Slide2_Home
    {
        private string NewQuotePage()
        {
            infoBox.Update(browser.SafehWnd(), "New Quote Page", LogFileName);
            if (!NewQuotePageVisited)
            {
                NewQuotePageVisited = true;
                fieldId = browser.LabelByTextGetFor("Effective Date:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, effectiveDate, new string[1] { "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";
                }

                WaitForPageLoadingMask(35);
                fieldId = browser.LabelByTextGetFor("Agency:");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    if (browser.ElementByIdClick(fieldId) == "NoPage")
                        return "Closed Unexpectedly";

                    CF.WaitUsingTicks(1);
                    List<string> list = browser.UnorderedListByGetListItemsText(fieldId + unorderedListIdSuffix);
                    if (list.Contains("(select agency)"))
                        list.Remove("(select agency)");

                    if (list.Count == 0)
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "No Eligible Agencies Available to Start Quote", LogFileName);
                            CreateZeroQuote("No eligible agencies available to start quote. Verify credentials can quote.");
                            valid = false;
                            LogoutAndClose(3);
                            return "Agency Not Available";
                        }

                        infoBox.Update(browser.SafehWnd(), "No Eligible Agenciies Available to Start Quote. Close Site to continue to next quote.", LogFileName);
                        while (browser.DivByIdGetText("pageTitle") == "New Quote" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                    else
                    {
                        if (list.Count == 1)
                            agency = list[0];

                        if (string.IsNullOrWhiteSpace(agency) || !list.Contains(agency))
                        {
                            if (!string.IsNullOrWhiteSpace(agency))
                            {
                                string text2 = agency.Split(' ').FirstOrDefault((string x) => CF.IsNumeric(x));
                                agency = string.Empty;
                                if (!string.IsNullOrWhiteSpace(text2) && list.Any((string x) => x.Contains(text2)))
                                    agency = list.FirstOrDefault((string x) => x.Contains(text2));
                            }

                            if (string.IsNullOrWhiteSpace(agency))
                            {
                                if (handsFree)
                                {
                                    agency = list[0];
                                    pqMessages = pqMessages + "Multiple Agencies available and not default set. Used " + agency + " for quote.";
                                }
                                else
                                {
                                    SetCoordinates();
                                    infoBox.Update(browser.SafehWnd(), "Select Agency", LogFileName, allowClickThrough: true);
                                    CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                                    CB.txtMessage.Text = "Select Agency";
                                    CB.cboComboBox.DataSource = list;
                                    CB.lblEntry.Text = "Agency";
                                    CB.cboComboBox.SelectedItem = "";
                                    CB.TopMost = true;
                                    CB.ShowDialog();
                                    agency = CB.cboComboBox.Text;
                                    if (CB.chkbxAlwaysUse.Checked)
                                    {
                                        List<QRFrontDoor.CarrierDefault> add = new List<QRFrontDoor.CarrierDefault>();
                                        add.Add(new QRFrontDoor.CarrierDefault
                                        {
                                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                            Carrier_Id = Carrier_Id,
                                            DefaultName = "SlideVioletDefaultAgency",
                                            DefaultValue = CB.cboComboBox.Text,
                                            Id = CarrierDefaults.FirstOrDefault((QRFrontDoor.CarrierDefault x) => x.DefaultName == "SlideVioletDefaultAgency")?.Id ?? 0
                                        });
                                        QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(add);
                                    }
                                }
                            }
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Agency", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, agency, new string[1] { "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        if (browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix) == "")
                        {
                            string[] array = agency.Split(' ');
                            string searchString4 = array.FirstOrDefault((string x) => CF.IsNumeric(x));
                            if (browser.ElementByIdClick(fieldId) == "NoPage")
                                return "Closed Unexpectedly";

                            browser.ListItemByTextClick(searchString4, new string[1] { "UseRegEx" });
                        }

                        WaitForPageLoadingMask(35);
                    }
                }

                fieldId = browser.LabelByTextGetFor("State:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    if (browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, ho.State, new string[1] { "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        WaitForPageLoadingMask(35);
                    }
                    else if (browser.DivByIdGetText(fieldId + fieldIdSuffix) != ho.State.ToUpper())
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Logins do not have available to quote " + ho.State, LogFileName);
                            CreateZeroQuote("Logins do not have available to quote " + ho.State + ".");
                            valid = false;
                            LogoutAndClose(3);
                            return "State Not Available";
                        }

                        infoBox.Update(browser.SafehWnd(), "Logins do not have available to quote " + ho.State + ". Close Site to continue to next quote.", LogFileName);
                        while (browser.DivByIdGetText("pageTitle") == "New Quote" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                }

                fieldId = browser.LabelByTextGetFor("Producer:");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    if (browser.ElementByIdClick(fieldId) == "NoPage")
                        return "Closed Unexpectedly";

                    CF.WaitUsingTicks(1);
                    List<string> list2 = browser.UnorderedListByGetListItemsText(fieldId + "-picker-listEl");
                    if (list2.Contains("(select producer)"))
                        list2.Remove("(select producer)");

                    if (list2.Count == 0)
                    {
                        if (handsFree)
                        {

                            infoBox.Update(browser.SafehWnd(), "No Eligible Producers Available to Start Quote", LogFileName);
                            CreateZeroQuote("No eligible producers available to start quote. Verify credentials can quote.");
                            valid = false;
                            LogoutAndClose(3);
                            return "Producer Not Available";
                        }

                        infoBox.Update(browser.SafehWnd(), "No Eligible Producers Available to Start Quote. Close Site to continue to next quote.", LogFileName);
                        while (browser.DivByIdGetText("pageTitle") == "New Quote" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                    else
                    {
                        if (list2.Count == 1)
                            producer = list2[0];

                        if (string.IsNullOrWhiteSpace(producer) || !list2.Contains(producer))
                        {
                            if (handsFree)
                            {
                                producer = list2[0];
                                pqMessages = pqMessages + "Multiple Producers available and not default set. Used " + producer + " for quote.";
                            }
                            else
                            {
                                SetCoordinates();
                                infoBox.Update(browser.SafehWnd(), "Select Producer", LogFileName, allowClickThrough: true);
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                                CB.txtMessage.Text = "Select Producer";
                                CB.cboComboBox.DataSource = list2;
                                CB.lblEntry.Text = "Producer";
                                CB.cboComboBox.SelectedItem = "";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                producer = CB.cboComboBox.Text;
                                if (CB.chkbxAlwaysUse.Checked)
                                {
                                    List<QRFrontDoor.CarrierDefault> add2 = new List<QRFrontDoor.CarrierDefault>();
                                    add2.Add(new QRFrontDoor.CarrierDefault
                                    {
                                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "SlideVioletDefaultProducer",
                                        DefaultValue = CB.cboComboBox.Text,
                                        Id = CarrierDefaults.FirstOrDefault((QRFrontDoor.CarrierDefault x) => x.DefaultName == "SlideVioletDefaultProducer")?.Id ?? 0
                                    });
                                    QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(add2);
                                }
                            }
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Producer", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, producer, new string[1] { "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        WaitForPageLoadingMask(35);
                    }
                }

                fieldId = browser.LabelByTextGetFor("Product:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    if (browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Product", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, product, new string[1] { "Highlight" }) == "NoPage")
                            return "Closed Unexpectedly";

                        WaitForPageLoadingMask(35);
                    }
                    else if (browser.DivByIdGetText(fieldId + fieldIdSuffix) != product)
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Logins do not have available to quote " + product, LogFileName);
                            CreateZeroQuote("Logins do not have available to quote " + product + ".");
                            valid = false;
                            LogoutAndClose(3);
                            return "Product Not Available";
                        }

                        infoBox.Update(browser.SafehWnd(), "Logins do not have available to quote " + product + ". Close Site to continue to next quote.", LogFileName);
                        while (browser.DivByIdGetText("pageTitle") == "New Quote" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                }

                fieldId = browser.LabelByTextGetFor("Form Type");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Form Type", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, formType, new string[1] { "Highlight" }) == "NoPage")
                        return "Closed Unexpectedly";

                    WaitForPageLoadingMask(35);
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Start Button", LogFileName);
                if (browser.SpanByTextClick("Start with New Customer", new string[2] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Start with New Customer", LogFileName, allowClickThrough: true);
            }

            errorFound = false;
            while (browser.DivByIdGetText("pageTitle") == "New Quote" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (!errorFound)
                    errorFound = CheckForErrors("New Quote");
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        private bool CheckForErrors(string pageTitle)
        {
            string text = string.Empty;
            if (browser.DivByIdExists("messagebox-1001-msg"))
            {
                string text2 = browser.DivByIdGetText("messagebox-1001-msg");
                if (!string.IsNullOrWhiteSpace(text2))
                {
                    string[] source = text2.Split(new string[1] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    List<string> list = source.SkipWhile((string x) => x != "The following field(s) must be corrected:").Skip(1).ToList();
                    if (list.Count >= 1)
                    {
                        if (list.Count == 1)
                        {
                            string text3 = list[0];
                            if (text3.Length > 20)
                                text3 = text3.Substring(0, 20);

                            text = text + text3 + " was invalid.";
                        }
                        else
                        {
                            text += "Multiple fields invalid or incomplete.";
                        }
                    }
                }
            }
            else if (browser.DivByIdExists("msgBox_ineligible"))
            {
                string text4 = browser.DivByIdGetText("msgBox_ineligible");
                if (!string.IsNullOrWhiteSpace(text4))
                {
                    string[] source2 = text4.Split(new string[1] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    List<string> list2 = source2.SkipWhile((string x) => x != "Ineligible").Skip(1).ToList();
                    if (list2.Count >= 1)
                    {
                        if (list2.Count == 1)
                        {
                            string text5 = list2[0].Split('.')[0];
                            text = text + text5 + " was invalid.";
                        }
                        else
                        {
                            text += "Multiple Ineligibility messages.";
                        }
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(text) && browser.DivByIdGetText("pageTitle") == pageTitle)
            {
                if (pageTitle == "Applicant" && text.Contains("hot water heater"))
                {
                    return false;
                }
                else
                { 
                    text = ParseError(text);
                    CreateZeroQuote(text);
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), text + ". Creating Zero Quote.", LogFileName);
                        if (text.Contains("Ineligible"))
                            result = "Risk Ineligible";
                        else
                            result = "Error";

                        valid = false;
                        LogoutAndClose(3);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), text + ". Correct errors or close site to continue with next quote.", LogFileName, allowClickThrough: true);
                    }

                    return true;
                }
            }
            else
                return false;
        }
    }
}
