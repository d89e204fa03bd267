/*
 * Fills in two pages of a homeowner quote in a browser: the eligibility questions and the losses
 * page. Each method fills its page only on the first call, tracked by a visited flag. It finds
 * fields by label text, span text, fieldRef attribute or an index, and fills them from this
 * class's fields and the ho record. Losses also adds one loss entry for each claim fetched from
 * QRFrontDoor for the lead. Both methods then click "Continue and Save" in hands-free mode, or ask
 * the user to check the page and click it. They then poll the active tab until it changes or the
 * global NextSite or CancelQuoting flag is set. Any browser call that returns "NoPage" ends the
 * method with "NoPage"; otherwise it returns an empty string.
 */
using CyviRix.Automation;
using OpenQA.Selenium;
using System;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_ForemostStar_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Answers the eligibility questions, then waits for the page to be left. Each question is
        /// skipped when no field id is found for it, so a question the page does not show is passed
        /// over without error. The bare catch around the filling means an exception stops the
        /// remaining questions. Control still reaches the continue step and the wait loop.
        /// </summary>
        string Eligibility2()
        {
            infoBox.Update(browser.SafehWnd(), "Eligibility Page", this.LogFileName, false);
            // Only the first call fills the page. Later calls go straight to the continue click
            // and the tab-polling loop, so the user's manual edits are not overwritten.
            if (!EligibilityALVisited)
            {
                try
                {
                  
                    // The flag is set before any field is touched. If an exception cuts the fill
                    // short, a later call still will not start filling again.
                    EligibilityALVisited = true;
                    CF.WaitUsingTicks(1);

                    browser.BringToFront();


                    // The label text is tried first and the fieldRef div second. The same question
                    // is checked again after the other questions, further down.
                    fieldId = GetTextFieldIDByLabelFor("Is there any existing damage, needed repairs or liability hazards to the Roof, Structure, Chimney, Foundation, Premises or Other Structures?");
                    if (string.IsNullOrWhiteSpace(fieldId))                        
                        fieldId = GetDivIDByFieldRef("FieldToDescribeDwellingCondition.Question");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                        TextBoxSetLiItemValue(fieldId, "Setting Any Existing Damage", existingDamage, existingDamage, 1,"Highlight","NoRegEx");


                    fieldId = GetTextFieldIDByLabelFor("Reason for Vacancy:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        // The first true condition wins: NewPurchase "Yes" beats UnderRenovation,
                        // which beats ForSale. For example, NewPurchase "No", UnderRenovation
                        // false and ForSale true give "Up for Sale". If none of these holds, the
                        // reason is "Other".
                        string v = ho.NewPurchase=="Yes" ? "New purchase/Inherited" : ho.UnderRenovation ? "Under Renovation" : ho.underwriting.ForSale ? "Up for Sale" : "Other";
                         infoBox.Update(browser.SafehWnd(), "Setting Vacancy Reason", this.LogFileName, false);                                    
                        // A "NoPage" result from the browser ends the method at once with
                        // "NoPage". Every later browser call in both methods is checked the same
                        // way.
                        if (browser.TextBoxByIdSetValue(fieldId, v, "Highlight", "NoRegEx", "KeyPress", "PressTab") == "NoPage")
                            return "NoPage";
                        WaitForLoadingWindow();
                        // The "Other Reason:" field is looked up only when the reason is "Other",
                        // and only after a further pause. It is filled with the literal "Other".
                        if (v == "Other") 
                        {
                            CF.WaitUsingTicks(2);
                            fieldId = GetTextFieldIDByLabelFor("Other Reason:");
                            if (!string.IsNullOrWhiteSpace(fieldId))
                            {                                
                                infoBox.Update(browser.SafehWnd(), "Setting Other Reason", this.LogFileName, false);                                    
                                if (browser.TextBoxByIdSetValue(fieldId, "Other", "Highlight", "NoRegEx", "KeyPress", "PressTab") == "NoPage")
                                    return "NoPage";
                                WaitForLoadingWindow();
                            }
                        }
                    }


                    // Roof, Structure, Foundation and Other Structures are always answered "None
                    // of the above (Good Condition)", and Chimney is always "No Chimney". Each
                    // waits for the loading window after it is set.
                    fieldId = GetTextFieldIDByLabelFor("Roof:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {                      
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Condition", this.LogFileName, false);                                    
                        if (browser.TextBoxByIdSetValue(fieldId, "None of the above (Good Condition)", "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";                       
                        CF.WaitUsingTicks(1);
                        WaitForLoadingWindow();
                    }                    

                    fieldId = GetTextFieldIDByLabelFor("Structure:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Structure Condition", this.LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId, "None of the above (Good Condition)", "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                        CF.WaitUsingTicks(1);
                        WaitForLoadingWindow();
                    }

                    fieldId = GetTextFieldIDByLabelFor("Chimney:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Chimney Condition", this.LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId, "No Chimney", "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                        CF.WaitUsingTicks(1);
                        WaitForLoadingWindow();
                    };

                    fieldId = GetTextFieldIDByLabelFor("Foundation:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Foundation Condition", this.LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId, "None of the above (Good Condition)", "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                        CF.WaitUsingTicks(1);
                        WaitForLoadingWindow();
                    };

                    


                    // Premises is the only condition answer taken from data. Unlike the fields
                    // around it, it does not wait for the loading window inside its block. The
                    // pause and the loading wait just after it run whether or not the field was
                    // found.
                    CF.WaitUsingTicks(2);
                    fieldId = GetTextFieldIDByLabelFor("Premises:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        // If AbandonedVehicle is true, the answer is "Disabled Vehicles on
                        // Premises"; if false, it is the good-condition answer.
                        string pre= ho.underwriting.AbandonedVehicle ? "Disabled Vehicles on Premises": "None of the above (Good Condition)";                        
                        infoBox.Update(browser.SafehWnd(), "Setting Premises Condition", this.LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId, pre, "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                        CF.WaitUsingTicks(1);

                    }
                    CF.WaitUsingTicks(2);
                    WaitForLoadingWindow();
                    fieldId = GetTextFieldIDByLabelFor("Other Structures:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {                       
                        infoBox.Update(browser.SafehWnd(), "Setting Other Structures Condition", this.LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId, "None of the above (Good Condition)", "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                        CF.WaitUsingTicks(1);
                        WaitForLoadingWindow();

                    }


                    // The question is looked up by its label first and by its fieldRef second. It
                    // is answered from the underConstruction field.
                    fieldId = GetTextFieldIDByLabelFor("Is the dwelling under construction or renovation?");
                    if (string.IsNullOrWhiteSpace(fieldId))
                        fieldId = GetTextFieldIDByFieldRef("IsDwellingUnderConstruction.Question");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                        TextBoxSetLiItemValue(fieldId, "Setting Dwelling under construction or renovation", this.underConstruction, this.underConstruction, 1, "Highlight", "NoRegEx");

                    // This question is found by span text, not by a label's for attribute. It is
                    // answered from currentlyUninsured.
                    fieldId = GetTextFieldIDBySpan("Is the property currently uninsured? If this is a new purchase answer this question No.");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                        SetLiItem(fieldId, "Setting Currently Uninsured", currentlyUninsured,"No",0);

                    // Reads the damage answer back now that the condition fields are filled. It
                    // sets the answer again with SetLiItem only when the page value no longer
                    // equals existingDamage.
                    fieldId = GetTextFieldIDByLabelFor("Is there any existing damage, needed repairs or liability hazards to the Roof, Structure, Chimney, Foundation, Premises or Other Structures?");
                    if (!string.IsNullOrWhiteSpace(fieldId) && GetTextOrValue(fieldId, "NoRegEx") != existingDamage)
                        SetLiItem(fieldId, "Setting Any Existing Damage", existingDamage,"No",0);


                    fieldId = GetTextFieldIDByLabelFor("Is there a swimming pool with a depth of more than 2.5 feet on the premises?");                    
                    if (string.IsNullOrWhiteSpace(fieldId))
                        fieldId = GetTextFieldIDByFieldRef("GeneralEligibilityInput.IsThereAPoolForCondo");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                        TextBoxSetLiItemValue(fieldId, "Setting Pool", this.hasPool, this.hasPool, 1, "Highlight", "NoRegEx");                      

                    // The pool follow-up runs only when hasPool is exactly "Yes". It waits first
                    // so that the page can load before the Pool Information field is looked up.
                    if (hasPool == "Yes")
                    {
                        CF.WaitUsingTicks(2);
                        WaitForLoadingWindow();
                        // If PoolFence is false, the answer is the unfenced one, and the class
                        // field coverageE is also set to "No Coverage". That value stays on the
                        // object after this method returns.
                        string res = ho.PoolFence ? "Fence/Pool Height 4ft or Higher" : "Unfenced or Not Fully Enclosed";
                        if (res == "Unfenced or Not Fully Enclosed")
                            coverageE = "No Coverage";

                        fieldId = GetTextFieldIDByLabelFor("Pool Information:");
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {                           
                            infoBox.Update(browser.SafehWnd(), "Setting Pool Information", this.LogFileName, false);
                            if (browser.TextBoxByIdSetValue(fieldId,res, "Highlight", "NoRegEx") == "NoPage")
                                return "NoPage";                                   
                            CF.WaitUsingTicks(1);
                        }
                    }
                    // The trampoline answer is set only when the label is found. There is no
                    // loading wait afterwards.
                    fieldId = GetTextFieldIDByLabelFor("Is there a trampoline on the premises?");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    
                        TextBoxSetLiItemValue(fieldId, "Setting Trampoline", trampoline, trampoline, 1, "Highlight", "NoRegEx");

                    




                    // The vacancy question is found by span text, with the fieldRef as a fallback.
                    // It is answered from dwellingVacant.
                    fieldId = GetTextFieldIDBySpan("Is the dwelling currently vacant?");
                    if (string.IsNullOrWhiteSpace(fieldId))
                        fieldId = GetTextFieldIDByFieldRef("IsDwellingCurrentlyVacant.Question");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        TextBoxSetLiItemValue(fieldId, "Setting Dwelling Currently Vacant", this.dwellingVacant, this.dwellingVacant, 1, "Highlight", "NoRegEx");                        
                    } 

                                      
                    // The question is matched by the start of its span text and answered from
                    // unacceptableDog. The loading window is awaited so that any dependent
                    // question can appear.
                    fieldId = GetTextFieldIDBySpan("Does the applicant or anyone residing at the dwelling:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        TextBoxSetLiItemValue(fieldId, "Setting Dogs", unacceptableDog, unacceptableDog, 2, "Highlight", "NoRegEx");
                        WaitForLoadingWindow();
                    }

                    // The Animal Liability Exclusion question is answered "Yes" only when
                    // unacceptableDog is "Yes". The pause and loading wait come before the lookup,
                    // because the lookup returns nothing if the question is not yet on the page.
                    if (unacceptableDog == "Yes")
                    {
                        CF.WaitUsingTicks(2);
                        WaitForLoadingWindow();
                        fieldId = GetTextFieldIDBySpan("If the applicant wants liability, do they accept the Animal Liability Exclusion?");
                        if (!string.IsNullOrWhiteSpace(fieldId))
                            SetLiItem(fieldId, "Setting Animal Liability Exclusion", "Yes","No",0);
                    };




                    fieldId = GetTextFieldIDBySpan("Does the applicant or anyone residing in the dwelling own,keep,or shelter an unacceptable dog?");
                    if (!string.IsNullOrEmpty(fieldId))
                    {
                        // The loop repeats until the dropdown no longer shows "Select", because
                        // the page can redraw the field and drop the value. A stale element is
                        // retried once inside the same pass. If the value never sticks, this loop
                        // runs until quoting moves on or is cancelled.
                        while (browser.TextBoxByIdGetValue(fieldId) == "Select" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            try
                            {
                                TextBoxSetLiItemValue(fieldId, "Setting anyone residing in the dwelling own,keep,or shelter an unacceptable dog", unacceptableDog, unacceptableDog, 1);
                            }
                            catch (OpenQA.Selenium.StaleElementReferenceException)
                            {
                                TextBoxSetLiItemValue(fieldId, "Setting anyone residing in the dwelling own,keep,or shelter an unacceptable dog again", unacceptableDog, unacceptableDog, 1);
                            }
                            CF.WaitUsingTicks(1);
                        }
                    }


                    // Exotic animals are looked up by span text, with the fieldRef as a fallback.
                    // The answer comes from exoticAnimal.
                    fieldId = GetTextFieldIDBySpan("Does the applicant or anyone residing at the dwelling own, keep or shelter any unusual or exotic animals that would increase liability concerns?");
                    if (string.IsNullOrWhiteSpace(fieldId))
                        fieldId = GetTextFieldIDByFieldRef("DoesApplicantHaveAnExoticAnimal.Question");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        TextBoxSetLiItemValue(fieldId, "Setting Exotic Animal", exoticAnimal, exoticAnimal, 2, "Highlight", "NoRegEx");
                    }


                    // The roomers question is answered from roomersBoarders. The count follow-up
                    // below runs whenever roomersBoarders is "Yes", even if this question's field
                    // was not found.
                    fieldId = GetTextFieldIDByLabelFor("Does the applicant have any roomers or boarders?");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {                                                                        
                        SetLiItem(fieldId, "Setting Roomers Boarders", roomersBoarders,"No",0);
                    };
                    if(roomersBoarders=="Yes")
                    {
                        fieldId = GetTextFieldIDByLabelFor("Number of roomers / boarders:");
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roomers Boarders", this.LogFileName, false);
                            // The count is always "1 or 2 Roomers / Boarders", whatever the real
                            // number is. "NoTab" is passed here, unlike the vacancy fields.
                            if (browser.TextBoxByIdSetValue(fieldId, "1 or 2 Roomers / Boarders", "Highlight", "NoRegEx", "NoTab") == "NoPage")
                                return "NoPage";                               
                        }
                    }
                    // Student housing has no label lookup; only the fieldRef is used. It is
                    // answered with the same roomersBoarders value as the roomers question.
                    fieldId = GetTextFieldIDByFieldRef("IsDwellingUsedForStudentHousing.Question");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        TextBoxSetLiItemValue(fieldId, "Setting Student Housing", roomersBoarders, roomersBoarders, 2, "Highlight", "NoRegEx");
                    }


                    // The amps answer comes straight from lessThan100Amps with "NoTab", followed
                    // by a loading wait.
                    fieldId = GetTextFieldIDByLabelFor("Is the electrical service less than 100 amps?");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {                       
                        infoBox.Update(browser.SafehWnd(), "Setting Electrical Service amps", this.LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId, lessThan100Amps, "Highlight", "NoRegEx", "NoTab") == "NoPage")
                            return "NoPage";                       
                        WaitForLoadingWindow();
                    }
                    CF.WaitUsingTicks(1);
                    // The business question can have either of two wordings. The first is tried
                    // and the second is the fallback. Both are answered from businessOnPremises.
                    fieldId = GetTextFieldIDByLabelFor("Is there any business conducted on the premises, including farming or ranching?");
                    if (string.IsNullOrWhiteSpace(fieldId))
                        fieldId = GetTextFieldIDByLabelFor("Does the applicant conduct any business on the premises?");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        TextBoxSetLiItemValue(fieldId, "Setting Business on Premises", businessOnPremises, businessOnPremises, 2, "Highlight", "NoRegEx");
                    }
                    
                }
                catch
                {
                }
            }

            // In hands-free mode, "Continue and Save" is clicked as a span. Otherwise the message
            // is shown with true as the last argument, and the user is left to click.
            if ( this.handsFree )
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue and Save", this.LogFileName, false);
                if (browser.SpanByTextClick("Continue and Save", "Highlight") == "NoPage")
                    return "NoPage";

            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Page Completed. Verify Entries And Click Continue and Save", this.LogFileName, true);
            }
            // dtNow marks the last click so that the loop below can tell when to click again.
            dtNow = DateTime.Now;
            // The loop runs only while activeTab still reads "Eligibility". If the shared
            // activeTab field holds another value on entry, the method returns at once.
            while (activeTab=="Eligibility" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // In hands-free mode, the click is repeated each time CF.ElapsedTime since dtNow
                // exceeds 10. After each repeat the timer restarts, so the repeats keep coming
                // while the tab stays on Eligibility.
                if (this.handsFree && CF.ElapsedTime(dtNow) > 10)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", this.LogFileName, false);
                    // The repeat click looks for a link with this text, while the first click
                    // looks for a span.
                    if (browser.LinkByTextClick("Continue and Save", "Highlight") == "NoPage")
                        return "NoPage";
                    dtNow = DateTime.Now;
                }
                
                // CheckForErrors runs on every pass. A pause follows, and activeTab is then
                // refreshed so that the loop condition sees the current tab.
                CheckForErrors();
               
                CF.WaitUsingTicks(1);
                activeTab = GetActiveTab();
            }            
            // An empty string is returned whether the tab changed, the next site was requested, or
            // quoting was cancelled.
            return "";
        }




        /// <summary>
        /// Fills the losses page and then waits for it to be left, the same way as the eligibility
        /// page. On the first visit it first handles losses the insurer already listed. It then
        /// adds one entry for each claim from QRFrontDoor and answers the two summary questions.
        /// Without hands-free mode, listed losses are only counted and left for the user.
        /// </summary>
        string Losses()
        {
            infoBox.Update(browser.SafehWnd(), "Losses Page", this.LogFileName, false);          
            // lossesfound is set only when listed losses exist and hands-free mode is off. It
            // picks the final message for the user.
            bool lossesfound = false;

            if (!LossesVisited) 
            {
                LossesVisited = true;
                // ind counts the loss entries already on the page. It stays 0 when there is no
                // "Loss 1:" label or the browser is not an AutomateChrome. It becomes the starting
                // index for the claims added below.
                int ind = 0;
                if (browser.LabelByTextExists("Loss 1:"))
                {
                    infoBox.Update(browser.SafehWnd(), "Loss Information found by Foremost. . .", this.LogFileName, false);
                    if (handsFree)
                    {
                        try
                        {
                            // The listed losses are reached through XPath lookups that only
                            // AutomateChrome offers. With any other browser type this whole step
                            // is skipped.
                            var automateChrome = browser as AutomateChrome;
                            if (automateChrome != null)
                            {
                                // Each input with this fieldRef stands for one listed loss. ind is
                                // raised before the inner try, so it becomes the 1-based number of
                                // the current loss even if that loss fails.
                                var losses = automateChrome.FindElementsByXPath("//input[@fieldRef=\"LossInput.IsLossLocationSameAsDwellingLocation\"]");
                                foreach (var loss in losses)
                                {
                                    ind++;
                                    try
                                    {
                                        fieldId = loss.GetAttribute("id");
                                        // The location text is read from the div whose id is the
                                        // input id with "6_5_n" replaced by "1_5_n". Commas and
                                        // spaces are removed and the text is put in capitals so it
                                        // can be compared with the address written in capitals and
                                        // without spaces. For example, for the second loss,
                                        // "x6_5_2" becomes "x1_5_2".
                                        var s = browser.DivByIdGetText(fieldId.Replace("6_5_" + ind.ToString(), "1_5_" + ind.ToString())).Replace(",","").Replace(" ","").ToUpper();
                                        string pp = "";                                        
                                        // "Yes" is chosen when the cleaned page text contains the
                                        // address in capitals without spaces. For example, "12 Oak
                                        // Rd" becomes "12OAKRD". That matches page text "12 Oak
                                        // Rd, Town", which becomes "12OAKRDTOWN". Commas are
                                        // removed only from the page side.
                                        if (s.Contains(ho.Address.ToUpper().Replace(" ", "")))                                        
                                            pp = "Yes";
                                        else
                                            pp = "No";
                                     
                                        infoBox.Update(browser.SafehWnd(), "Setting Loss Location Same as the dwelling location", this.LogFileName, false);                                        
                                        if (browser.TextBoxByIdSetValue(fieldId, pp, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage")
                                            return "NoPage";

                                        // For the other fields of this loss, the element at
                                        // position ind - 1 of each fieldRef list is used. The
                                        // count check skips a field when the list is too short.
                                        // For example, the third loss needs Count > 2 and uses
                                        // element 2.
                                        IWebElement el = null;
                                        var lindex = automateChrome.FindElementsByXPath("//input[@fieldRef=\"LossInput.OccupancyAtTimeOfLoss\"]");

                                        if (lindex.Count > ind - 1)
                                        {
                                            el = lindex[ind - 1];
                                            fieldId = el.GetAttribute("id");
                                            infoBox.Update(browser.SafehWnd(), "Setting Occupancy at Time of Loss.", this.LogFileName, false);
                                            // The occupancy of each listed loss is set to
                                            // dwellingUse.
                                            if (browser.TextBoxByIdSetValue(fieldId, dwellingUse, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage")
                                                return "NoPage";
                                        };
                                        lindex = automateChrome.FindElementsByXPath("//input[@fieldRef=\"LossInput.Description\"]");
                                        if (lindex.Count > ind - 1)
                                        {
                                            el = lindex[ind - 1];
                                            fieldId = el.GetAttribute("id");
                                            infoBox.Update(browser.SafehWnd(), "Setting Loss Description", this.LogFileName, false);
                                            if (browser.TextBoxByIdSetValue(fieldId, "Other", "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage")
                                                return "NoPage";
                                        };

                                        lindex = automateChrome.FindElementsByXPath("//input[@fieldRef=\"LossInput.CauseOfLoss\"]");
                                        if (lindex.Count > ind - 1)
                                        {
                                            el = lindex[ind - 1];
                                            fieldId = el.GetAttribute("id");
                                            // The cause is changed to "Miscellaneous" only when
                                            // its current value is "Other". Any other cause is
                                            // left as the insurer listed it.
                                            if (el.GetAttribute("value") == "Other")
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Setting Loss Cause", this.LogFileName, false);
                                                if (browser.TextBoxByIdSetValue(fieldId, "Miscellaneous", "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage")
                                                    return "NoPage";
                                            }
                                        };

                                        // A longer pause comes before the damage-repaired and
                                        // catastrophic fields of each listed loss.
                                        CF.WaitUsingTicks(3);

                                        lindex = automateChrome.FindElementsByXPath("//input[@fieldRef=\"LossInput.DamageRepaired\"]");
                                        if (lindex.Count > ind - 1)
                                        {
                                            el = lindex[ind - 1];
                                            fieldId = el.GetAttribute("id");
                                            infoBox.Update(browser.SafehWnd(), "Setting Damage Repaired", this.LogFileName, false);
                                            // Every listed loss is marked as repaired and not
                                            // catastrophic, whatever data is held.
                                            if (browser.TextBoxByIdSetValue(fieldId, "Yes", "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage")
                                                return "NoPage";
                                        };

                                        lindex = automateChrome.FindElementsByXPath("//input[@fieldRef=\"LossInput.CatastrophicLoss\"]");
                                        if (lindex.Count > ind - 1)
                                        {
                                            el = lindex[ind - 1];
                                            fieldId = el.GetAttribute("id");
                                            infoBox.Update(browser.SafehWnd(), "Setting Catastrophic Loss", this.LogFileName, false);
                                            if (browser.TextBoxByIdSetValue(fieldId, "No", "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage")
                                                return "NoPage";

                                        };
                                    }
                                    catch { }
                                };
                            }
                        }
                        catch
                        {

                        }
                    }
                    else
                    {                      
                        // Without hands-free mode, listed losses are not edited. ind is set to
                        // their count so that added claims go after them.
                        lossesfound=true;
                        var automateChrome = browser as AutomateChrome;
                        if (automateChrome != null)
                            ind = automateChrome.FindElementsByXPath("//input[@fieldRef=\"LossInput.IsLossLocationSameAsDwellingLocation\"]").Count;
                    }
                    
                }
                           
                        
                    

                // Claims are fetched only when ho.Claims is "Yes". The fetch uses the agency's
                // QRId and the client's Id.
                if (ho.Claims == "Yes")
                {
                    CF.WaitUsingTicks(2);
                    WaitForLoadingWindow();
                    var lossList = QRFrontDoor.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
                    // clIndex starts equal to ind, and both are raised together at the end of each
                    // entered claim, so they always point at the same new loss. damageIndex starts
                    // at 0 and goes up only when a DamageRepaired field is found and set.
                    int clIndex = ind;
                    int damageIndex = 0;
                    foreach (var cl in lossList)
                    {
                        // For SC or TX, a claim is skipped if it has no date or if
                        // CF.GetYearsDifferenceFromDate gives 5 or more. For example, a claim
                        // dated six years back is skipped. A skipped claim adds no entry and does
                        // not move the indices.
                        if ((SC || TX) && (string.IsNullOrEmpty(cl.Date) || CF.GetYearsDifferenceFromDate(cl.Date)>=5))
                            continue;

                        // The cause of loss uses the value mapped by GetClaimDetail, while the
                        // description further down gets the raw ClaimDetail text.
                        string claimDetail = GetClaimDetail(cl.ClaimDetail);
                        string catastrophicLoss = cl.CatastrophicLoss ? "Yes" : "No";
                        // The answer is inverted: a claim at a prior residence answers "No" to
                        // "same as the dwelling location".
                        string loss_location = cl.PriorResidence ? "No" : "Yes";

                        // Once a "Loss 1:" div exists, new claims are added with "Add Additional
                        // Loss". Otherwise "Add Loss" is clicked. The two buttons are told apart
                        // by span text.
                        if (browser.DivByTextExists("Loss 1:"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Add Additional Loss", this.LogFileName, false);                          
                            if (browser.SpanByTextClick("Add Additional Loss", "Highlight", "NoRegEx") == "NoPage")
                                return "NoPage";
                            CF.WaitUsingTicks(2);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Add Loss", this.LogFileName, false);                            
                            if (browser.SpanByTextClick("Add Loss", "Highlight", "NoRegEx") == "NoPage")
                                return "NoPage";
                        } 
                        WaitForLoadingWindow();

                        CF.WaitUsingTicks(2);
                        // ind and clIndex both count the losses already on the page, the
                        // insurer's too, so each claim's fields are those of the loss just added.
                        fieldId = GetTextFieldIDBySpanAndIndex("Is the loss location the same as the dwelling location?", ind);
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {                           
                            infoBox.Update(browser.SafehWnd(), "Setting Loss Location", this.LogFileName, false);
                            if (browser.TextBoxByIdSetValue(fieldId, loss_location, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage")
                                return "NoPage";
                            
                        };
                        fieldId = GetTextFieldIDByLabelFor("Date of Loss:", clIndex);
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {                            
                            infoBox.Update(browser.SafehWnd(), "Setting Date Of Loss", this.LogFileName, false);
                            if (browser.TextBoxByIdSetValue(fieldId, cl.Date, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage")
                                return "NoPage";
                           
                        }
                        fieldId = GetTextFieldIDByLabelFor("Cause of Loss:", clIndex);
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {                           
                            infoBox.Update(browser.SafehWnd(), "Setting Cause of Loss", this.LogFileName, false);
                            if (browser.TextBoxByIdSetValue(fieldId, claimDetail, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage")
                                return "NoPage";                           
                        }
                        fieldId = GetTextFieldIDByLabelFor("Occupancy at the Time of Loss:", clIndex);
                        if (!string.IsNullOrWhiteSpace(fieldId))                        
                        {                            
                            infoBox.Update(browser.SafehWnd(), "Setting Occupancy", this.LogFileName, false);
                            // Occupancy is always "Primary" for added claims. Listed losses above
                            // are set to dwellingUse instead.
                            if (browser.TextBoxByIdSetValue(fieldId, "Primary", "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage")
                                return "NoPage";                            
                           
                        }
                        fieldId = GetTextFieldIDByLabelFor("Description:", ind);
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {                           
                            infoBox.Update(browser.SafehWnd(), "Setting Loss Description", this.LogFileName, false);
                            if (browser.TextBoxByIdSetValue(fieldId, cl.ClaimDetail, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage")
                                return "NoPage";                            
                        };

                        WaitForLoadingWindow();

                        CF.WaitUsingTicks(1);
                        // The DamageRepaired field is found by fieldRef at damageIndex, not at
                        // ind. damageIndex counts only the repaired fields this loop has filled.
                        fieldId = GetTextFieldIDByFieldRefAndIndex("LossInput.DamageRepaired", damageIndex);
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {                            
                            infoBox.Update(browser.SafehWnd(), "Setting Damage Repaired", this.LogFileName, false);
                            if (browser.TextBoxByIdSetValue(fieldId, "Yes", "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage")
                                return "NoPage";
                            damageIndex++;
                        };

                        fieldId = GetTextFieldIDBySpanAndIndex("Catastrophic Loss:", clIndex);
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {                            
                            infoBox.Update(browser.SafehWnd(), "Setting Catastrophic Loss", this.LogFileName, false);
                            if (browser.TextBoxByIdSetValue(fieldId, catastrophicLoss, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage")
                                return "NoPage";                            
                        };

                        fieldId = GetTextFieldIDByLabelFor("Amount Paid:", clIndex);
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {                            
                            infoBox.Update(browser.SafehWnd(), "Setting Amount Paid", this.LogFileName, false);
                            // Amount, date and catastrophic flag come straight from the claim
                            // record. The date and amount are typed as the stored strings.
                            if (browser.TextBoxByIdSetValue(fieldId, cl.Amount, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage")
                                return "NoPage";                            
                        }
                        fieldId = GetTextFieldIDByLabelFor("Status:", clIndex);
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {                           
                            infoBox.Update(browser.SafehWnd(), "Setting Status", this.LogFileName, false);
                            // The status of every added claim is "Closed".
                            if (browser.TextBoxByIdSetValue(fieldId, "Closed", "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage")
                                return "NoPage";                           
                        }
                        clIndex++;
                        ind++;
                    }
                }
                // After the claims, the method waits for the page to complete and for the loading
                // window before the summary questions.
                browser.WaitForComplete(10);
                CF.WaitUsingTicks(1);
                WaitForLoadingWindow();

                fieldId = GetTextFieldIDByLabelFor("Are there any additional losses to be entered?");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {                   
                    infoBox.Update(browser.SafehWnd(), "Setting Any Additional Losses", this.LogFileName, false);
                    // This field is also passed the "UseJavascript" and "WaitBeforeBlur" options,
                    // which no other field in this document uses.
                    if (browser.TextBoxByIdSetValue(fieldId, "No", "Highlight", "NoRegEx", "KeyPress", "PressTab","UseJavascript","WaitBeforeBlur") == "NoPage")
                        return "NoPage";

                }
                fieldId = GetTextFieldIDBySpan("Have there been any losses at any location owned or occupied by any insured in the past 5 years?");
                if (!string.IsNullOrWhiteSpace(fieldId))                
                { 
                    // The five-year losses question is always answered "No", whatever ho.Claims
                    // holds and whatever claims were entered above.
                    TextBoxSetLiItemValue(fieldId, "Setting Have there been any losses at any location owned or occupied by any insured in the past 5 years?", "No", "No", 2, "Highlight", "NoRegEx");
               
                }

            }

            // The continue step matches the eligibility page. In hands-free mode "Continue and
            // Save" is clicked as a span; otherwise a message asks the user to click it.
            if (this.handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", this.LogFileName, false);
                if (browser.SpanByTextClick("Continue and Save", "Highlight") == "NoPage")
                    return "NoPage";
            }
            else
            {
                // The message tells the user whether the insurer listed losses that still need
                // checking.
                if (lossesfound)
                    infoBox.Update(browser.SafehWnd(), "Losses for this Address were found by Foremost. Verify and enter any information required and click Continue and Save", this.LogFileName, true);
                else
                    infoBox.Update(browser.SafehWnd(), "Losses Page Completed. Verify Entries And Click Continue and Save", this.LogFileName, true);
            }

            dtNow = DateTime.Now;

            // This loop refreshes activeTab before the repeat-click check. The repeat click here
            // also uses a span, unlike the eligibility loop.
            while (activeTab == "Losses" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {               
                CheckForErrors();
               
                CF.WaitUsingTicks(1);
                activeTab = GetActiveTab();
                if (this.handsFree && CF.ElapsedTime(dtNow) > 10)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", this.LogFileName, false);
                    if (browser.SpanByTextClick("Continue and Save", "Highlight") == "NoPage")
                        return "NoPage";
                    dtNow = DateTime.Now;
                }
            }
            // An empty string is returned however the loop ended, including on a next-site request
            // or a cancel.
            return "";
        }    
    }
}
