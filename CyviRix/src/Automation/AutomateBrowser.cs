/*
 * Declares the contract that browser automation code is written against. IAutomateBrowser covers
 * the window, navigation, attaching to pages and frames, the MSB_ fill methods that take a carrier
 * string, and element actions and checks keyed by id, name, class, text, value, title, attribute
 * or index. Actions mostly return a string and existence, visibility and state checks return bool.
 * Most element members end in params string[] args, which take the option strings StringAction
 * defines. IOpenWebsite and IOpenCarrier open a site from a CarrierLoginInfo and are disposable,
 * IWebService reports a ServiceFormat, and IQuoteCarrier starts a quote and returns a string.
 */
using System;
using System.Collections.Generic;
using CyviRix.EllaNia;

namespace CyviRix.Automation
{
    /// <summary>
    /// Optional-parameter defaults in C# come from the declaration the caller's static type shows.
    /// Calls made through this interface therefore get the defaults written here, whatever defaults
    /// an implementing class declares, so changing a default here changes behaviour at every such
    /// call site once it is recompiled.
    /// </summary>
    public interface IAutomateBrowser
    {
        #region Window

        IntPtr SafehWnd();
        /// <summary>
        /// NoAddons has no default and must always be passed. CreateNewInstance(true) gets
        /// startMaximized true, incognito false and headLess false from the defaults here. The bool
        /// result is the only outcome the signature gives, so callers should check it before
        /// driving the browser.
        /// </summary>
        bool CreateNewInstance(bool NoAddons, bool startMaximized = true, bool incognito = false, bool headLess = false);
        /// <summary>
        /// Exists is read-only, while Visible can also be set.
        /// </summary>
        bool Exists { get; }
        string Title { get; }
        void Maximize();
        void BringToFront();
        bool Visible { get; set; }
        void Close();
        void ForceClose();
        void Refresh();
        void HardRefresh();
        string GETURL();
        /// <summary>
        /// The list GetBrowserCookies returns is the type LoadBrowserCookies accepts, so cookies
        /// from one session can be saved and handed back later; the load reports its outcome as a
        /// bool.
        /// </summary>
        List<BrowserCookie> GetBrowserCookies();
        bool LoadBrowserCookies(List<BrowserCookie> cookies);
        void Back();
        string Html();
        string GetText();
        /// <summary>
        /// Eval takes only the script text, while RunScript takes a script plus the usual option
        /// strings; both return a string.
        /// </summary>
        string Eval(string javascript);

        #endregion Window

        #region GoTo

        /// <summary>
        /// GoTo and GoToNoWait each accept either a string or a Uri. None of the four takes args,
        /// so waiting or not is chosen by which method is called, not by passing
        /// StringAction.NoWait.
        /// </summary>
        void GoTo(string url);
        void GoTo(Uri uri);
        void GoToNoWait(string url);
        void GoToNoWait(Uri uri);

        #endregion GoTo

        void SetLogFileName(string logFileName);
        void SetCarrierName(String carrierName);

        #region Get Pages and Attach to pages

        /// <summary>
        /// These two take nothing but option strings, so they can be called with no arguments at
        /// all.
        /// </summary>
        string GetPageTitle(params string[] args);
        string GetDocumentText(params string[] args);
        /// <summary>
        /// Because args follows three optional parameters, an option can only be passed
        /// positionally after TimeOut, UseRegEx and CloseOldSite are filled, as in
        /// AttachToNewPage(url, 10, true, false, StringAction.Highlight). AttachToNewPage(url,
        /// StringAction.Highlight) does not compile, because the string lands in the int TimeOut.
        /// The bool UseRegEx here sits beside the UseRegEx and NoRegEx option strings.
        /// </summary>
        bool AttachToNewPage(string URL, int TimeOut = 10, bool UseRegEx = true, bool CloseOldSite = false, params string[] args);
        /// <summary>
        /// Takes the same defaults as AttachToNewPage but returns void, so nothing in the signature
        /// reports whether the attach succeeded.
        /// </summary>
        void AttachToPageByURL(string URL, int TimeOut = 10, bool UseRegEx = true, params string[] args);
        /// <summary>
        /// Timeout has no default here, unlike the URL methods. UseRegEx defaults to false where
        /// the URL methods default it to true, so leaving it out selects the opposite setting. This
        /// overload takes no option strings.
        /// </summary>
        void AttachToPageByTitle(string Title, int Timeout, bool UseRegEx = false);

        #endregion Get Pages and Attach to pages

        #region Frames

        /// <summary>
        /// Each frame member returns bool. The attach and find methods are keyed by id, name, src
        /// or URL, and the CheckFrameExists methods take the same keys.
        /// </summary>
        bool FrameAttachById(string identifier, params string[] args);
        bool FrameAttachByName(string frameName, params string[] args);
        bool FrameAttachBySrc(string frameName, params string[] args);
        bool FrameFindByURL(string frameURL, params string[] args);
        bool CheckFrameExistsById(string frameId, params string[] args);
        bool CheckFrameExistsByName(string frameName, params string[] args);
        bool CheckFrameExistsBySrc(string frameId, params string[] args);
        /// <summary>
        /// Takes no option strings; timeoutLength defaults to 10, the same number AttachToNewPage
        /// and AttachToPageByURL use for TimeOut.
        /// </summary>
        void WaitForComplete(int timeoutLength = 10);

        #endregion Frames

        #region Textboxes

        //TextBoxes (Input Tags with Type TEXT)
        string TextBoxByIdSetValue(string identifier, string value, params string[] args);

        string TextBoxByFieldRefSetValue(string identifier, string value, params string[] args);

        /// <summary>
        /// The attribute name comes first and the value to match second, the same order
        /// TextBoxByAttributeExists uses; the value to write comes last.
        /// </summary>
        string TextBoxByAttributeSetValue(string attribute, string identifier, string value, params string[] args);

        /// <summary>
        /// The index sits between identifier and value here, while the select-list index methods
        /// put it after the value. Because index is an int and value a string, swapping them is a
        /// compile error rather than a silent mistake.
        /// </summary>
        string TextBoxByIdAndIndexSetValue(string identifier, int index, string value, params string[] args);

        string TextBoxByIdTypeText(string identifier, string value, params string[] args);

        string TextBoxByClassSetValue(string identifier, string value, params string[] args);

        bool TextBoxByIdExists(string identifier, params string[] args);

        bool TextBoxByFieldRefExists(string identifier, params string[] args);

        bool TextBoxByAttributeExists(string attribute, string attributevalue, params string[] args);

        bool TextBoxExtendedByIdExists(string identifier, params string[] args);

        bool TextBoxByIdAndIndexExists(string identifier, int index, params string[] args);

        bool TextBoxByIdIsVisible(string identifier, params string[] args);

        bool TextBoxByTitleExists(string identifier, params string[] args);

        string TextBoxByNameSetValue(string identifier, string value, params string[] args);

        string TextBoxByNameAndIndexSetValue(string identifier, int index, string value, params string[] args);

        string TextBoxByNameTypeText(string identifier, string value, params string[] args);

        bool TextBoxByNameExists(string identifier, params string[] args);

        string TextBoxByIdAndIndexGetValue(string identifier, int index, params string[] args);

        string TextBoxByIdGetValue(string identifier, params string[] args);

        string TextBoxByFieldRefGetValue(string identifier, params string[] args);

        /// <summary>
        /// This select-list setter sits among the text-box members, beside the JS text-box setter
        /// after it.
        /// </summary>
        string SelectListByIdSetBySelectionUsingJS(string identifier, string value, params string[] args);

        string TextBoxByIdSetValueUsingJS(string identifier, string value, params string[] args);

        /// <summary>
        /// Each MSB_ member takes string arrays, or lists of them, plus a carrier string, and
        /// returns void. Unlike the element methods, no result string comes back, so a caller
        /// cannot read an outcome from them.
        /// </summary>
        void MSB_FillFireplacesAndStoves(string[] fireplaceStoveData, string carrier);

        void MSB_FillFloors(List<string[]> floorDataList, string carrier);

        /// <summary>
        /// Full and half bath data arrive as two separate arrays.
        /// </summary>
        void MSB_FillBaths(string[] fullBathData, string[] halfBathData, string carrier);

        void MSB_FillKitchen(string[] kitchenInfo, string carrier);

        void MSB_FillPorches(List<string[]> porchDataList, string carrier);
        void MSB_FillHotTubJacuzzi(string[] hotTubJacuzziData, string carrier);
        void MSB_FillHVACSystems(List<string[]> hVACList, string carrier);
        void MSB_FillBalconies(List<string[]> balconyDataList, string carrier);

        void MSB_FillGarages(List<string[]> garageDataList, string carrier);

        void MSB_FillConstruction(List<string[]> constructionDataList, string carrier);
        void MSB_SetExteriorWallFraming(string carrier);
        void MSB_FillFoundation(string[] foundationData, string carrier);
        /// <summary>
        /// The material and its value arrive as two separate strings; firstTimeInEditBuilding
        /// defaults to false when left out.
        /// </summary>
        void MSB_FillFoundationMaterial(string foundationMaterial, string foundationMaterialValue, string carrier, bool firstTimeInEditBuilding = false);

        /// <summary>
        /// Pool data comes with a screened-enclosure size string, the same kind of value
        /// MSB_FillScreenedEnclosure takes on its own as sqFt.
        /// </summary>
        void MSB_FillPool(string[] poolData, string screenedEnclosureSqFt, string carrier);
        void MSB_FillScreenedEnclosure(string sqFt, string carrier);

        void MSB_FillRoofCover(string[] roofCoverData, string carrier);

        void MSB_FillRoofShape(string[] roofShapeAll, string carrier);

        void MSB_FillHomeSystems(List<string[]> homeSystemsList, string carrier);

        #endregion Textboxes

        string TextBoxByNameGetValue(string identifier, params string[] args);

        /// <summary>
        /// These state checks take one string and no args, so no option strings can be passed to
        /// them.
        /// </summary>
        bool TextBoxByIdIsReadOnly(string p);

        bool TextBoxByIdIsDisabled(string p);

        bool TextBoxByNameIsDisabled(string p);

        #region Keyboard

        /// <summary>
        /// WaitTime is a double with no default, so it must be given, and it may be fractional;
        /// options follow it, as in TextBoxByIdTypeUsingKeyboard(id, text, 0.5,
        /// StringAction.PressEnter). The signature does not state its unit.
        /// </summary>
        string TextBoxByIdTypeUsingKeyboard(string identifier, string value, double WaitTime, params string[] args);

        string TextBoxByNameTypeUsingKeyboard(string identifier, string value, double WaitTime, params string[] args);

        string TextBoxByNameAndIndexTypeUsingKeyboard(string identifier, int index, string value, double WaitTime, params string[] args);

        string TextBoxByClassTypeUsingKeyboard(string identifier, string value, double WaitTime, params string[] args);

        #endregion Keyboard

        #region Selection List

        //Selection Lists or Drop Down Lists
        string SelectListByIdSetBySelection(string identifier, string value, params string[] args);

        /// <summary>
        /// The PartialMatch variants exist for the id and name keys.
        /// </summary>
        string SelectListByIdSetBySelectionPartialMatch(string identifier, string value, params string[] args);

        string SelectListByNameSetBySelectionPartialMatch(string identifier, string value, params string[] args);

        /// <summary>
        /// Here the index follows the value, the reverse of the text-box index setters.
        /// </summary>
        string SelectListByIdAndByIndexSetBySelection(string identifier, string value, int IndexNumber, params string[] args);

        string SelectListByNameSetBySelection(string identifier, string value, params string[] args);

        string SelectListByNameSetBySelectionTowerHill2(string identifier, string value, params string[] args);
        
        string SelectListByNameAndByIndexSetBySelection(string identifier, string value, int IndexNumber, params string[] args);

        string SelectListByIdSetByValue(string identifier, string value, params string[] args);

        string SelectListByNameSetByValue(string identifier, string value, params string[] args);

        string SelectListByIdGetSelection(string identifier, params string[] args);

        string SelectListByIdAndIndexGetSelection(string identifier, int index, params string[] args);

        string SelectListByIdGetSelectionValue(string identifier, params string[] args);

        string SelectListByNameGetSelection(string identifier, params string[] args);

        string SelectListByNameAndByIndexGetSelection(string identifier, int Index, params string[] args);

        /// <summary>
        /// The get-all family returns the same list in different shapes: one string, a
        /// List&lt;string&gt; or a Dictionary&lt;string, string&gt;. Pick the overload by the shape
        /// the caller needs, since each name fixes its return type.
        /// </summary>
        List<string> SelectListByIdGetAllSelections2(string identifier, params string[] args);

        string SelectListByIdGetAllSelections(string identifier, params string[] args);

        Dictionary<string, string> SelectListByIdGetAllSelectionsReturnDict(string identifier, params string[] args);

        List<string> SelectListByIdGetAllSelectionsReturnList(string identifier, params string[] args);

        List<string> SelectListByNameGetAllSelectionsReturnList(string identifier, params string[] args);

        List<string> SelectListByNameAndIndexGetAllSelectionsReturnList(string identifier, int index, params string[] args);

        #endregion Selection List

        #region SelectList Exists

        bool SelectListByIdExists(string identifier, params string[] args);

        bool SelectListByNameExists(string identifier, params string[] args);

        bool SelectListByIdIsVisible(string identifier, params string[] args);

        bool SelectListByNameIsVisible(string identifier, params string[] args);

        /// <summary>
        /// The id form takes no option strings, while SelectListByNameIsDisabled does.
        /// </summary>
        bool SelectListByIdIsDisabled(string p);

        bool SelectListByNameIsDisabled(string identifier, params string[] args);

        #endregion SelectList Exists

        #region CheckBoxes

        /// <summary>
        /// Check and UnCheck return a string, while the Checked members return the box's state as
        /// bool.
        /// </summary>
        string CheckBoxByIdCheck(string identifier, params string[] args);

        string CheckBoxByNameAndIndexCheck(string identifier, int index, params string[] args);

        string CheckBoxByNameCheck(string identifier, params string[] args);

        bool CheckBoxByNameChecked(string identifier, params string[] args);

        bool CheckBoxByValueChecked(string identifier, params string[] args);

        bool CheckBoxByIdChecked(string identifier, params string[] args);

        string CheckBoxByValueCheck(string identifier, params string[] args);

        string CheckBoxByFieldRefCheck(string identifier, params string[] args);

        string CheckBoxByFieldRefUnCheck(string identifier, params string[] args);

        string CheckBoxByValueUnCheck(string identifier, params string[] args);

        string CheckBoxByIdUnCheck(string identifier, params string[] args);

        string CheckBoxByNameUnCheck(string identifier, params string[] args);

        #endregion CheckBoxes

        #region CheckBox Exists

        bool CheckBoxByIdExists(string identifier, params string[] args);

        bool CheckBoxByNameExists(string identifier, params string[] args);

        /// <summary>
        /// Both IsDisabled checks take only the identifier, with no option strings.
        /// </summary>
        bool CheckBoxByIdIsDisabled(string identifier);

        bool CheckBoxByNameIsDisabled(string identifier);

        bool CheckBoxByValueExists(string identifier, params string[] args);

        #endregion CheckBox Exists

        #region Button

        string ButtonByIdClick(string identifier, params string[] args);

        string ButtonByNameClick(string identifier, params string[] args);

        string ButtonByNameAndIndexClick(string identifier, int index, params string[] args);

        string ButtonByValueClick(string identifier, params string[] args);

        string ButtonByValueAndByIndexClick(string identifier, int index, params string[] args);

        string ButtonByTextClick(string identifier, params string[] args);

        string ButtonByTitleClick(string identifier, params string[] args);

        string ButtonByTextAndByIndexClick(string identifier, int index, params string[] args);

        bool ButtonByTextExists(string identifier, params string[] args);

        bool ButtonByTitleExists(string identifier, params string[] args);

        string ButtonByClassClick(string identifier, params string[] args);

        string ButtonByIdAndByIndexClick(string identifier, int index, params string[] args);

        string ButtonByClassAndByIndexClick(string identifier, int index, params string[] args);

        /// <summary>
        /// The only button click with no identifier: the element is picked by index alone.
        /// </summary>
        string ButtonByIndexClick(int index, params string[] args);

        #endregion Button

        #region Button Exists

        bool ButtonByIdExists(string identifier, params string[] args);

        bool ButtonByIdVisible(string identifier, params string[] args);

        bool ButtonByNameExists(string identifier, params string[] args);

        bool ButtonByValueExists(string identifier, params string[] args);

        bool ButtonByClassExists(string identifier, params string[] args);

        /// <summary>
        /// Takes no option strings, unlike the other button checks.
        /// </summary>
        bool ButtonByIdDisabled(string identifier);

        #endregion Button Exists

        #region RadioButtons

        string RadioButtonByIdClick(string identifier, params string[] args);
        bool RadioButtonByIdChecked(string identifier, params string[] args);

        bool RadioButtonByIdIsDisabled(string identifier, params string[] args);

        string RadioButtonByNameClick(string identifier, params string[] args);

        string RadioButtonByNameAndIndexClick(string identifier, int index, params string[] args);

        string RadioButtonByValueClick(string identifier, params string[] args);

        /// <summary>
        /// The second string pairs with the one RadioButtonByNameAndValueExists calls value.
        /// </summary>
        string RadioButtonByNameAndValueClick(string identifier, string identifier2, params string[] args);

        bool RadioButtonByNameAndValueChecked(string identifier, string identifier2, params string[] args);

        /// <summary>
        /// Despite its name, identifier2 is an int here.
        /// </summary>
        string RadioButtonByValueAndByIndexClick(string identifier, int identifier2, params string[] args);

        string RadioButtonByFieldRefAndIndexClick(string identifier, int index, params string[] args);

        bool RadioButtonByIdIsVisible(string identifier, params string[] args);

        bool RadioButtonByNameIsVisible(string identifier, params string[] args);

        bool RadioButtonByNameIsDisabled(string identifier, params string[] args);

        #endregion RadioButtons

        #region RadioButtons Exists

        bool RadioButtonByIdExists(string identifier, params string[] args);

        bool RadioButtonByNameExists(string identifier, params string[] args);

        bool RadioButtonByNameAndValueExists(string identifier, string value, params string[] args);

        bool RadioButtonByValueExists(string identifier, params string[] args);

        #endregion RadioButtons Exists

        #region Images

        string ImageByIdClick(string identifier, params string[] args);

        string ImageByNameClick(string identifier, params string[] args);

        string ImageByTitleClick(string identifier, params string[] args);

        string ImageByTitleAndIndexClick(string identifier, int index, params string[] args);

        string ImageByAltClick(string identifier, params string[] args);

        string ImageBySrcClick(string identifier, params string[] args);

        bool ImageBySrcExists(string identifier, params string[] args);

        string ImageBySrcAndByIndexClick(string identifier, int IndexNumber, params string[] args);

        bool ImageByAltExists(string identifier, params string[] args);

        bool ImageByIdExists(string identifier, params string[] args);
        bool ImageByClassExists(string identifier, params string[] args);
        bool ImageByNameExists(string identifier, params string[] args);

        bool ImageByTitleExists(string identifier, params string[] args);

        #endregion Images

        #region Links

        string LinkByIdClick(string identifier, params string[] args);

        string LinkByIdAndIndexClick(string identifier, int Index, params string[] args);

        string LinkByNameClick(string identifier, params string[] args);

        string LinkByTitleClick(string identifier, params string[] args);

        string LinkByTitleAndIndexClick(string identifier, int index, params string[] args);

        string LinkByTextClick(string identifier, params string[] args);

        string LinkByTextAndIndexClick(string identifier, int Index, params string[] args);

        string LinkByClassClick(string identifier, params string[] args);

        string LinkByClassGetText(string identifier, params string[] args);

        #endregion Links

        #region Link Exists

        bool LinkByIdExists(string identifier, params string[] args);

        bool LinkByNameExists(string identifier, params string[] args);

        bool LinkByClassExists(string identifier, params string[] args);

        bool LinkByTitleExists(string identifier, params string[] args);

        bool LinkByTextExists(string identifier, params string[] args);

        bool LinkByHRefExists(string identifier, params string[] args);

        #endregion Link Exists

        string LinkByHRefClick(string identifier, params string[] args);

        /// <summary>
        /// Returns void, unlike the other click methods, which return a string.
        /// </summary>
        void LinkByContainedImageByAltClick(string imageAltText, params string[] args);

        bool LinkByContainedImageByAltExists(string imageAltText, params string[] args);

        /// <summary>
        /// Tests a link found by id against Value and reports the match as bool.
        /// </summary>
        bool LinkByIdContainsText(string identifier, string Value, params string[] args);

        #region TableCell

        //TableCell
        string TableCellByClassAndByIndexGetText(string identifier, int Index, params string[] args);

        string TableCellByTextGetNextSiblingText(string TextToFind, params string[] args);

        string TableCellByTextAndIndexGetNextSiblingText(string TextToFind, int index, params string[] args);

        #endregion TableCell

        #region TableCell Exists

        //TableCell To Exists
        bool TableByIdExists(string identifier, params string[] args);

        /// <summary>
        /// Takes an element name before the identifier, unlike TableByClassExists, which takes only
        /// the identifier.
        /// </summary>
        bool TableByClassExists_JQ(string elementName, string identifier, params string[] args);

        bool TableByClassExists(string identifier, params string[] args);

        bool TableRowByIdExists(string identifier, params string[] args);

        bool TableCellByIdExists(string identifier, params string[] args);

        bool TableCellByClassExists(string identifier, params string[] args);

        string TableByIdGetText(string identifier, params string[] args);

        string TableCellByIdGetText(string identifier, params string[] args);

        string TableRowByIdGetText(string identifier, params string[] args);

        /// <summary>
        /// A click method placed among the existence checks; it returns a string like the other
        /// clicks.
        /// </summary>
        string TableCellByClassAndByIndexClick(string identifier, int Index, params string[] args);

        #endregion TableCell Exists

        #region TableCell Click

        string TableCellByTextClick(string identifier, params string[] args);

        bool TableCellByTextExists(string identifier, params string[] args);

        #endregion TableCell Click

        #region Div

        string DivByIdClick(string identifier, params string[] args);

        string DivByClassClick(string identifier, params string[] args);

        string DivByTextClick(string identifier, params string[] args);

        string DivByTextAndIndexClick(string identifier, int index, params string[] args);

        string DivByTextGetFullText(string identifier, params string[] args);

        string DivByTextGetNextSiblingText(string identifier, params string[] args);

        string DivByTitleClick(string identifier, params string[] args);

        #endregion Div

        #region DivExists

        bool DivByIdExists(string identifier, params string[] args);

        bool DivByNameExists(string identifier, params string[] args);

        bool DivByClassExists(string identifier, params string[] args);

        /// <summary>
        /// DivByClassIsHidden and DivByClassIsVisible are separate checks, and the signatures alone
        /// do not tie one to the negation of the other.
        /// </summary>
        bool DivByClassIsHidden(string identifier, params string[] args);

        bool DivByTextExists(string identifier, params string[] args);

        string DivByClassGetText(string identifier, params string[] args);

        string DivByClassAndIndexGetText(string identifier, int index, params string[] args);

        string DivByIdGetText(string identifier, params string[] args);

        string DivByNameGetText(string identifier, params string[] args);


        bool DivByIdIsVisible(string identifier, params string[] args);

        bool DivByTextIsVisible(string identifier, params string[] args);

        bool DivByClassIsVisible(string identifier, params string[] args);

        #endregion DivExists

        #region DivDisplayValue

        /// <summary>
        /// Both display-value getters return a string rather than a bool.
        /// </summary>
        string DivByIdGetDisplayValue(string identifier, params string[] args);

        string DivByClassGetDisplayValue(string identifier, params string[] args);

        #endregion DivDisplayValue

        #region Span

        string SpanByTextClick(string identifier, params string[] args);

        string SpanByTextAndIndexClick(string identifier, int index, params string[] args);

        /// <summary>
        /// IndexNumber defaults to 0 and stands before args, so SpanByClassAndByIndexClick(cls,
        /// StringAction.Highlight) does not compile. Write SpanByClassAndByIndexClick(cls, 0,
        /// StringAction.Highlight) to pass an option.
        /// </summary>
        string SpanByClassAndByIndexClick(string identifier, int IndexNumber = 0, params string[] args);

        string SpanByIdClick(string identifier, params string[] args);

        string SpanByNameClick(string identifier, params string[] args);

        string SpanByIdGetText(string identifier, params string[] args);
        /// <summary>
        /// The NoLogging variant has the same parameters as SpanByIdGetText.
        /// </summary>
        string SpanByIdGetTextNoLogging(string identifier, params string[] args);

        string SpanByIdAndByIndexGetText(string identifier, int index, params string[] args);

        string SpanByNameGetText(string identifier, params string[] args);

        string SpanByClassGetText(string identifier, params string[] args);

        #endregion Span

        #region SpanExists

        bool SpanByIdExists(string identifier, params string[] args);

        bool SpanByClassExists(string identifier, params string[] args);

        bool SpanByIdIsVisible(string identifier, params string[] args);

        bool SpanByTextExists(string identifier, params string[] args);

        bool SpanByTextIsVisible(string identifier, params string[] args);

        #endregion SpanExists

        #region Element

        string ElementByIdClick(string identifier, params string[] args);

        string ElementByNameClick(string identifier, params string[] args);

        bool ElementByIdIsVisible(string identifier, params string[] args);

        #endregion Element

        #region ElementExists

        bool ElementByIdExists(string identifier, params string[] args);

        bool ElementByNameExists(string identifier, params string[] args);

        bool ElementByNameIsDisabled(string identifier, params string[] args);

        #endregion ElementExists

        #region ElementbyText
        bool ElementByTextExists(string identifier, params string[] args);

        string ElementByTextClick(string identifier, params string[] args);

        #endregion ElementbyText

        #region ElementbyAttribute

        string ElementByIdentifierGetAttributeValue(string identifier1, string identifier2, string identifier3, params string[] args);

        string ElementByTypeAndIdentifierGetAttributeValue(string type, string identifier1, string identifier2,string identifier3, params string[] args);

        /// <summary>
        /// As with the span index click, index = 0 must be written out before any option string can
        /// be passed.
        /// </summary>
        string ElementByTagAndAttributeValueClick(string tag, string attribute, string attributeValue, int index = 0, params string[] args);

        /// <summary>
        /// selectOption comes before the optional index, so it is always required.
        /// </summary>
        string ElementByTagAndAttributeValueClickLiSelectOption(string tag, string attribute, string attributeValue, string selectOption, int index = 0, params string[] args);

        #endregion ElementbyAttribute

        #region Label

        bool LabelByTextExists(string identifier, params string[] args);

        string LabelByIdGetText(string identifier, params string[] args);

        /// <summary>
        /// The GetFor members return a string for the label found by text; the indexed form picks
        /// among several matches.
        /// </summary>
        string LabelByTextGetFor(string identifier, params string[] args);

        string LabelByTextAndIndexGetFor(string identifier, int index, params string[] args);

        string LabelByTextClick(string identifier, params string[] args);

        #endregion Label


        string ElementGetAttributeByText(string attribute, string identifier, params string[] args);

        string ListItemByTextClick(string identifier, params string[] args);

        string ListItemByIdClick(string identifier, params string[] args);

        bool ListItemByTextExists(string identifier, params string[] args);

        bool ListItemByClassExists(string identifier, params string[] args);

        string ListItemByClassGetText(string identifier, params string[] args);

        bool ListItemByIdExists(string identifier, params string[] args);
        bool ListItemByIdDisplayed(string identifier, params string[] args);

        bool FormByIdExists(string identifier, params string[] args);

        string RunScript(string script, params string[] args);

        #region JS

        /// <summary>
        /// The JavaScript element location comes first, then the id or name.
        /// </summary>
        string UseJSLocationElementByIdDispatchChange(string javascriptElementLocation, string identifier, params string[] args);

        string UseJSLocationElementByNameDispatchChange(string javascriptElementLocation, string identifier, params string[] args);

        /// <summary>
        /// There are seven Dispatch members for each of id and name: change, input, blur,
        /// composition, keyup, keypress and keydown. StringAction has option strings for only three
        /// of them: DispatchChange, DispatchInput and DispatchBlur.
        /// </summary>
        string ElementByIdDispatchChange(string identifier, params string[] args);

        string ElementByIdDispatchInput(string identifier, params string[] args);

        string ElementByIdDispatchBlur(string identifier, params string[] args);

        string ElementByIdDispatchComposition(string identifier, params string[] args);

        string ElementByIdDispatchKeyup(string identifier, params string[] args);

        string ElementByIdDispatchKeypress(string identifier, params string[] args);

        string ElementByIdDispatchKeydown(string identifier, params string[] args);

        string ElementByNameDispatchChange(string identifier, params string[] args);

        string ElementByNameDispatchInput(string identifier, params string[] args);

        string ElementByNameDispatchBlur(string identifier, params string[] args);

        string ElementByNameDispatchComposition(string identifier, params string[] args);

        string ElementByNameDispatchKeyup(string identifier, params string[] args);

        string ElementByNameDispatchKeydown(string identifier, params string[] args);

        string ElementByNameDispatchKeypress(string identifier, params string[] args);

        #endregion JS

        #region ByAngularJS

        string TextBoxByIdSetByValueWithAngularJS(string Identifier, string Value, params string[] args);

        string SelectListByIdSetByValueWithAngularJS(string Identifier, string Value, params string[] args);

        string ElementByTagAndAttributeValueSetText(string tag, string attribute, string attributeValue, string value, int index = 0, params string[] args);

        string ElementByIdSetByValueWithAngularJS(string Identifier, string Value, params string[] args);

        /// <summary>
        /// The index sits between Identifier and Value, as in the text-box index setters.
        /// </summary>
        string ElementByIdAndIndexSetByValueWithAngularJS(string Identifier, int index, string Value, params string[] args);

        /// <summary>
        /// Takes an HTML string directly rather than locating an element, and accepts no options.
        /// </summary>
        string ParseHTMLforNGModel(string OuterHtml);

        bool ElementByTagAndTextExists(string Tag, string identifier, params string[] args);
        bool ElementByTagAndAttributeValueExists(string Tag, string attribute, string value, params string[] args);
        string ElementbyTagAndIdGetText(string Tag, string identifier, params string[] args);
        string ElementByTagAndAttributeValueGetText(string Tag, string attribute, string value, params string[] args);

        #endregion ByAngularJS

        #region jQuery

        void ShowOnboardingMessage(int msgNum);

        string SpanByTextGetId(string identifier, params string[] args);

        string ControlByIdSetByValueUsingJQuery(string Identifier, string Value, params string[] args);
        string ControlByIdReturnSelectionUsingJQuery(string identifier, params string[] args);

        /// <summary>
        /// The one jQuery member with no option strings.
        /// </summary>
        bool ControlByIdExistsUsingJQuery(string Identifier);

        string ControlByIdClickUsingJQuery(string Identifier, params string[] args);

        #endregion jQuery

        #region DialogBox

        /// <summary>
        /// Title is optional and args follows it, so DialogBoxExist(StringAction.Highlight) binds
        /// "Highlight" to Title, not to args. To pass an option, give the title first, as in
        /// DialogBoxExist("Message from webpage", StringAction.Highlight).
        /// </summary>
        bool DialogBoxExist(string Title = "Message from webpage", params string[] args);

        void CloseDialogNoTitle(params string[] args);

        void DismissDialogBox();

        /// <summary>
        /// waitTime defaults to 4, not the 10 the page and frame waits use.
        /// </summary>
        void WaitForDialogBoxAndClose(int waitTime = 4);

        /// <summary>
        /// Has the same trap as DialogBoxExist: a lone option string becomes the title, so pass ""
        /// first before any option.
        /// </summary>
        string GetDialogText(string title = "", params string[] args);

        #endregion DialogBox

        #region Other

        string ElementByIdGetClass(string Identifier, params string[] args);

        string ElementByNameGetClass(string Identifier, params string[] args);

        string ElementByIdGetText(string Identifier, params string[] args);

        string ElementByNameGetText(string Identifier, params string[] args);

        void InjectJQuery();

        string ElementByIdGetAttributeValue(string Identifier, string Attribute, params string[] args);

        #endregion Other

        #region Para

        bool ParaByIdExists(string identifier, params string[] args);

        bool ParaByTextExists(string text, params string[] args);

        #endregion Para

        #region GetData

        string ButtonByTextGetAttribute(string identifier, string attribute, params string[] args);

        #endregion GetData

        #region CustomFunctions

        /// <summary>
        /// defaultValue and maxWait are optional and come before args, so SetListItem(id, value,
        /// StringAction.Highlight) sets defaultValue to "Highlight". Supply defaultValue and
        /// maxWait, for example "No" and 0, before any option string.
        /// </summary>
        void SetListItem(string fieldID, string value, string defaultValue = "No", int maxWait = 0, params string[] args);

        List<string> UnorderedListByGetListItemsText(string id, params string[] args);

        #endregion CustomFunctions
    }

    /// <summary>
    /// Being IDisposable, an implementation can sit in a using block, which calls Dispose when the
    /// block ends, even after an exception.
    /// </summary>
    public interface IOpenWebsite : IDisposable
    {
        void OpenWebsite(CarrierLoginInfo carrierLoginInfo);
    }
    public interface IOpenCarrier : IDisposable
    {
        /// <summary>
        /// PolicyID defaults to "" and uri to null, so OpenWebsite(info) on this interface passes
        /// both defaults.
        /// </summary>
        void OpenWebsite(CarrierLoginInfo carrierLoginInfo, string PolicyID = "", Uri uri = null);
    }

    public interface IWebService
    {
        /// <summary>
        /// Defines the format the application uses to talk to a web service.
        /// </summary>
        /// <returns> This function will return 
        /// json or xml depending on the need.</returns>
        ServiceFormat GetServiceFormat();
    }

    public interface IQuoteCarrier
    {
        string StartQuote();
    }

    /// <summary>
    /// With no explicit values, XML is 0 and JSON is 1, so an unassigned ServiceFormat field reads
    /// as XML.
    /// </summary>
    public enum ServiceFormat
    {
        XML,
        JSON
    }

    /// <summary>
    /// The strings the browser methods return and the option strings they take in args.
    /// </summary>
    public static class StringAction
    {
        /// <summary>
        /// NoPage, NO_PAGE and NOPAGE all hold the same "NoPage" text, so a result compared against
        /// any one of them matches the others too. Const values are copied into calling assemblies
        /// at compile time, so changing one here needs those callers recompiled.
        /// </summary>
        public const string NoPage = "NoPage";
        public const string NO_PAGE = NoPage;
        public const string NOPAGE = NoPage;
        /// <summary>
        /// Unlike the other constants here, this text contains a space.
        /// </summary>
        public const string CLOSED_UNEXPECTEDLY = "Closed Unexpectedly";

        /// <summary>
        /// From here down are the option strings passed in args rather than returned.
        /// </summary>
        public const string Highlight = "Highlight";
        public const string NoRegEx = "NoRegEx";
        public const string UseRegEx = "UseRegEx";
        public const string Password = "Password";
        public const string PressEnter = "PressEnter";
        public const string PressTab = "PressTab";
        public const string SendTab = "SendTab";
        public const string WaitBeforeEnter = "WaitBeforeEnter";
        public const string KeyDown = "KeyDown";
        public const string RealClick = "RealClick";
        public const string NoClick = "NoClick";
        public const string NoWait = "NoWait";
        public const string Change = "Change";
        public const string FireJQChg = "FireJQChg";
        public const string DispatchChange = "DispatchChange";
        public const string DispatchInput = "DispatchInput";
        public const string DispatchBlur = "DispatchBlur";
    }
}
