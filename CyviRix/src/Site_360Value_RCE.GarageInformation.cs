/*
 * Fills the garage rows of a web form from ho.GarageList, skipping every entry whose type contains
 * "Detach". Each remaining garage gets its own numbered row, and later rows are added through the
 * page's add button when missing. For each row the code sets the style, then the capacity, then
 * the living-above percentage and the carport walls where they apply. The fields it sets are
 * retried until the page shows a value. With no such garage, only row 0's capacity is set to
 * "None".
 */
using System;
using System.Linq;
using CyviRix.Automation;

namespace CyviRix
{
    partial class Site_360Value_RCE : WebSiteRCE
    {
        private void SetGarageInformation()
        {
            // Decides between filling rows and the "None" branch, so an empty list or one of only
            // detached garages sets no style at all.
            if (ho.GarageList.Where(x => !x.Type.Contains("Detach")).Count() > 0)
            {
                // Row number on the page, kept apart from i because skipped entries take no row;
                // for [Detached, Attached, Attached], i=1 fills row 0 and i=2 fills row 1.
                int GarageIndexCount = 0;

                for(int i = 0; i < ho.GarageList.Count; i++)
                {
                    if (ho.GarageList[i].Type.Contains("Detach"))
                        continue;

                    // Row 0 is taken to exist already; a later row is added only when its style
                    // field is not found.
                    if (GarageIndexCount > 0)
                    {
                        if (!browser.TextBoxByIdExists("ATT_GARAGE_SRC_" + GarageIndexCount.ToString() + "-XT_GARAGE_STYLE-VAL", "NoRegEx"))
                        {
                            CF.WaitUsingTicks(0.5);
                            ButtonByImgIDClick("ATT_GARAGE_SRC_ADD-button");
                            CF.WaitUsingTicks(3);
                        }
                    }

                    SetGarageStyle(ho.GarageList[i].Type, true);
                    infoBox.Update(browser.SafehWnd(), "Setting Garage Style", LogFileName);
                    SetCBFieldById("ATT_GARAGE_SRC_" + GarageIndexCount.ToString() + "-XT_GARAGE_STYLE-VAL", garageStyle, false);
                    browser.WaitForComplete(10);
                    CF.WaitUsingTicks(2);

                    // Re-sends the style once a second while the field reads blank, giving up
                    // after 15 seconds and going on without an error.
                    DateTime start = DateTime.Now;

                    while (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("ATT_GARAGE_SRC_" + GarageIndexCount.ToString() + "-XT_GARAGE_STYLE-VAL")) && CF.ElapsedTime(start) < 15)
                    {
                        CF.WaitUsingTicks(1);
                        SetCBFieldById("ATT_GARAGE_SRC_" + GarageIndexCount.ToString() + "-XT_GARAGE_STYLE-VAL", garageStyle, false);
                    }

                    CF.WaitUsingTicks(1);

                    infoBox.Update(browser.SafehWnd(), "Setting Garage Capacity", LogFileName);
                    // The capacity is set after the style, because the page may reset or load the
                    // other fields of the row once the style changes.
                    SetCBFieldById("ATT_GARAGE_SRC_" + GarageIndexCount.ToString() + "-XT_GARAGE_CARS-VAL", GetGarageCapacity(ho.GarageList[i].Capacity, true, false), true);

                    // The living-above field is filled only when the page shows it for this row,
                    // with the same 15-second retry.
                    if (browser.TextBoxByIdExists(string.Format("ATT_GARAGE_SRC_{0}-XT_LIVING_ABOVE_GARAGE-VAL", GarageIndexCount)))
                    {
                        SetCBFieldById(string.Format("ATT_GARAGE_SRC_{0}-XT_LIVING_ABOVE_GARAGE-VAL", GarageIndexCount), garagePercent + "%", false);
                        browser.WaitForComplete(10);
                        CF.WaitUsingTicks(2);

                        start = DateTime.Now;

                        while (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(string.Format("ATT_GARAGE_SRC_{0}-XT_LIVING_ABOVE_GARAGE-VAL", GarageIndexCount))) && CF.ElapsedTime(start) < 15)
                        {
                            CF.WaitUsingTicks(1);
                            SetCBFieldById(string.Format("ATT_GARAGE_SRC_{0}-XT_LIVING_ABOVE_GARAGE-VAL", GarageIndexCount), garagePercent + "%", false);
                        }

                        CF.WaitUsingTicks(1);
                    }

                    // Wall count is set only for types containing "Carport".
                    if (ho.GarageList[i].Type.Contains("Carport"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Carports", LogFileName);
                        SetCBFieldById("ATT_GARAGE_SRC_" + GarageIndexCount.ToString() + "-XT_NUM_CARPORT_WALLS-VAL", carportWalls, false);
                        browser.WaitForComplete(10);
                        CF.WaitUsingTicks(2);

                        start = DateTime.Now;

                        while (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("ATT_GARAGE_SRC_" + GarageIndexCount.ToString() + "-XT_NUM_CARPORT_WALLS-VAL")) && CF.ElapsedTime(start) < 15)
                        {
                            CF.WaitUsingTicks(1);
                            SetCBFieldById("ATT_GARAGE_SRC_" + GarageIndexCount.ToString() + "-XT_NUM_CARPORT_WALLS-VAL", carportWalls, false);
                        }

                        CF.WaitUsingTicks(1);
                    }

                    // Advances only after a processed garage, so row numbers stay consecutive.
                    GarageIndexCount++;
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Setting Garages to None", LogFileName);
                SetCBFieldById("ATT_GARAGE_SRC_0-XT_GARAGE_CARS-VAL", "None", false);
            }
        }
    }
}
