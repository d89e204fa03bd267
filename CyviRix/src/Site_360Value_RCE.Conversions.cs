/*
 * Converts submitted home details into the choices that a replacement-cost site's forms expect,
 * and adds two page helpers for that site. Most converters take the submitted text and a
 * returnText flag. False gives an option value code and true gives the visible option label, and
 * both branches map the same inputs so the code and label stay paired. Unknown, empty or null
 * input falls to a fixed default in each converter instead of throwing. DivWait blocks while a
 * page blocker is shown, and TextBoxByIdSetValue tries several ways in turn to get a value into an
 * input, logging when every one fails.
 */
using System;
using System.Linq;
using System.Web;
using CyviRix.Automation;

using OpenQA.Selenium.Interactions;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using AngleSharp;
using System.Management;

namespace CyviRix
{
    partial class Site_360Value_RCE : WebSiteRCE
    {
        /// <summary>
        /// Shows a status message, then polls one tick at a time while the div with id
        /// popupMainWindowBlockerText exists. The loop also ends as soon as the global NextSite or
        /// CancelQuoting flag becomes true, so it cannot outlast a skip or a cancel.
        /// </summary>
        private void DivWait()
        {
            infoBox.Update(browser.SafehWnd(), "Waiting while default values retrieved", LogFileName);
            while (browser.DivByIdExists("popupMainWindowBlockerText", "UseRegEx") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false) CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Maps a submitted kitchen grade to a kitchen size. Semi Custom and Custom both give
        /// Large, and any other value, null included, gives Medium. Example: "Designer" returns
        /// ROOM_KITCHEN_XLARGE, or "Extra Large - (18'x12')" when returnText is true.
        /// </summary>
        private string GetKitchens(string Submitted, bool returnText = false)
        {
            if (returnText)
            {
                switch (Submitted)
                {
                    case "Basic":
                        return "Small - (9'x6')";
                    case "Builders Grade":
                        return "Medium - (11'x10')";
                    case "Semi Custom":
                    case "Custom":
                        return "Large - (15'x11')";
                    case "Designer":
                        return "Extra Large - (18'x12')";
                    default:
                        return "Medium - (11'x10')";
                }
            } else
            {
                // Code branch; its case list must stay the same as the label branch above so that
                // a code and its label describe the same size.
                switch (Submitted)
                {
                    case "Basic":
                        return "ROOM_KITCHEN_SMALL";
                    case "Builders Grade":
                        return "ROOM_KITCHEN_MEDIUM";
                    case "Semi Custom":
                    case "Custom":
                        return "ROOM_KITCHEN_LARGE";
                    case "Designer":
                        return "ROOM_KITCHEN_XLARGE";
                    default:
                        return "ROOM_KITCHEN_MEDIUM";
                }
            }
        }
        /// <summary>
        /// Maps a submitted roof material. Asphalt, composite and the superior poured-concrete
        /// construction all share the three-tab composition choice. Clay, barrel, flat and plain
        /// tile share the clay tile choice, and only "Tile-Concrete" gives the concrete tile
        /// choice.
        /// </summary>
        private string GetRoofMaterial(string Submitted, bool returnText = false)
        {
            if (returnText)
            {
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                        return "Composition - 3 Tab Shingle";
                    case "Superior Construction w/Poured Concrete":
                        return "Composition - 3 Tab Shingle";
                    case "Wood Shingle":
                        return "Wood Shingles or Shakes";
                    case "Composite Shingle":
                        return "Composition - 3 Tab Shingle";
                    case "Architectural Shingles":
                        return "Composition - Architectural Shingle";
                    case "Clay Tile":
                    case "Barrel Tile":
                    case "Flat Tile":
                    case "Tile":
                        return "Tile - Clay";
                    case "Tile-Concrete":
                        return "Tile - Concrete";
                    case "Metal":
                        return "Metal - Standing Seam";
                    case "Tar and Gravel":
                        return "Built-up(hot mopped) w/Gravel";
                    // Plain "Poured Concrete" gives built-up without gravel, unlike the superior
                    // poured-concrete case above, which gives three-tab shingle.
                    case "Poured Concrete":
                        return "Built-up(hot mopped) w/o Gravel";
                    case "Rolled Roofing":
                        return "Composition - Roll Roofing";
                    case "Rubber":
                        return "Composition - Impact Resist.Shingle";
                    case "Other":
                        // For Other, the choice depends on the current home: a condo or a flat
                        // roof gets built-up without gravel, and anything else gets three-tab
                        // shingle. This reads ho, so ho must not be null when the input is
                        // "Other".
                        if (ho.StructureType == "Condo" || ho.RoofShape == "Flat")
                            return "Built-up(hot mopped) w/o Gravel";
                        else
                            return "Composition - 3 Tab Shingle";
                    default:
                        return "Composition - 3 Tab Shingle";
                }
            } else
            {
                // Code branch; each case must return the code whose label the branch above returns
                // for the same input, including the condo or flat-roof rule for Other.
                switch (Submitted)
                {
                    case "Asphalt Shingle":
                        return "XT_RC_COMP";
                    case "Superior Construction w/Poured Concrete":
                        return "XT_RC_COMP";
                    case "Wood Shingle":
                        return "XT_RC_W";
                    case "Composite Shingle":
                        return "XT_RC_COMP";
                    case "Architectural Shingles":
                        return "XT_RC_A_COMP";
                    case "Clay Tile":
                    case "Barrel Tile":
                    case "Flat Tile":
                    case "Tile":
                        return "XT_RC_TIL";
                    case "Tile-Concrete":
                        return "XT_RC_TILC";
                    case "Metal":
                        return "XT_RC_MTL";
                    case "Tar and Gravel":
                        return "XT_RC_BUP";
                    case "Poured Concrete":
                        return "XT_RC_BUPNG";
                    case "Rolled Roofing":
                        return "XT_RC_RR";
                    case "Rubber":
                        return "XT_RC_ICOMP";
                    case "Other":
                        if (ho.StructureType == "Condo" || ho.RoofShape == "Flat")
                            return "XT_RC_BUPNG";
                        else
                            return "XT_RC_COMP";
                    default:
                        return "XT_RC_COMP";
                }
            }
        }
        /// <summary>
        /// N/A is treated as Flat and unknown shapes fall back to Gable, in both branches.
        /// </summary>
        private string GetRoofShape(string Submitted, bool returnText = false)
        {
            if (returnText)
            {
                switch (Submitted)
                {
                    case "Gable":
                        return "Gable";
                    case "Hip":
                        return "Hip";
                    case "N/A":
                    case "Flat":
                        return "Flat";
                    default:
                        return "Gable";
                }
            } else
            {
                switch (Submitted)
                {
                    case "Gable":
                        return "XT_RO_G";
                    case "Hip":
                        return "XT_RO_H";
                    case "N/A":
                    case "Flat":
                        return "XT_RO_F";
                    default:
                        return "XT_RO_G";
                }
            }
        }
        /// <summary>
        /// Story counts arrive as text and must match exactly. "1.5" matches, but "1.50" falls to
        /// the 1 Story default. Tri-Level maps to the 3 Stories choice in both branches, while
        /// Bi-Level has its own raised-ranch choice.
        /// </summary>
        private string GetStories(string Submitted, bool returnText = false)
        {
            if (returnText)
            {
                switch (Submitted)
                {
                    case "1":
                        return "1 Story";
                    case "1.5":
                        return "1 ½ Stories (Attic)";
                    case "2":
                        return "2 Stories";
                    case "2.5":
                        return "2 ½ Stories (Attic)";
                    case "3":
                        return "3 Stories";
                    case "4":
                        return "4 Stories";
                    case "Bi-Level":
                        return "Bi-Level (Raised Ranch)";
                    case "Tri-Level":
                        return "3 Stories";
                    default:
                        return "1 Story";
                }
            } else
            {
                // Example: "2.5" returns XT_P_2.5 here and "2 ½ Stories (Attic)" from the label
                // branch.
                switch (Submitted)
                {
                    case "1":
                        return "XT_P_1";
                    case "1.5":
                        return "XT_P_1.5";
                    case "2":
                        return "XT_P_2";
                    case "2.5":
                        return "XT_P_2.5";
                    case "3":
                        return "XT_P_3";
                    case "4":
                        return "XT_P_4";
                    case "Bi-Level":
                        return "XT_P_BI";
                    case "Tri-Level":
                        return "XT_P_3";
                    default:
                        return "XT_P_1";
                }
            }
        }
        /// <summary>
        /// The label branch returns the input unchanged for the five known shapes, so its only
        /// effect is to turn unknown input into the rectangle choice. The code branch maps each
        /// shape by corner count.
        /// </summary>
        private string GetFoundationShape(string Submitted, bool returnText = false)
        {
            if (returnText)
            {
                switch (Submitted)
                {
                    case "4-5 Corners - Square/Rectangle":
                        return "4-5 Corners - Square/Rectangle";
                    case "6-7 Corners - L Shape":
                        return "6-7 Corners - L Shape";
                    case "8-10 Corners - T,U,Z Shape":
                        return "8-10 Corners - T,U,Z Shape";
                    case "11-12 Corners - H or Custom Shape":
                        return "11-12 Corners - H or Custom Shape";
                    case "13+ Corners - Irregular/Complex":
                        return "13+ Corners - Irregular/Complex";
                    default:
                        return "4-5 Corners - Square/Rectangle";
                }
            } else
            {
                switch (Submitted)
                {
                    case "4-5 Corners - Square/Rectangle":
                        return "XT_SH_R";
                    case "6-7 Corners - L Shape":
                        return "XT_SH_L";
                    case "8-10 Corners - T,U,Z Shape":
                        return "XT_SH_U";
                    case "11-12 Corners - H or Custom Shape":
                        return "XT_SH_H";
                    case "13+ Corners - Irregular/Complex":
                        return "XT_SH_I";
                    default:
                        return "XT_SH_R";
                }
            }
        }
        /// <summary>
        /// Returns a 1-based grade number as text; unknown or null grades give "2", the same as
        /// Standard.
        /// </summary>
        private string GetQualityGrade(string Submitted)
        {
            switch (Submitted)
            {
                case "Economy":
                    return "1";
                case "Standard":
                    return "2";
                case "Above Average":
                    return "3";
                case "Custom":
                    return "4";
                case "Premium":
                    return "5";
                default:
                    return "2";
            }
        }
        /// <summary>
        /// Returns the 0-based position of the same grade, always one less than GetQualityGrade for
        /// the same input, default included. Example: Standard gives "1" here and "2" there.
        /// </summary>
        private string GetQualityGradeIndex(string Submitted)
        {
            switch (Submitted)
            {
                case "Economy":
                    return "0";
                case "Standard":
                    return "1";
                case "Above Average":
                    return "2";
                case "Custom":
                    return "3";
                case "Premium":
                    return "4";
                default:
                    return "1";
            }
        }
        /// <summary>
        /// Pairs a list option's position with its value text.
        /// </summary>
        struct QualityGradeOptions
        {
            public int optionIndex { get; set; }
            public string optionValue { get; set; }
        }
        /// <summary>
        /// End townhouses and rowhouses map to attached end units, and center ones to attached
        /// interior units. Condo and apartment map to the multi-family choice. Mobile home shares
        /// the default single family detached choice. The rowhouse cases have no space before the
        /// parenthesis, so "Rowhouse (End Unit)" would fall to the default.
        /// </summary>
        private string GetStructureType(string Submitted, bool returnText = false)
        {
            if (returnText)
            {
                switch (Submitted)
                {
                    case "Single Family":
                        return "Single Family Detached";
                    case "Townhouse (End Unit)":
                    case "Rowhouse(End Unit)":
                        return "Single Family Attached End Unit";
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(Center Unit)":
                        return "Single Family Attached Interior Unit";
                    case "Duplex":
                        return "Two Family (Duplex)";
                    case "Triplex":
                        return "Three Family (Tri-plex)";
                    case "Quadplex":
                        return "Four Family (Four-plex)";
                    case "Condo":
                    case "Apartment":
                        return "Multi-family (unknown # of units)";
                    case "Mobile Home":
                    default:
                        return "Single Family Detached";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Single Family":
                        return "XT_PU_1";
                    case "Townhouse (End Unit)":
                    case "Rowhouse(End Unit)":
                        return "XT_PU_E";
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(Center Unit)":
                        return "XT_PU_I";
                    case "Duplex":
                        return "XT_PU_2";
                    case "Triplex":
                        return "XT_PU_3";
                    case "Quadplex":
                        return "XT_PU_4";
                    case "Condo":
                    case "Apartment":
                        return "XT_PU_MU";
                    case "Mobile Home":
                    default:
                        return "XT_PU_1";
                }
            }
        }
        /// <summary>
        /// Returns an identifier ending in value0 for HO-3, DP-1 and DP-3, and one ending in value1
        /// for HO-6. HO-4 and any other form text are returned unchanged, so the caller gets the
        /// original text when no identifier applies.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                case "DP-1: Dwelling Fire (Basic)":
                    return "xtolform_w[PRI][XT_HOME_TYPE].value0";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return Submitted;
                case "HO-6: Condo Owners Policy":
                    return "xtolform_w[PRI][XT_HOME_TYPE].value1";
                case "DP-3 Dwelling Fire/Renters":
                    return "xtolform_w[PRI][XT_HOME_TYPE].value0";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Frame, stucco frame, every siding and veneer kind, logs and asbestos are all treated as
        /// wood framing. Solid stone gives the solid concrete choice, and Superior or unknown input
        /// gives concrete block.
        /// </summary>
        private string GetWallConstruction(string Submitted, bool returnText = false)
        {
            if (returnText)
            {
                switch (Submitted)
                {
                    case "Concrete Block":
                    case "Concrete Block - Stucco":
                        return "Concrete Block";
                    case "Solid Brick":
                        return "Solid Brick Construction";
                    case "Solid Stone":
                        return "Solid Concrete";
                    case "Frame":
                    case "Frame - Stucco":
                    case "Aluminum Siding":
                    case "Vinyl Siding":
                    case "Wood Siding":
                    case "Hardiplank Siding":
                    case "Masonry Veneer":
                    case "Brick Veneer":
                    case "Stone Veneer":
                        return "Wood Framing";
                    case "Logs":
                    case "Asbestos":
                        return "Wood Framing";
                    case "Superior":
                        return "Concrete Block";
                    default:
                        return "Concrete Block";
                }
            }
            else
            {
                // Code branch; keep its grouping identical to the label branch so that, for
                // example, "Vinyl Siding" gives XT_EWT_FRW here and "Wood Framing" there.
                switch (Submitted)
                {
                    case "Concrete Block":
                    case "Concrete Block - Stucco":
                        return "XT_EWT_BL";
                    case "Solid Brick":
                        return "XT_EWT_SBR";
                    case "Solid Stone":
                        return "XT_EWT_CONC";
                    case "Frame":
                    case "Frame - Stucco":
                    case "Aluminum Siding":
                    case "Vinyl Siding":
                    case "Wood Siding":
                    case "Hardiplank Siding":
                    case "Masonry Veneer":
                    case "Brick Veneer":
                    case "Stone Veneer":
                        return "XT_EWT_FRW";
                    case "Logs":
                    case "Asbestos":
                        return "XT_EWT_FRW";
                    case "Superior":
                        return "XT_EWT_BL";
                    default:
                        return "XT_EWT_BL";
                }
            }
        }

        /// <summary>
        /// Works alongside GetWallConstruction for the same submitted value: that method picks the
        /// wall structure and this one picks the surface. Example: "Brick Veneer" gives wood
        /// framing there and brick veneer here, while "Concrete Block" gives concrete block there
        /// and no separate finish here.
        /// </summary>
        private string GetWallFinish(string Submitted, bool returnText = false)
        {
            if (returnText)
            {
                switch (Submitted)
                {
                    case "Concrete Block":
                        return "None - Included In Ext. Wall Construction";
                    case "Concrete Block - Stucco":
                        return "Stucco - Traditional Hard Coat";
                    case "Solid Brick":
                        return "Brick Veneer";
                    case "Solid Stone":
                        return "Solid Stone";
                    case "Frame":
                    case "Frame - Stucco":
                        // Plain frame and stucco frame both get the hard-coat stucco finish.
                        return "Stucco - Traditional Hard Coat";
                    case "Aluminum Siding":
                        return "Siding - Alum. or Metal";
                    case "Vinyl Siding":
                        return "Siding - Vinyl Shingles";
                    case "Wood Siding":
                        return "Siding - Plywood (Vertical Groove)";
                    case "Hardiplank Siding":
                        return "Siding - Cement Fiber (Clapboard)";
                    case "Masonry Veneer":
                    case "Brick Veneer":
                        return "Brick Veneer";
                    case "Stone Veneer":
                        return "Stone Veneer (Manufactured)";
                    case "Logs":
                        return "Solid Log - Medium (9\"-12\")";
                    case "Asbestos":
                        return "Siding - Hardboard/Masonite";
                    case "Superior":
                        return "None - Included In Ext. Wall Construction";
                    default:
                        return "None - Included In Ext. Wall Construction";
                }
            }
            else
            {
                // Code branch. Plain and stucco concrete block differ here (XT_EWF_N and
                // XT_EWF_STU), although both give concrete block construction.
                switch (Submitted)
                {
                    case "Concrete Block":
                        return "XT_EWF_N";
                    case "Concrete Block - Stucco":
                        return "XT_EWF_STU";
                    case "Solid Brick":
                        return "XT_EWF_BR";
                    case "Solid Stone":
                        return "XT_EWF_SSTN";
                    case "Frame":
                    case "Frame - Stucco":
                        return "XT_EWF_STU";
                    case "Aluminum Siding":
                        return "XT_EWF_AL";
                    case "Vinyl Siding":
                        return "XT_EWF_VLS";
                    case "Wood Siding":
                        return "XT_EWF_T111";
                    case "Hardiplank Siding":
                        return "XT_EWF_FCEM";
                    case "Masonry Veneer":
                    case "Brick Veneer":
                        return "XT_EWF_BR";
                    case "Stone Veneer":
                        return "XT_EWF_STNC";
                    case "Logs":
                        return "XT_EWF_SLOG";
                    case "Asbestos":
                        return "XT_EWF_ASB";
                    case "Superior":
                        return "XT_EWF_N";
                    default:
                        return "XT_EWF_N";
                }
            }
        }
        /// <summary>
        /// Maps a submitted wall type to a garage finish. Plain frame, stucco frame and the masonry
        /// and frame mixes all map to stucco over framing. Superior and unknown values give
        /// concrete block.
        /// </summary>
        private string GetGarageFinish(string Submitted, bool returnText = false)
        {
            if (returnText)
            {
                switch (Submitted)
                {
                    case "Concrete Block":
                        return "Concrete Block";
                    case "Concrete Block - Stucco":
                        return "Stucco - Traditional Hard Coat over Block";
                    case "Solid Brick":
                        return "Brick - Solid Structural (Giant)";
                    case "Solid Stone":
                        return "Stone - Manufactured over Block";
                    case "Frame":
                    case "Masonry 50% - Frame 50%":
                    case "Masonry 75% - Frame 25%":
                    case "Masonry 67% - Frame 33%":
                    case "Frame - Stucco":
                        return "Stucco - Traditional Hard Coat over Framing";
                    case "Aluminum Siding":
                        return "Siding - Aluminum or Metal";
                    // "Wood Framed" has a case only in this label branch; the code branch below
                    // has no such case, so it returns the default BL.
                    case "Wood Framed":
                    case "Vinyl Siding":
                        return "Siding - Vinyl";
                    case "Wood Siding":
                        return "Siding - Plywood (Vertical Groove)";
                    case "Hardiplank Siding":
                        return "Siding - Cement Fiber (Clapboard)";
                    case "Masonry Veneer":
                    case "Brick Veneer":
                        return "Brick Veneer";
                    case "Stone Veneer":
                        return "Stone Veneer (Manufactured)";
                    case "Logs":
                        return "Siding - Log";
                    case "Superior":
                        return "Concrete Block";
                    default:
                        return "Concrete Block";
                }
            }
            else
            {
                // Codes are short and unprefixed, unlike the other converters. Superior shares the
                // default BL with unknown input.
                switch (Submitted)
                {
                    case "Concrete Block":
                        return "BL";
                    case "Concrete Block - Stucco":
                        return "STU_BL";
                    case "Solid Brick":
                        return "SBR";
                    case "Solid Stone":
                        return "CSTN";
                    case "Frame":
                    case "Masonry 50% - Frame 50%":
                    case "Masonry 75% - Frame 25%":
                    case "Masonry 67% - Frame 33%":
                    case "Frame - Stucco":
                        return "STU_FRM";
                    case "Aluminum Siding":
                        return "AL";
                    case "Vinyl Siding":
                        return "V";
                    case "Wood Siding":
                        return "P";
                    case "Hardiplank Siding":
                        return "FC";
                    case "Masonry Veneer":
                    case "Brick Veneer":
                        return "BV";
                    case "Stone Veneer":
                        return "SV";
                    case "Logs":
                        return "LOG";
                    case "Superior":
                    default:
                        return "BL";
                }
            }
        }
        /// <summary>
        /// Car counts arrive as text in half steps from 1 to 8.5; empty, "0" and unknown values are
        /// all treated as 1 car. With returnText the label carries a square-footage band that
        /// depends on primaryInformation. The primary bands are larger: 2 cars is 397 - 576 sq. ft.
        /// there and 321 - 400 sq. ft. otherwise. Without returnText, primaryInformation is ignored
        /// and the count is returned as text.
        /// </summary>
        private string GetGarageCapacity(string Submitted, bool primaryInformation = false, bool returnText = false)
        {
            if (returnText)
            {
                if (primaryInformation)
                {
                    // Bands used when primaryInformation is true; each band starts one square foot
                    // above the end of the one before.
                    switch (Submitted)
                    {
                        case "":
                        case "0":
                        case "1":
                            return "1 Car (Up to 280 sq. ft.)";
                        case "1.5":
                            return "1.5 Car (281 - 396 sq. ft.)";
                        case "2":
                            return "2 Car (397 - 576 sq. ft.)";
                        case "2.5":
                            return "2.5 Car (577 - 672 sq. ft.)";
                        case "3":
                            return "3 Car (673 - 780 sq. ft.)";
                        case "3.5":
                            return "3.5 Car (781 - 884 sq. ft.)";
                        case "4":
                            return "4 Car (885 - 1040 sq. ft.)";
                        case "4.5":
                            return "4.5 Car (1041 - 1144 sq. ft)";
                        case "5":
                            return "5 Car (1145 - 1248 sq. ft.)";
                        case "5.5":
                            return "5.5 Car (1249 - 1404 sq. ft.)";
                        case "6":
                            return "6 Car (1405 - 1512 sq. ft.)";
                        case "6.5":
                            return "6.5 Car (1513 - 1674 sq. ft.)";
                        case "7":
                            return "7 Car (1675 - 1782 sq. ft.)";
                        case "7.5":
                            return "7.5 Car (1783 - 1890 sq. ft.)";
                        case "8":
                            return "8 Car (1891 - 1998 sq. ft.)";
                        case "8.5":
                            return "8.5 Car (1999 - 2160 sq. ft.)";
                        default:
                            return "1 Car (Up to 280 sq. ft.)";
                    }
                }
                else
                {
                    // Bands used when primaryInformation is false; like the primary bands, each
                    // starts one square foot above the end of the one before.
                    switch (Submitted)
                    {
                        case "":
                        case "0":
                        case "1":
                            return "1 Car (Up to 240 sq. ft.)";
                        case "1.5":
                            return "1.5 Car (241 - 320 sq. ft.)";
                        case "2":
                            return "2 Car (321 - 400 sq. ft.)";
                        case "2.5":
                            return "2.5 Car (401 - 520 sq. ft.)";
                        case "3":
                            return "3 Car (521 - 660 sq. ft.)";
                        case "3.5":
                            return "3.5 Car (661 - 748 sq. ft.)";
                        case "4":
                            return "4 Car (749 - 836 sq. ft.)";
                        case "4.5":
                            return "4.5 Car (837 - 968 sq. ft)";
                        case "5":
                            return "5 Car (969 - 1056 sq. ft.)";
                        case "5.5":
                            return "5.5 Car (1057 - 1196 sq. ft.)";
                        case "6":
                            return "6 Car (1197 - 1288 sq. ft.)";
                        case "6.5":
                            return "6.5 Car (1289 - 1426 sq. ft.)";
                        case "7":
                            return "7 Car (1427 - 1518 sq. ft.)";
                        case "7.5":
                            return "7.5 Car (1519 - 1680 sq. ft.)";
                        case "8":
                            return "8 Car (1681 - 1776 sq. ft.)";
                        case "8.5":
                            return "8.5 Car (1777 - 1920 sq. ft.)";
                        default:
                            return "1 Car (Up to 240 sq. ft.)";
                    }
                }
            } else
            {
                // Example: "3.5" returns "3.5", while "", "0" and "9" all return "1".
                switch (Submitted)
                {
                    case "":
                    case "0":
                    case "1":
                        return "1";
                    case "1.5":
                        return "1.5";
                    case "2":
                        return "2";
                    case "2.5":
                        return "2.5";
                    case "3":
                        return "3";
                    case "3.5":
                        return "3.5";
                    case "4":
                        return "4";
                    case "4.5":
                        return "4.5";
                    case "5":
                        return "5";
                    case "5.5":
                        return "5.5";
                    case "6":
                        return "6";
                    case "6.5":
                        return "6.5";
                    case "7":
                        return "7";
                    case "7.5":
                        return "7.5";
                    case "8":
                        return "8";
                    case "8.5":
                        return "8.5";
                    default:
                        return "1";
                }
            }
        }
        /// <summary>
        /// Acts only on a Chrome browser and does nothing for any other. It first sets the value
        /// through the wrapper, and if that call returns the requested value it logs that the value
        /// was already set and stops. Otherwise it tries in turn: setting again, clicking the input
        /// and a matching span, setting through JavaScript, then typing through the keyboard
        /// helper. After each attempt it sends Tab and reads the box back.
        /// </summary>
        private void TextBoxByIdSetValue(string identifier, string value, params string[] args)
        {
            if (browser is AutomateChrome)
            {
                try
                {
                    AutomateChrome ACR = (AutomateChrome)browser;
                    string tempGetValue = ACR.TextBoxByIdSetValue(identifier, value, args);
                    // True when the first set call returned the requested value; in that case the
                    // method logs and returns without any of the attempts below.
                    bool failed = tempGetValue == value;
                    // Looked up once and reused for every Tab press below.
                    IWebElement input = ACR.FindElementById("input", identifier, "NoRegEx");
                    if (failed)
                    {
                        infoBox.Update(ACR.SafehWnd(), "Value " + value + " set already", LogFileName);
                        return;
                    }
                    else
                    {
                        // method 1
                        string textBoxValue = ACR.TextBoxByIdSetValue(identifier, value, args);
                        // A "NoPage" result ends the method silently, with no error log.
                        if (textBoxValue == "NoPage") return;
                        input.SendKeys(Keys.Tab);
                        // Only an empty read-back counts as failure; a box holding some other
                        // value counts as set.
                        failed = String.IsNullOrEmpty(ACR.TextBoxByIdGetValue(identifier, "NoRegEx"));
                        // try and select from the values shown
                        if (failed)
                        {
                            ACR.ClickElement(ACR.FindElementById("input", identifier));
                            // Picks any span whose text contains the value. FindElement throws
                            // when there is none, which jumps to the catch, so the JavaScript and
                            // keyboard attempts are skipped in that case.
                            ACR.ClickElement(ACR._driver.FindElement(By.XPath("//span[contains(text(), \"" + value + "\")]")));
                            input.SendKeys(Keys.Tab);
                            failed = String.IsNullOrEmpty(ACR.TextBoxByIdGetValue(identifier, "NoRegEx"));
                        }
                        // if still not working method 2
                        if (failed)
                        {
                            // Second attempt: sets the value by script; a "NoPage" result again
                            // stops without logging.
                            textBoxValue = ACR.TextBoxByIdSetValueUsingJS(identifier, value, args);
                            if (textBoxValue == "NoPage") return;
                            input.SendKeys(Keys.Tab);
                            failed = String.IsNullOrEmpty(ACR.TextBoxByIdGetValue(identifier, "NoRegEx"));
                        }
                        // if still not working method 3
                        if (failed)
                        {
                            // Last attempt: types the value through the keyboard helper, passing
                            // 0.2 and the caller's arguments.
                            textBoxValue = ACR.TextBoxByIdTypeUsingKeyboard(identifier, value, 0.2, args);
                            if (textBoxValue == "NoPage") return;
                            input.SendKeys(Keys.Tab);
                            failed = String.IsNullOrEmpty(ACR.TextBoxByIdGetValue(identifier, "NoRegEx"));
                        }
                        // Reached with failed still true only when every attempt left the box
                        // empty.
                        if (failed)
                        {
                            Logging.writeLog("ERROR: Failed to set the value " + value + " for textbox with id " + identifier, LogFileName);
                            return;
                        }
                    }

                }
                catch
                {
                    // Any exception from a step, including a missing span or element, ends here
                    // with the same message as the case where every attempt failed.
                    Logging.writeLog("ERROR: Failed to set the value " + value + " for textbox with id " + identifier, LogFileName);
                }
            }
        }
    }
}
