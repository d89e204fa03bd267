/*
 * Adds or updates one driver on an AdvisorPro auto quote page by driving the browser through
 * `this.browser` and, where raw element work is needed, its `AutomateChrome` or `AutomateEdge`
 * form. First, it gets the person onto the quote: a spouse picker, a left-panel "add to quote"
 * link, an Edit button on an existing driver tile, or an "Add additional driver" link, depending
 * on browser type and what the page shows. If the new-person form is open, it then fills that
 * form, and if the page says the person already exists, it cancels and picks the person's add link
 * instead. Last, it fills the per-driver fields whose ids carry the index `i`, such as
 * relationship, marital status, occupation, license and student flags. Each browser call that
 * returns "NoPage" ends the method with "Closed Unexpectedly". A run that reaches the end returns
 * an empty string.
 */
using CyviRix.Automation;
using System;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;

namespace CyviRix
{
	public sealed partial class Site_Allstate_Auto : WebSiteAutoCarrier
	{
		/// <summary>
		/// Index `i` selects the driver from `updatedDriversList`, and it also feeds the
		/// `PersDriver[{i}]` field ids. It can be replaced partway through by a number read from
		/// the driver's tile on the page. Many element lookups sit inside empty catch blocks, so a
		/// missing or stale element skips that step instead of stopping the run.
		/// </summary>
		private string AdvisorProAddDriver(int i)
		{
			// The driver record is captured once here, so a later change to `i` alters only which
			// page fields are targeted, not whose data is entered.
			var driver = this.updatedDriversList[i];
			// `relShip` drives the spouse branch below and later the relationship dropdown, where
			// "Spouse" is turned into "Other".
			var relShip = GetRelationship(driver.Relationship);
			// The Chrome branch holds most of the logic, because it uses raw element queries
			// (class lists, XPath, parent climbing) that only the cast `automateChrome` exposes
			// here.
			if (this.browser is AutomateChrome)
			{
				var automateChrome = this.browser as AutomateChrome;
				// The spouse flow runs only for the first driver whose relationship maps to
				// "Spouse".
				if (relShip == "Spouse" && !this.spouseAdded)
				{
					// The flag is set before checking that the button exists, so even when "Add
					// Spouse" is absent, later spouse drivers skip this block.
					this.spouseAdded = true;
					if (this.browser.ButtonByIdExists("rp-auto-add-Spouse-button", new string[]
					{
						"UseRegEx"
					}))
					{
						this.infoBox.Update(this.browser.SafehWnd(), "Clicked Add Spouse", this.LogFileName, false);
						if (this.browser.ButtonByIdClick("rp-auto-add-Spouse-button", new string[]
						{
							"Highlight",
							"UseRegEx"
						}) == "NoPage")
						{
							return "Closed Unexpectedly";
						}
						// The pause gives the spouse options time to render before their divs are
						// read.
						CF.WaitUsingTicks(3);
						try
						{
							// The options are matched case-insensitively on both first and last
							// name, and the first non-empty match wins. For example, an option
							// reading "JANE DOE 42" matches NameFirst "Jane" and NameLast "doe".
							var list_of_personsList = GetDivsCollectionByClass("c-option", automateChrome);
							var singlePerson = list_of_personsList.Where(x => !string.IsNullOrEmpty(x.Text)).Where(x => x.Text.ToUpper().Contains(driver.NameFirst.ToUpper()) && x.Text.ToUpper().Contains(driver.NameLast.ToUpper())).FirstOrDefault();
							if (singlePerson != null)
							{
								// The radio is looked for inside the matched option, by its field
								// name, so only that person's choice is clicked.
								var radioBTN = singlePerson.FindElements(By.Name("UserSelection.SelectedSpouse")).FirstOrDefault();
								if (radioBTN != null)
								{
									infoBox.Update(browser.SafehWnd(),"Selected Spouse", LogFileName, false);
									automateChrome.HighlightElement(radioBTN);
									automateChrome.ClickElement(radioBTN);
								}
							}
							else
							{

								// No option matched the name, so a generic radio is chosen. The
								// ".0-auto" id is tried first, then the fixed id or any id
								// matching "UserSelection.SelectedSpouse" by regex.
								if (this.browser.RadioButtonByIdExists("UserSelection.SelectedSpouse.0-auto", new string[]
								{
								"UseRegEx"
								}))
								{
									infoBox.Update(browser.SafehWnd(), "Clicked Add Additional driver", LogFileName, false);
									this.browser.RadioButtonByIdClick("UserSelection.SelectedSpouse.0-auto", new string[]
									{
										"Highlight"
									});
								}
								else if (this.browser.RadioButtonByIdIsVisible("UserSelection.SelectedSpouse.19cbd178-4679-4fd4-9d9f-14d67e4a221e-auto#109")
									|| this.browser.RadioButtonByIdIsVisible("UserSelection.SelectedSpouse", new string[]
									{
								"UseRegEx"
									}))
								{
									infoBox.Update(browser.SafehWnd(), "Selected Spouse", LogFileName, false);
									// Of the two visible candidates, the fixed id is clicked if
									// present, and the regex id is used otherwise.
									if (this.browser.RadioButtonByIdExists("UserSelection.SelectedSpouse.19cbd178-4679-4fd4-9d9f-14d67e4a221e-auto#109"))
									{
										this.browser.RadioButtonByIdClick("UserSelection.SelectedSpouse.19cbd178-4679-4fd4-9d9f-14d67e4a221e-auto#109", new string[]
										{
										"Highlight"
										});
									}
									else if (this.browser.RadioButtonByIdExists("UserSelection.SelectedSpouse", new string[]
									{
									"UseRegEx"
									}))
									{
										this.browser.RadioButtonByIdClick("UserSelection.SelectedSpouse", new string[]
										{
										"UseRegEx",
										"Highlight"
										});
									}
								}
							}
						}
						catch
						{ }
						// This confirms the spouse choice. It runs even if the selection above
						// threw, because the catch is empty.
						infoBox.Update(browser.SafehWnd(),"Clicked Add", LogFileName, false);
						if(this.browser.ButtonByIdExists("rp-auto-addSpouse-Button"))
							this.browser.ButtonByIdClick("rp-auto-addSpouse-Button", new string[]
							{
							"Highlight"
							});
					}
				}
				try
				{
					// The age string narrows the left-panel match. When GetYearsDifferenceFromDate
					// gives 0, the string is blank, and `Contains("")` is always true, so only the
					// names filter.
					string driverAge = CF.GetYearsDifferenceFromDate(driver.DateOfBirth).ToString() == "0" ? "" : CF.GetYearsDifferenceFromDate(driver.DateOfBirth).ToString();
					// These are the candidate people listed under the "rp-auto-possibleDrivers"
					// span, one div per person.
					var leftPanel_list_of_drivers = automateChrome.FindElementsByXPath("//span[contains(@data-uid,\"rp-auto-possibleDrivers\")]//parent::div/div/div");
					var foundDriverFromLeftPanel = leftPanel_list_of_drivers.Where(x => !string.IsNullOrEmpty(x.Text)).Where(x => x.Text.ToUpper().Contains(driver.NameFirst.ToUpper())
					&& x.Text.ToUpper().Contains(driver.NameLast.ToUpper()) && x.Text.ToUpper().Contains(driverAge)).FirstOrDefault();

					// The main tiles are checked too, so a driver who already has a tile on the
					// quote is not added a second time from the left panel.
					var mainList_of_drivers = GetDivsCollectionByClass("l-tile--top-blue", automateChrome);
					var foundDriverInMainList = TryGetDivFromCollection(mainList_of_drivers, driver) != null ? true : false;
					if (foundDriverFromLeftPanel != null && foundDriverInMainList==false)
					{
						// The first link inside the matched person is taken as that person's "add
						// to quote" action.
						var addLink = foundDriverFromLeftPanel.FindElements(By.TagName("a")).FirstOrDefault();
						if (addLink != null)
						{
							infoBox.Update(browser.SafehWnd(),"Clicked Add to quote for " +driver.NameFirst + " " + driver.NameLast, LogFileName, false);
							automateChrome.HighlightElement(addLink);
							automateChrome.ClickElement(addLink);
						}
					}

				}
				catch { }
				// When the page has an Edit button, the driver is edited on its existing tile.
				// Without one, the "Add additional driver" link is used instead.
				if (this.browser.ButtonByValueExists("Edit"))
				{
					IWebElement driverMainTile = null;
					var drivers_collection = GetDivsCollectionByClass("l-tile--top-blue", automateChrome);
					driverMainTile = TryGetDivFromCollection(drivers_collection, driver);
					if (driverMainTile != null)
					{
						// The tile's data-uid is the source for the reassigned `i`. If the digits
						// taken from it convert to, say, 2, every later `PersDriver[{0}]` id
						// becomes `PersDriver[2]`, even if the method was called with 1. A
						// data-uid with no digits leaves `i` unchanged.
						string dataUID = driverMainTile.GetAttribute("data-uid").ToString();
						if (!string.IsNullOrEmpty(dataUID) && !string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(dataUID))) i = CF.ConvertStringToInteger(CF.GetNumbersOnlyOrReturnEmpty(dataUID));
						var driverButtons = driverMainTile.FindElements(By.TagName("button"));
						//Although we get the main tile of the driver we want to edit, but we have to find all buttons in the main div then choose the one with title Edit
						for (var b = 0; b < driverButtons.Count; b++)
						{
							// Only the first button whose text contains "Edit" is used. The
							// `break` at the end stops the loop after one edit pass, whether or
							// not its fields existed.
							if (driverButtons[b].Text.Contains("Edit"))
							{
								infoBox.Update(browser.SafehWnd(),"Clicked Edit for Driver " + driver.NameFirst + " " + driver.NameLast, LogFileName, false);
								// A failed click is swallowed, and the form fields are still
								// tried. Each one is guarded by its own existence check.
								try
								{
									automateChrome.HighlightElement(driverButtons[b]);
									driverButtons[b].Click();
									CF.WaitUsingTicks(1);
								}
								catch { }
								// The edit form is given `driver.Gender` as stored, while the
								// new-person form further down maps it through `GetGender` first.
								if (this.browser.SelectListByIdExists("CommonComponent.People[0].Personal.GenderCd.SrcCd"))
								{
									infoBox.Update(browser.SafehWnd(),"Setting Gender", LogFileName, false);
									if (this.browser.SelectListByIdSetBySelection("CommonComponent.People[0].Personal.GenderCd.SrcCd", driver.Gender, new string[]
										{
										"Highlight"
										}) == "NoPage")
									{
										return "Closed Unexpectedly";
									}
								}
								// The SSN is entered only when the field exists and the stored
								// value is non-empty. It is decrypted just before entry.
								if (this.browser.TextBoxByIdExists("CommonComponent.People[0].SSN") && !string.IsNullOrEmpty(driver.SSN))
								{
									infoBox.Update(browser.SafehWnd(),"Entering Social Security Number", LogFileName, false);
									string text = Encryption.DecryptIt(driver.SSN);
									if (this.browser.TextBoxByIdSetValue("CommonComponent.People[0].SSN", text, new string[]
										{
										"Highlight"
										}) == "NoPage")
									{
										return "Closed Unexpectedly";
									}
								}
								// Submitting closes the edit form. The wait lets the page settle
								// before the per-driver fields are read.
								if (this.browser.ButtonByIdExists("submitButtonPersonComponent_0"))
								{
									if (this.browser.ButtonByIdClick("submitButtonPersonComponent_0", new string[]
									{
										"Highlight"
									}) == "NoPage")
									{
										return "Closed Unexpectedly";
									}
									CF.WaitUsingTicks(3);
								}
								break;
							}
						}
					}
					else
					{
						infoBox.Update(browser.SafehWnd(),"Clicked Add additional driver ", LogFileName, false);
						if (this.browser.ElementByTextClick("Add additional driver", new string[]
						{
						"Highlight"
						}) == "NoPage")
						{
							return "Closed Unexpectedly";
						}
					}

				}
				// This spouse-selection radio group appears after an add step. The household is
				// searched for this driver, and that person's radio is picked if found.
				if (this.browser.RadioButtonByIdExists("UserSelection.SelectedSpouse", new string[]
				{
					"UseRegEx"
				}))
				{
					infoBox.Update(browser.SafehWnd(),"Clicked Add", LogFileName, false);
					try
					{
						//Added try because users have the possibility to add drivers after add a spouse/additional driver
						bool isSpouseInHousehold = false;
						// Spouse name spans are tried first, then labels tied to
						// "SpouseModal.SelectedSpouse", so either form of the picker is covered.
						var leftPanel_list_of_drivers = automateChrome.FindElementsByXPath("//span[contains(@data-uid, \"rp-auto-spousename\")]");
						if (leftPanel_list_of_drivers.Count == 0)
						{
							leftPanel_list_of_drivers = automateChrome.FindElementsByXPath("//label[contains(@for, \"SpouseModal.SelectedSpouse\")]");
						}
						foreach (IWebElement person in leftPanel_list_of_drivers)
						{
							try
							{
								if (person.Text.ToUpper().Contains(driver.NameFirst.ToUpper()) && person.Text.ToUpper().Contains(driver.NameLast.ToUpper()))
								{
									isSpouseInHousehold = true;
									// The radio sits three levels above the name element. `Parent`
									// climbs there, and the first input below it is clicked.
									var radioBTN = automateChrome.Parent(person, 3).FindElement(By.XPath(".//input"));
									automateChrome.ClickElement(radioBTN);
									CF.WaitUsingTicks(1);
									break;
								}
							}
							catch { }
						}
						// The driver is not in the household list. The ".0" radio is chosen, and
						// then either the add-person trigger or the cancel button is pressed.
						if (!isSpouseInHousehold)
						{
							if (this.browser.RadioButtonByIdClick("UserSelection.SelectedSpouse.0", new string[]
							{
						"Highlight"
							}) == "NoPage")
							{
								return "Closed Unexpectedly";
							}
							try
							{
								//Now if you are trying to add a driver that doesn’t exist you’re only presented with an Add Person button to add a driver manually.
								var list_of_drivers_1 = automateChrome.FindElementsByXPath("//span[@data-uid=\"rp-auto-spousename-additional\"]");
								// The "spousename-additional" span marks the tile for adding a new
								// person. If it is absent, the modal's cancel button is clicked
								// instead.
								if (list_of_drivers_1.Count > 0)
								{
									var theTile = automateChrome.Parent(list_of_drivers_1[0], 9);
									try
									{
										// `First` throws when no displayed button matches. The
										// catch then tries the addSpouse button in the same tile.
										var addButton = theTile.FindElements(By.XPath(".//button[contains(@data-uid, \"personComponentTrigger\")]")).First(x => x.Displayed);
										automateChrome.ClickElement(addButton);
									}
									catch
									{
										var addButton_1 = theTile.FindElements(By.XPath(".//button[contains(@data-uid, \"rp-auto-addSpouse-Button\")]")).First(x => x.Displayed);
										automateChrome.ClickElement(addButton_1);
									}
								}
								else
								{
									var list_of_drivers_2 = automateChrome.FindElementsByXPath("//button[@data-uid=\"rp-auto-spouse-Cancel-Button\"]");
									// An empty result makes the `[0]` index throw. The surrounding
									// empty catch then skips the cancel click.
									var theTile = automateChrome.Parent(list_of_drivers_2[0], 2);
									var addButton = theTile.FindElements(By.XPath(".//button[contains(@data-uid, \"rp-auto-spouse-Cancel-Button\")]")).First(x => x.Displayed);
									automateChrome.ClickElement(addButton);
								}
							}
							catch { }
							CF.WaitUsingTicks(1);
						}
						else
						{
							try
							{
								// The person was found in the household, so their selection is
								// confirmed with the addSpouse button.
								var addButton = automateChrome.FindElementByXPath("//button[@data-uid=\"rp-auto-addSpouse-Button\"]");
								automateChrome.ClickElement(addButton);
							}
							catch { }
						}
					}
					catch { }
					CF.WaitUsingTicks(1);
				}
			}
			else
			{
				// For non-Chrome browsers, only `AutomateEdge` gets the household logic. Any other
				// browser type just clicks "Add additional driver".
				var automateEdge = this.browser as AutomateEdge;
				if (automateEdge != null)
				{
					infoBox.Update(browser.SafehWnd(),"Clicked Add", LogFileName, false);
					// The "Add Additional Person" button opens the picker. The wait before
					// searching lets the list appear.
					if (this.browser.ButtonByTextExists("Add Additional Person", new string[]
					{
					}))
					{
						if (this.browser.ButtonByTextClick("Add Additional Person", new string[]
						{
						}) == "NoPage")
						{
							return "Closed Unexpectedly";
						}
						CF.WaitUsingTicks(3);
					}
					try
					{
						bool isSpouseInHousehold = false;
						var leftPanel_list_of_drivers = automateEdge.FindElementsByXPath("//span[contains(@data-uid, \"rp-auto-spousename\")]");
						if (leftPanel_list_of_drivers.Count == 0)
						{
							leftPanel_list_of_drivers = automateEdge.FindElementsByXPath("//label[contains(@for, \"SpouseModal.SelectedSpouse\")]");
						}
						// Unlike the Chrome branch, nothing is chosen when no person elements are
						// found at all.
						if (leftPanel_list_of_drivers.Count > 0)
						{
							foreach (IWebElement person in leftPanel_list_of_drivers)
							{
								try
								{
									if (person.Text.ToUpper().Contains(driver.NameFirst.ToUpper()) && person.Text.ToUpper().Contains(driver.NameLast.ToUpper()))
									{
										isSpouseInHousehold = true;
										var radioBTN = automateEdge.Parent(person, 3).FindElement(By.XPath(".//input"));
										automateEdge.ClickElement(radioBTN);
										CF.WaitUsingTicks(1);
										break;
									}
								}
								catch { }
							}
							if (!isSpouseInHousehold)
							{
								if (this.browser.RadioButtonByIdClick("UserSelection.SelectedSpouse.0", new string[]
								{
						"Highlight"
								}) == "NoPage")
								{
									return "Closed Unexpectedly";
								}
								try
								{
									var list_of_drivers = automateEdge.FindElementsByXPath("//span[@data-uid=\"rp-auto-spousename-additional\"]");
									if (list_of_drivers.Count > 0)
									{
										var theTile = automateEdge.Parent(list_of_drivers[0], 9);
										var addButton = theTile.FindElements(By.XPath(".//button[contains(@data-uid, \"personComponentTrigger\")]")).First(x => x.Displayed);
										automateEdge.ClickElement(addButton);
									}
									else
									{
										var list_of_drivers_1 = automateEdge.FindElementsByXPath("//button[@data-uid=\"rp-auto-spouse-Cancel-Button\"]");
										var theTile = automateEdge.Parent(list_of_drivers_1[0], 2);
										// In this fallback, the person-component trigger is looked
										// for in the tile around the cancel button, not the cancel
										// button itself.
										var addButton = theTile.FindElements(By.XPath(".//button[contains(@data-uid, \"personComponentTrigger\")]")).First(x => x.Displayed);
										automateEdge.ClickElement(addButton);
									}
								}
								catch { }
							}
							else
							{
								try
								{
									var addButton = automateEdge.FindElementByXPath("//button[@data-uid=\"rp-auto-addSpouse-Button\"]");
									automateEdge.ClickElement(addButton);
								}
								catch { }
							}
						}
					}
					catch { }
					CF.WaitUsingTicks(1);
				}
				else
				{
					infoBox.Update(browser.SafehWnd(),"Clicked Add additional driver ", LogFileName, false);
					if (this.browser.ElementByTextClick("Add additional driver", new string[]
					{
						"Highlight"
					}) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
				}

			}
			CF.WaitUsingTicks(1);
			// The GivenName box exists only when the new-person form is open. All its ids use
			// `People[0]`, no matter what `i` is.
			if (this.browser.TextBoxByIdExists("CommonComponent.People[0].Name.GivenName", new string[]
			{
			}))
			{
				string text = driver.NameFirst;
				infoBox.Update(browser.SafehWnd(),"Setting First Name", LogFileName, false);
				if (this.browser.TextBoxByIdSetValue("CommonComponent.People[0].Name.GivenName", text, new string[]
				{
					"Highlight",
					"NoRegEx"
				}) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				string nameMiddle = driver.NameMiddle;
				if (!string.IsNullOrWhiteSpace(nameMiddle))
				{
					infoBox.Update(browser.SafehWnd(),"Setting Middle Initial", LogFileName, false);
					// Only the first character of the middle name is sent. For example, "Lee"
					// becomes "L".
					if (this.browser.TextBoxByIdSetValue("CommonComponent.People[0].Name.OtherGivenName", nameMiddle.Substring(0, 1), new string[]
					{
						"Highlight",
						"NoRegEx"
					}) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
				}
				string text2 = driver.NameLast;
				infoBox.Update(browser.SafehWnd(),"Setting Last Name", LogFileName, false);
				if (this.browser.TextBoxByIdSetValue("CommonComponent.People[0].Name.Surname", text2, new string[]
				{
					"Highlight",
					"NoRegEx"
				}) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				// The suffix is set only when `GetNameSuffix` returns non-blank text.
				string nameSuffix = GetNameSuffix(driver.NameSuffix);
				if (!string.IsNullOrWhiteSpace(nameSuffix))
				{
					infoBox.Update(browser.SafehWnd(),"Setting Suffix", LogFileName, false);
					if (this.browser.SelectListByIdSetBySelection("CommonComponent.People[0].Name.NameSuffix", nameSuffix, new string[]
					{
						"Highlight",
						"NoRegEx"
					}) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
				}
				string dateOfBirth = driver.DateOfBirth;
				infoBox.Update(browser.SafehWnd(),"Setting Date of Birth", LogFileName, false);
				if (this.browser.TextBoxByIdSetValue("CommonComponent.People[0].Personal.BirthDt", dateOfBirth, new string[]
				{
					"Highlight",
					"NoRegEx"
				}) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				string gender = GetGender(driver.Gender);
				infoBox.Update(browser.SafehWnd(),"Setting Gender", LogFileName, false);
				if (this.browser.SelectListByIdSetBySelection("CommonComponent.People[0].Personal.GenderCd.SrcCd", gender, new string[]
				{
					"Highlight",
					"NoRegEx"
				}) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				infoBox.Update(browser.SafehWnd(),"Clicked Add", LogFileName, false);
				if (this.browser.ButtonByIdClick("submitButtonPersonComponent_0", new string[]
				{
					"Highlight"
				}) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
				// If the page reports a duplicate, the form is cancelled, and the existing person
				// is added through their link under the driver main tile.
				if (this.browser.ListItemByTextExists("This person already exists in household"))
				{
					infoBox.Update(browser.SafehWnd(),"Clicked Cancel", LogFileName, false);
					if (this.browser.ButtonByIdClick("cancelButtonPersonComponent_0", new string[]
					{
						"Highlight"
					}) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
					if (this.browser is AutomateChrome)
					{
						AutomateChrome automateChrome2 = this.browser as AutomateChrome;
						try
						{
							var driversElement = automateChrome2.FindElementByXPath("//div[@data-uid=\"DRIVER_MAIN_TILE_body\"]");
							var listOfDrivers = driversElement.FindElements(By.XPath(".//span[contains(@data-uid, \"rp-auto-possibleDrivers\")]"));
							foreach (var thedriver in listOfDrivers)
							{
								try
								{
									// Only the name side is upper-cased here. The match therefore
									// succeeds only where the span text already contains the names
									// in upper case.
									if (thedriver.Text.Contains(driver.NameFirst.ToUpper()) && thedriver.Text.Contains(driver.NameLast.ToUpper()))
									{
										// The add link sits two levels above the name span.
										var addLink = automateChrome2.Parent(thedriver, 2).FindElement(By.XPath(".//a"));
										automateChrome2.ClickElement(addLink);
										break;
									}
								}
								catch { }
							}
						}
						catch { }
					}
					else
					{
						var automateEdge2 = this.browser as AutomateEdge;
						if (automateEdge2 != null)
						{
							try
							{
								var driversElement = automateEdge2.FindElementByXPath("//div[@data-uid=\"DRIVER_MAIN_TILE_body\"]");
								var listOfDrivers = driversElement.FindElements(By.XPath(".//span[contains(@data-uid, \"rp-auto-possibleDrivers\")]"));
								foreach (var thedriver in listOfDrivers)
								{
									try
									{
										if (thedriver.Text.Contains(driver.NameFirst.ToUpper()) && thedriver.Text.Contains(driver.NameLast.ToUpper()))
										{
											var addLink = automateEdge2.Parent(thedriver, 2).FindElement(By.XPath(".//a"));
											automateEdge2.ClickElement(addLink);
											break;
										}
									}
									catch { }
								}
							}
							catch { }
						}
					}

				}
			}
			// The pauses and `WaitForComplete` let the page finish loading after the add or edit
			// step, before the `PersDriver` fields are read.
			CF.WaitUsingTicks(3);
			this.browser.WaitForComplete(10);
			CF.WaitUsingTicks(1);
			// The relationship is set only when the dropdown exists and is enabled.
			if (this.browser.SelectListByIdExists(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.RelationshipToInsuredCd.SrcCd", i), new string[]
			{
			}) && !this.browser.SelectListByIdIsDisabled(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.RelationshipToInsuredCd.SrcCd", i)))
			{
				DateTime startTime = DateTime.Now;
				// A spouse is entered as "Other" in this dropdown. `relShip` is changed in place,
				// so the loop test compares against "Other" too.
				if (relShip == "Spouse") relShip = "Other";
				// The selection is repeated until the dropdown reads back the wanted value or 15
				// seconds have passed since `startTime`. A value the list never accepts therefore
				// uses the full 15 seconds.
				while (this.browser.SelectListByIdGetSelection(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.RelationshipToInsuredCd.SrcCd", i)) != relShip && CF.ElapsedTime(startTime) < 15.0)
				{
					infoBox.Update(browser.SafehWnd(),"Setting Relationship to Primary", LogFileName, false);
					if (this.browser.SelectListByIdSetBySelection(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.RelationshipToInsuredCd.SrcCd", i), relShip, new string[]
					{
					"Highlight",
					"NoRegEx"
					}) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
				}
			}
			// Marital status is skipped when the dropdown is missing or disabled.
			if (this.browser.SelectListByIdExists(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.PersonInfo.MaritalStatusCd.SrcCd", i), new string[]
			{
			}) && !this.browser.SelectListByIdIsDisabled(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.PersonInfo.MaritalStatusCd.SrcCd", i)))
			{
				string maritalStatus = GetMaritalStatus(driver.MaritalStatus);
				infoBox.Update(browser.SafehWnd(),"Setting Marital Status", LogFileName, false);
				if (this.browser.SelectListByIdSetBySelection(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.PersonInfo.MaritalStatusCd.SrcCd", i), maritalStatus, new string[]
				{
					"Highlight",
					"NoRegEx"
				}) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
			}
			// The occupation class is set whenever its dropdown exists. Being disabled does not
			// prevent it here.
			if (this.browser.SelectListByIdExists(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.PersonInfo.OccupationInfo[0].OccupationClassCd.SrcCd", i), new string[]
			{
			}))
			{
				string driverOccupationStatus = GetDriverOccupationStatus(driver.Occupation);
				infoBox.Update(browser.SafehWnd(),"Setting Occupation", LogFileName, false);
				if (this.browser.SelectListByIdSetBySelection(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.PersonInfo.OccupationInfo[0].OccupationClassCd.SrcCd", i), driverOccupationStatus, new string[]
				{
					"Highlight",
					"NoRegEx"
				}) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
			}
			// The pause lets the description field appear after the class change. It may then show
			// up as either a text box or a select list.
			CF.WaitUsingTicks(2);
			if (this.browser.TextBoxByIdIsVisible(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.PersonInfo.OccupationInfo[0].OccupationDesc", i), new string[]
			{
			}))
			{
				// A blank occupation is typed as "Other".
				string text3 = driver.Occupation;
				if (string.IsNullOrWhiteSpace(text3))
				{
					text3 = "Other";
				}
				infoBox.Update(browser.SafehWnd(),"Setting Occupation Description", LogFileName, false);
				if (this.browser.TextBoxByIdSetValue(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.PersonInfo.OccupationInfo[0].OccupationDesc", i), text3, new string[]
				{
					"Highlight",
					"NoRegEx"
				}) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
			}
			else
			{
				// When the description is a select list, the value comes from
				// `GetDriverOccupation` rather than the raw occupation text.
				if (this.browser.SelectListByIdIsVisible(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.PersonInfo.OccupationInfo[0].OccupationDesc", i), new string[]
				{
				}))
				{
					string driverOccupation = GetDriverOccupation(driver.Occupation);
					infoBox.Update(browser.SafehWnd(),"Setting Occupation Description", LogFileName, false);
					if (this.browser.SelectListByIdSetBySelection(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.PersonInfo.OccupationInfo[0].OccupationDesc", i), driverOccupation, new string[]
					{
						"Highlight"
					}) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
				}
			}
			if (this.browser.TextBoxByIdExists(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.AgeFirstLicensed", i), new string[]
			{
			}))
			{
				// A missing age first licensed defaults to "16".
				string text4 = driver.AgeFirstLicensed;
				if (string.IsNullOrWhiteSpace(text4))
				{
					text4 = "16";
				}
				infoBox.Update(browser.SafehWnd(),"Setting Age First Licensed", LogFileName, false);
				if (this.browser.TextBoxByIdSetValue(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.AgeFirstLicensed", i), text4, new string[]
				{
					"Highlight",
					"NoRegEx"
				}) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
			}
			if (this.browser.TextBoxByIdExists(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.License[0].LicensedDt", i), new string[]
			{
			}))
			{
				// The date comes from `GetDriverDateFirstLicensed`, and it is entered with no
				// extra options passed.
				string dateOfBirth2 = CF.GetDriverDateFirstLicensed(driver);
				infoBox.Update(browser.SafehWnd(),"Setting Date First Licensed", LogFileName, false);
				if (this.browser.TextBoxByIdSetValue(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.License[0].LicensedDt", i), dateOfBirth2) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
			}
			if (this.browser.SelectListByIdExists(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.License[0].StateProvCd.SrcCd", i), new string[]
			{
			}))
			{
				infoBox.Update(browser.SafehWnd(),"Setting License State", LogFileName, false);
				if (this.browser.SelectListByIdSetBySelection(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.License[0].StateProvCd.SrcCd", i), driver.LicenseState, new string[]
				{
					"Highlight",
					"NoRegEx"
				}) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
			}
			if (this.browser.TextBoxByIdExists(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.License[0].LicensePermitNumber", i), new string[]
			{
			}))
			{
				// The license number is decrypted, and it is entered only if longer than 4
				// characters. Dashes are stripped after that length check, so "1-2-3" (length 5)
				// passes and is entered as "123".
				string text5 = Encryption.DecryptIt(driver.LicenseNumber);
				if (text5.Length > 4)
				{
					text5 = text5.Replace("-", "");
					infoBox.Update(browser.SafehWnd(),"Setting Driver's License Number", LogFileName, false);
					// "ClearUsingKeyboard" is passed only for this field.
					if (this.browser.TextBoxByIdSetValue(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.License[0].LicensePermitNumber", i), text5, new string[]
					{
						"Highlight",
						"NoRegEx",
						"ClearUsingKeyboard"
					}) == "NoPage")
					{
						return "Closed Unexpectedly";
					}
				}
			}
			if (this.browser.RadioButtonByIdExists(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.GoodStudentInd", i), new string[]
			{
			}))
			{
				// The flag is read from driver itself, so a reassigned i only selects the page field.
				string value = (driver.GoodStudent ? "true" : "false");
				infoBox.Update(browser.SafehWnd(),"Setting Driver a Good Student", LogFileName, false);
				if (this.browser.RadioButtonByNameAndValueClick(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.GoodStudentInd", i), value, new string[]
				{
					"Highlight"
				}) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
			}
			if (this.browser.RadioButtonByIdExists(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.DistantStudentInd", i), new string[]
			{
			}))
			{
				// As with the good-student flag, the value comes from the captured driver record,
				// sent as "true" or "false" to pick the radio by value.
				string value2 = (driver.StudentOver100MilesAway ? "true" : "false");
				infoBox.Update(browser.SafehWnd(),"Setting Driver a Resident Student", LogFileName, false);
				if (this.browser.RadioButtonByNameAndValueClick(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.DistantStudentInd", i), value2, new string[]
				{
					"Highlight"
				}) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
			}
			if (this.browser.SelectListByIdExists(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.GoodStudentCd.SrcCd", i), new string[]
			{
			}))
			{
				infoBox.Update(browser.SafehWnd(),"Setting Discount Renewal Code", LogFileName, false);
				// The renewal code is always set to "Applied, Proof Needed" whenever the dropdown
				// exists.
				if (this.browser.SelectListByIdSetBySelection(string.Format("QuoteOrPolicy.PersDriver[{0}].PersDriverInfo.GoodStudentCd.SrcCd", i), "Applied, Proof Needed", new string[]
				{
					"Highlight",
					"NoRegEx"
				}) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
			}
			// If an "Add Spouse" control remains after filling the fields, it is pressed so the
			// page moves on to the spouse step.
			if (this.browser.ButtonByTextExists("Add Spouse", new string[]
			{
							"UseRegEx"
			}))
			{
				infoBox.Update(browser.SafehWnd(),"Clicked Add Spouse", LogFileName, false);
				if (this.browser.LinkByTextClick("Add Spouse", new string[]
				{
												"Highlight",
												"UseRegEx"
				}) == "NoPage")
				{
					return "Closed Unexpectedly";
				}
			}
			// An empty string means the method ran to the end. Callers can tell it apart from
			// "Closed Unexpectedly".
			return "";
		}
	}
}
