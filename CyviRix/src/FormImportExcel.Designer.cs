using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormImportExcel : Form
    {
        #region Methods

        private void HeaderRowColumnIndexCheck()
        {
            List<string> sMissedHeaders = new List<string>();
            for (int i = 0; i < dgvLeads.Columns.Count; i++)
            {
                if (string.IsNullOrWhiteSpace(dgvLeads?.Columns?[i]?.HeaderText)) { continue; }

                string strHeaderText = dgvLeads.Columns[i].HeaderText.ToUpper().Trim().Replace(" ", "").Replace("_", "");
                if (!strHeaderText.StartsWith("DRIVER") &&
                    !strHeaderText.StartsWith("VEHICLE") &&
                    !strHeaderText.StartsWith("AUTOHOMEINSDRIVER"))
                {
                    switch (strHeaderText)
                    {
                        case "ENTITYTYPE":
                            indexEntityType = i;
                            break;
                        case "ENTITYNAME":
                            indexEntityName = i;
                            break;
                        case "CUSTOMERNAME":
                        case "NAME":
                        case "PRIMARYINSURED":
                        case "FULLNAME":
                        case "INSUREDNAME":
                            indexClientFullName = i;
                            break;
                        case "PREFIX":
                        case "NAMEPREFIX":
                            indexNamePrefix = i;
                            break;
                        case "FIRSTNAMEDINSURED":
                        case "INSUREDFIRSTNAME":
                        case "FIRSTNAME":
                        case "NAMEFIRST":
                        case "APPFIRSTNAME":
                        case "AUTOHOMEINSDRIVER1FIRSTNAME":
                            indexNameFirst = i;
                            break;
                        case "INSUREDMIDDLENAME":
                        case "MIDDLEINITIAL":
                        case "NAMEMIDDLE":
                        case "APPMI":
                            indexNameMiddle = i;
                            break;
                        case "LASTNAMEDINSURED":
                        case "INSUREDLASTNAME":
                        case "LASTNAME":
                        case "NAMELAST":
                        case "APPLASTNAME":
                            indexNameLast = i;
                            break;
                        case "SUFFIX":
                        case "NAMESUFFIX":
                            indexNameSuffix = i;
                            break;
                        case "DATEOFBIRTH":
                        case "APPBIRTHDATE":
                        case "DOB":
                            indexDOB = i;
                            break;
                        case "GENDER":
                            indexGender = i;
                            break;
                        case "MARITALSTATUS":
                            indexMaritalStatus = i;
                            break;
                        case "EDUCATIONLEVEL":
                            indexEducationLevel = i;
                            break;
                        case "INDUSTRY":
                            indexIndustry = i;
                            break;
                        case "OCCUPATION":
                        case "APPOCCUPATION":
                            indexOccupation = i;
                            break;
                        case "CREDITPERMISSION":
                            indexCreditPermission = i;
                            break;
                        case "ASSUMEDCREDITRATING":
                        case "CREDITRATING":
                        case "ASSUMEDCREDITSCORE":
                        case "ASUMEDCREDITSCORE":
                            indexAssumedCreditScore = i;
                            break;
                        case "INSUREDHOMEPHONE":
                        case "PRIMARYPHONE":
                        case "CUSTOMERPHONEHOME":
                        case "PHONEHOME":
                        case "HOMEPHONE":
                        case "HPHONE":
                        case "PHONEPRIMARY":
                        case "PHONEDAY":
                        case "PHONE":
                            indexPhoneNumber = i;
                            break;
                        case "WORKPHONE":
                        case "INSUREDWORKPHONE":
                        case "CUSTOMERPHONEWORK":
                        case "PHONEWORK":
                        case "WPHONE":
                        case "PHONESECONDARY":
                        case "PHONEEVENING":
                        case "PHONENUMBERALT":
                            indexPhoneNumberAlt = i;
                            break;
                        case "CELLPHONE":
                        case "CPHONE":
                        case "CELL":
                        case "INSUREDALTORCELLPHONE":
                        case "PHONECELL":
                        case "MOBILEPHONE":
                            indexPhoneCell = i;
                            break;
                        case "PRIMARYEMAIL":
                        case "EMAILADDRESS":
                        case "EMAIL":
                            indexEmailAddress = i;
                            break;
                        case "MAILINGADDRESS1":
                        case "INSUREDADDRESS":
                        case "INSUREDADDRESS1":
                        case "MAILADDRESS1":
                        case "ADDRESS":
                        case "MAILINGADDRESS":
                        case "MAILINGADDRESSLINE1":
                        case "M-ADDR":
                            indexAddress = i;
                            break;
                        case "ADDRESS1":
                            if (indexAddress == -1) { goto case "MAILINGADDRESS1"; }
                            goto case "PROPERTYADDRESSLINE1";
                        case "INTERNATIONAL":
                            indexInternational = i;
                            break;
                        case "MAILINGADDRESS2":
                        case "INSUREDADDRESS2":
                        case "MAILADDRESS2":
                        case "ADDRESS2":
                            indexAddress2 = i;
                            break;
                        case "MAILINGCITY":
                        case "INSUREDCITY":
                        case "MAILCITY":
                        case "MAILINGADDRESSCITY":
                        case "M-CITY":
                            indexCity = i;
                            break;
                        case "CITY":
                            if (txtSheetName.Text.ToUpper() == "FSR")
                            {
                                indexPropertyCity = i;
                            }
                            else
                            {
                                indexCity = i;
                            }
                            break;
                        case "CITY1":
                            if (indexCity == -1) { goto case "CITY"; }
                            goto case "PROPERTYCITY";
                        case "MAILINGSTATE":
                        case "INSUREDSTATE":
                        case "MAILSTATE":
                        case "STATE":
                        case "MAILINGADDRESSSTATE":
                        case "M-STATE":
                            indexState = i;
                            break;
                        case "STATE1":
                            if (indexState == -1) { goto case "MAILINGSTATE"; }
                            goto case "PROPERTYSTATE";
                        case "PROVINCE":
                            indexProvince = i;
                            break;
                        case "COUNTRY":
                            indexCountry = i;
                            break;
                        case "MAILINGZIP":
                        case "INSUREDZIP":
                        case "MAILZIP":
                        case "ZIPCODE":
                        case "MAILINGADDRESSZIP":
                        case "M-ZIP":
                            indexZip = i;
                            break;
                        case "ZIP":
                            if (txtSheetName.Text.ToUpper() == "FSR")
                            {
                                indexPropertyZip = i;
                            }
                            else
                            {
                                indexZip = i;
                            }
                            break;
                        case "ZIP1":
                            if (indexZip == -1) { goto case "ZIP"; }
                            goto case "PROPERTYZIP";
                        case "COAPPPREFIX":
                        case "ADDITIONALINSUREDPREFIX":
                        case "COAPPLICANTNAMEPREFIX":
                        case "COAPPLICANTPREFIX":
                            indexCoAppNamePrefix = i;
                            break;
                        case "ADDITIONALINSUREDFIRSTNAME":
                        case "COAPPFIRSTNAME":
                        case "COAPPLICANTNAMEFIRST":
                            indexCoAppNameFirst = i;
                            break;
                        case "COAPPMIDDLEINITIAL":
                        case "COAPPLICANTMIDDLEINITIAL":
                        case "COAPPLICANTNAMEMIDDLE":
                        case "COAPPMI":
                            indexCoAppNameMiddle = i;
                            break;
                        case "ADDITIONALINSUREDLASTNAME":
                        case "COAPPLASTNAME":
                        case "COAPPLICANTNAMELAST":
                        case "CO-APP":
                            indexCoAppNameLast = i;
                            break;
                        case "COAPPSUFFIX":
                        case "ADDITIONALINSUREDSUFFIX":
                        case "COAPPLICANTNAMESUFFIX":
                        case "COAPPLICANTSUFFIX":
                            indexCoAppNameSuffix = i;
                            break;
                        case "COAPPLICANTRELATIONSHIP":
                        case "RELATIONSHIPTOINSURED":
                            indexCoAppRelationshipToInsured = i;
                            break;
                        case "COAPPDOB":
                        case "COAPPLICANTDATEOFBIRTH":
                        case "COAPPBIRTHDATE":
                            indexCoAppDOB = i;
                            break;
                        case "COAPPLICANTGENDER":
                            indexCoAppGender = i;
                            break;
                        case "COAPPLICANTMARITALSTATUS":
                            indexCoAppMaritalStatus = i;
                            break;
                        case "COAPPLICANTEDUCATIONLEVEL":
                            indexCoAppEducationLevel = i;
                            break;
                        case "COAPPLICANTINDUSTRY":
                            indexCoAppIndustry = i;
                            break;
                        case "COAPPLICANTOCCUPATION":
                        case "COAPPOCCUPATION":
                            indexCoAppOccupation = i;
                            break;
                        case "NOTES":
                            indexNotes = i;
                            break;
                        case "OVERVIEWNOTES":
                            indexOverviewNotes = i;
                            break;
                        case "POLICYTYPE":
                        case "POLICYFORM":
                        case "POLICY FORM":
                        case "LOB":
                        case "FORMTYPE":
                        case "FORM TYPE":
                        case "FORM":
                        case "HOMEFORMTYPE":
                            indexFormType = i;
                            break;
                        case "PROPERTYADDRESSLINE1":
                        case "PROPERTYADDRESS1":
                        case "PROPERTYADDRESS":
                        case "CURRENTADDRESSLINE1":
                        case "ADDR":
                            indexPropertyAddress = i;
                            break;
                        case "PROPERTYADDRESSLINE2":
                        case "PROPERTYADDRESS2":
                        case "ADDRESS21":
                            indexPropertyAddress2 = i;
                            break;
                        case "PROPERTYCITY":
                        case "CURRENTADDRESSCITY":
                            indexPropertyCity = i;
                            break;
                        case "PROPERTYSTATE":
                        case "CURRENTADDRESSSTATE":
                        case "HOMERATINGSTATE":
                            indexPropertyState = i;
                            break;
                        case "PROPERTYZIP":
                        case "PROPERTYZIPCODE":
                        case "CURRENTADDRESSZIP":
                            indexPropertyZip = i;
                            break;
                        case "COUNTY":
                            indexPropertyCounty = i;
                            break;
                        case "PROPERTYCOUNTY":
                        case "HOMECOUNTY":
                        case "COUNTY1":
                            if ((indexPropertyCounty != -1) && (indexMailingCounty == -1))
                            {
                                indexMailingCounty = indexPropertyCounty;
                            }
                            indexPropertyCounty = i;
                            break;
                        case "WITHINCITYLIMITS":
                        case "ISRISKWITHINCITYLIMITS":
                        case "INCITYLIMITS":
                        case "DWELLING LOCATION":
                            indexWithInCityLimits = i;
                            break;
                        case "NEWPURCHASE":
                            indexNewPurchase = i;
                            break;
                        case "PURCHASEPRICE":
                            indexPurchasePrice = i;
                            break;
                        case "USAGE":
                        case "USAGETYPE":
                        case "PRIMARY/SECONDARY":
                        case "HOMEUSE":
                            indexUsageType = i;
                            break;
                        case "RENTALTERM":
                            indexRentalTerm = i;
                            break;
                        case "MONTHSOWNEROCCUPIED":
                        case "MNTHSOWNEROCC":
                        case "OCCUPIEDBY":
                        case "OCCUPANCY":
                        case "HOMEOCCUPIEDBY":
                            indexMonthsOwnerOccupied = i;
                            break;
                        case "PURCHASEDATE":
                            indexPurchaseDate = i;
                            break;
                        case "DISTTOSHORE":
                        case "DISTANCETOSHORE":
                        case "MILESTOCOAST":
                            indexMilesToCoast = i;
                            break;
                        case "BCEGCODE":
                        case "BCEGS":
                        case "BCEG":
                        case "BUILDINGCODEGRADE":
                        case "BUILDINGCODEEFFECTIVENESSGRADING":
                            indexBCEGS = i;
                            break;
                        case "TERRITORY":
                            indexTerritory = i;
                            break;
                        case "FLOODZONE":
                        case "FLOODZONEDETAIL":
                        case "FEMAFLOODZONE":
                            indexFloodZone = i;
                            break;
                        case "PROTECTIONCLASS":
                        case "PC":
                            indexProtectionClass = i;
                            break;
                        case "WINDPOOL":
                        case "INWINDPOOL":
                        case "EXWINDPOOL":
                        case "WINDONLYELIGIBLE":
                            indexWindOnlyEligible = i;
                            break;
                        case "YEARBUILT":
                        case "YEARHOMEBUILT":
                        case "YEARHOME":
                        case "YOC":
                        case "YEAR":
                            indexYearBuilt = i;
                            break;
                        case "RESIDENCETYPE":
                        case "STRUCTURETYPE":
                        case "STRUCTURE":
                        case "TYPEOFRISK":
                        case "COVERAGESTRUCTURE":
                            indexStructuretype = i;
                            break;
                        case "NUMBEROFFAMILIES":
                        case "FAMILIES":
                        case "#OFFAMILIES":
                            indexNumberOfFamilies = i;
                            break;
                        case "NUMBEROFSTORIES":
                        case "NUMSTORIES":
                        case "STORIES":
                            indexStories = i;
                            break;
                        case "FLOORUNITON":
                        case "FLOOR":
                        case "FLOORUNITLOCATEDON":
                            indexFloorUnitIsOn = i;
                            break;
                        case "NUMBEROFUNITSINBUILDING":
                        case "APARTMENTS":
                        case "NUMBEROFUNITS":
                        case "UNITSINBUILDING":
                            indexUnits = i;
                            break;
                        case "TOTALLIVINGAREASQFEET":
                        case "SQFEETTOTAL":
                        case "SQFT":
                        case "SQFEET":
                        case "SQUAREFEET":
                        case "TOTALSQFT":
                        case "TOTAL SQ FT":
                        case "TOTAL SQFT":
                        case "TOTALSQUAREFEET":
                            indexSquareFeet = i;
                            break;
                        case "CONSTRUCTION":
                        case "CONSTTYPE":
                        case "CONSTRUCTIONTYPE":
                        case "WALLTYPE":
                        case "CONSTR":
                            indexWallConstructionType = i;
                            break;
                        case "MASONRY":
                        case "WALLCONSTRUCTION":
                            indexWallConstruction = i;
                            break;
                        case "CONSTRUCTIONPERCENT":
                            indexConstructionPercent = i;
                            break;
                        case "MASONRYCONSTRUCTION":
                            indexMasonryConstruction = i;
                            break;
                        case "FRAMECONSTRUCTION":
                            indexFrameConstruction = i;
                            break;
                        case "NUMBERUNITSINFIREDIVISION":
                        case "UNITSINFIREDIVISIONS":
                        case "WALLSINFIREUNIT":
                        case "UNITSINFIREWALL":
                            indexUnitsInFirewall = i;
                            break;
                        case "FOUNDATION":
                        case "FOUNDATIONTYPE":
                            indexFoundation = i;
                            break;
                        case "BASEMENTPERCENTFINISHED":
                            indexBasementPercentFinished = i;
                            break;
                        case "ROOFSHAPE":
                            indexRoofShape = i;
                            break;
                        case "PORTIONOFROOFFLAT":
                        case "FLATROOFPORTION":
                        case "ROOFPORTIONFLAT":
                            indexPortionOfRoofFlat = i;
                            break;
                        case "ROOFMATERIAL":
                        case "ROOFTYPE":
                            indexRoofMaterial = i;
                            break;
                        case "POOL":
                        case "HASPOOL":
                        case "POOLTYPE":
                        case "SWIMMINGPOOL":
                            indexPool = i;
                            break;
                        case "SCREENEDENCLOSURESQFT":
                        case "SCREENEDENCLOSURESQUAREFEET":
                            indexScreenedEnclosureSqFt = i;
                            break;
                        case "OVERPOOL":
                        case "POOLSCREENEDENCLOSURE":
                            indexScreenedEnclosureOverPool = i;
                            break;
                        case "SCREENEDENCLOSURECOVERAGEAMOUNT":
                        case "SCREENEDCOVERAGE":
                            indexScreenedEnclosureCoverageAmt = i;
                            break;
                        case "POOLFENCEDORSCREENED":
                        case "POOLFENCE":
                            indexPoolFencedOrScreened = i;
                            break;
                        case "HASPOOLDIVINGBOARD":
                        case "DIVINGBOARDSLIDE":
                        case "DIVINGBOARD":
                        case "POOLDIVINGBOARDSLIDE":
                            indexDivingBoardSlide = i;
                            break;
                        case "JACUZZI":
                            indexJacuzzi = i;
                            break;
                        case "HOTTUB":
                            indexHotTub = i;
                            break;
                        case "ISUNDERCONSTRUCTION":
                        case "UNDERCONSTRUCTION":
                            indexUnderConstruction = i;
                            break;
                        case "UNDERRENOVATION":
                            indexUnderRenovation = i;
                            break;
                        case "ROOFYEAR":
                        case "UPDATEROOFYEAR":
                        case "YEARROOFUPDATE":
                        case "RENOYEARROOF":
                        case "AGEOFROOF":
                        case "ROOFUPDATEYEAR":
                        case "ROOFINGYEARUPDATED":
                            indexUpdateYearRoof = i;
                            break;
                        case "ROOFUPDATETYPE":
                        case "UPDATEROOFTYPE":
                            indexRoofTypeUpdate = i;
                            break;
                        case "PLUMBINGUPDATETYPE":
                        case "PLUMBINGTYPE":
                            indexPlumbingTypeUpdate = i;
                            break;
                        case "PLUMBINGYEAR":
                        case "PLUMBINGUPDATEYEAR":
                        case "PLUMBINGUPDATEPARTIAL":
                            indexUpdateYearPlumbing = i;
                            break;
                        case "ELECTRICUPDATETYPE":
                        case "ELECTRICALTYPE":
                            indexElectricalUpdate = i;
                            break;
                        case "ELECTRICALYEAR":
                        case "ELECTRICALUPDATEYEAR":
                        case "WIRINGUPDATEYEAR":
                        case "RENOYEARWIRING":
                        case "ELECTRICALUPDATEPARTIAL":
                        case "WIRINGYEARUPDATED":
                            indexUpdateYearWiring = i;
                            break;
                        case "HEATINGUPDATETYPE":
                        case "HEATINGTYPE":
                        case "PRIMARYHEATSOURCE":
                            indexPrimaryHeatSource = i;
                            break;
                        case "HEATYEAR":
                        case "HEATINGUPDATEYEAR":
                        case "RENOYEARHEAT":
                        case "HEATUPDATEYEAR":
                        case "HEATINGYEARUPDATED":
                            indexUpdateYearHeat = i;
                            break;
                        case "WATERHEATERYEAR":
                            indexWaterHeaterYear = i;
                            break;
                        case "COVERAGEADWELLING":
                        case "COVERAGEA":
                        case "COVA":
                        case "CVGA":
                        case "VALUEOFHOME":
                        case "COVALIMIT":
                        case "COVADWELLING":
                        case "DWELLING":
                            indexCoverageA = i;
                            break;
                        case "COVERAGEBOTHERSTRUCTURESAMOUNT":
                        case "COVERAGEB":
                        case "COVB":
                        case "OTHERSTRUCTURES":
                        case "CVGB":
                        case "COVBOTHERSTRUCTURES":
                            indexCoverageB = i;
                            break;
                        case "COVERAGEBPERCENT":
                        case "COVERAGEBOTHERSTRUCTURESPERCENT":
                            indexCoverageBPercent = i;
                            break;
                        case "COVERAGECPERSONALPROPERTYAMOUNT":
                        case "COVERAGEC":
                        case "COVC":
                        case "CVGC":
                        case "CONTENTS":
                        case "COVCPERSONALPROPERTY":
                        case "PERSONALPROPERTY":
                            indexCoverageC = i;
                            break;
                        case "COVERAGECPERCENT":
                            indexCoverageCPercent = i;
                            break;
                        case "COVERAGEDLOSSOFUSE":
                        case "COVERAGED":
                        case "COVD":
                        case "CVGD":
                        case "LOSSOFUSE":
                        case "COVDLOSSOFUSE":
                            indexCoverageD = i;
                            break;
                        case "COVERAGEDPERCENT":
                            indexCoverageDPercent = i;
                            break;
                        case "COVERAGEEPERSONALLIABILITYAMOUNT":
                        case "LIABILITY":
                        case "COVERAGEE":
                        case "CVGE":
                        case "COVE":
                        case "COVELIMIT":
                        case "COVEPERSONALLIABILITY":
                        case "PERSONALLIABILITY":
                            indexLiability = i;
                            break;
                        case "COVERAGEFMEDICALPAYMENTAMOUNT":
                        case "COVERAGEMEDICALPAYMENTAMOUNT":
                        case "MEDPAY":
                        case "MEDICAL":
                        case "COVERAGEF":
                        case "CVGF":
                        case "COVF":
                        case "COVFMEDPAYMENTS":
                        case "MEDICALPAYMENTS":
                            indexMedPay = i;
                            break;
                        case "ISWINDCOVERAGEEXCLUDED":
                        case "XWIND":
                        case "WINDHAILINDICATOR":
                        case "WINDPOLICY":
                        case "EXCLUDEWIND":
                        case "WINDEXCLUSION":
                            indexEXWind = i;
                            break;
                        case "HURRICANEDEDUCTIBLEPERCENT":
                        case "DEDHURRICANE":
                        case "HURRICANEDEDUCTIBLE":
                        case "HURRICANEDED":
                        case "HURRICANE":
                        case "HURRDED":
                            indexHurricaneDeductible = i;
                            break;
                        case "DEDWINDHAIL":
                        case "WINDSTORMDEDUCTIBLE":
                        case "WINDHAILDEDUCTIBLE":
                            indexWindHail = i;
                            break;
                        case "AOP":
                        case "AOPDED":
                        case "DEDAOP":
                        case "AOPOROWDEDUCTIBLE":
                        case "ALLOTHERPERIL":
                        case "ALLOTHERPERILS":
                        case "ALLPERILDEDUCTIBLE":
                        case "ALLPERILSDEDUCTIBLE":
                        case "ALLOTHERPERILDEDUCTIBLE":
                        case "ALLOTHERPERILSDEDUCTIBLE":
                        case "DEDALLOTHERPERILS":
                        case "AOPDEDUCTIBLE":
                            indexAOP = i;
                            break;
                        case "CURRENTLYINSURED":
                            indexCurrentlyInsured = i;
                            break;
                        case "LAPSES":
                        case "ANYLAPSES":
                            indexLapses = i;
                            break;
                        case "PRIORLIABILITYLIMITS":
                            indexPriorLiabilityLimits = i;
                            break;
                        case "PRIORCARRIER":
                        case "COMPANY":
                        case "HOMEPRIORCARRIER":
                        case "CURRENTCARRIER":
                        case "COMPANYNAME":
                            indexCurrentCarrier = i;
                            break;
                        case "RISKID":
                        case "POLICY#":
                        case "POLICYNUMBER":
                        case "POLPOLICYNUM":
                        case "POLICYID":
                        case "CURRENTPOLICYNUMBER":
                            indexCurrentPolicyNumber = i;
                            break;
                        case "POLICYIDFROMNAMELIST":
                            if (indexCurrentPolicyNumber == -1)
                                indexCurrentPolicyNumber = i;
                            break;
                        case "CURRENTANNUALPREMIUM":
                        case "PREMIUM":
                        case "PREMIUMTOTAL":
                        case "TOTALPREMIUM":
                        case "HOMEPRIORPREMIUM":
                            indexCurrentAnnualPremium = i;
                            break;
                        case "EFFECTIVEDATE":
                        case "DATEEFFECTIVE":
                        case "EFFECTIVE":
                        case "EFFDATE":
                        case "HOMEEFFECTIVEDATE":
                        case "POLICYEFFECTIVEDATE":
                            indexPolicyEffectiveDate = i;
                            break;
                        case "EXPIRATIONDATE":
                        case "EXPDT":
                        case "DATEEXPIRE":
                        case "EXPIRATION":
                        case "EXPDATE":
                        case "HOMEPRIOREXPIRATIONDATE":
                        case "PROPERTYCURRENTPOLICYEXPDATE":
                        case "CURRENTPOLICYEXPIRATIONDATE":
                            indexCurrentPolicyExpirationDate = i;
                            break;
                        case "MORTGAGE":
                            indexMortgage = i;
                            break;
                        case "BILLTO":
                            indexBillTo = i;
                            break;
                        case "NUMOFCLAIMS":
                        case "CATCLAIMS":
                        case "CLAIMS":
                        case "PREVIOUSCLAIMS":
                            indexClaims = i;
                            break;
                        case "CLAIMNOTES":
                        case "CLAIMSINFO":
                            indexClaimNotes = i;
                            break;
                        case "LUXURYITEMS":
                            indexLuxuryItems = i;
                            break;
                        case "HAVEWINDMITFORM":
                            indexHaveWindMitForm = i;
                            break;
                        case "ROOFCOVER":
                        case "ROOFCOVERING":
                            indexRoofCover = i;
                            break;
                        case "ROOFDECKATTACH":
                        case "ROOFDECKATTACHMENT":
                        case "ROOFDECK":
                            indexRoofDeckAttachment = i;
                            break;
                        case "ROOFTOWALLATTACH":
                        case "ROOFWALLCONNECTION":
                        case "ROOFWALLATTACH":
                        case "ROOFWALL":
                            indexRoofWallConnection = i;
                            break;
                        case "SECONDARYWATERRESISTANCE":
                        case "SWR":
                            indexSecondaryWater = i;
                            break;
                        case "OPENINGPROTECTION":
                        case "OP":
                        case "STORMSHUTTERS":
                            indexOpeningProtection = i;
                            break;
                        case "OPENINGPROTECTIONA3":
                            indexOpeningProtectionA3 = i;
                            break;
                        case "TERRAIN":
                            indexTerrain = i;
                            break;
                        case "FBCWINDSPEED":
                        case "FBCWINDSPEEDLOCATION":
                        case "WINDSPEED":
                        case "WINDSPEEDDESIGN":
                        case "FBCWINDDESIGN":
                        case "FBCWINDSPEEDDESIGN":
                        case "WINDDESIGN":
                            indexWindSpeedDesign = i;
                            break;
                        case "BUILDINGCODE":
                            indexBuildingCode = i;
                            break;
                        case "INSPECTIONCOMPANYNAME":
                        case "WINDMITINSPECTIONCOMPANY":
                            indexInspectionCompanyName = i;
                            break;
                        case "INSPECTORFIRSTNAME":
                            indexInspectorFirstName = i;
                            break;
                        case "INSPECTORLASTNAME":
                            indexInspectorLastName = i;
                            break;
                        case "INSPECTORNAME":
                        case "WINDMITINSPECTORNAME":
                            indexInspectorName = i;
                            break;
                        case "INSPECTORNUMBER":
                        case "INSPECTORLICENSENUMBER":
                        case "WINDMITINSPECTORLICENSENUMBER":
                            indexInspectorLicenseNumber = i;
                            break;
                        case "INSPECTIONCOMPANYDATE":
                        case "WINDMITINSP":
                        case "INSPECTIONDATE":
                        case "WINDMITINSPECTIONDATE":
                            indexInspectionDate = i;
                            indexInspectionDate = i;
                            break;
                        case "BURGLARALARMTYPE":
                        case "PROTECTIONDEVICEBURGLAR":
                        case "BURGLAR":
                        case "BURGLARALARM":
                        case "PROTECTIONDEVICE-BURGLAR":
                            indexBurglarAlarm = i;
                            break;
                        case "FIREALARMTYPE":
                        case "PROTECTIONDEVICEFIRE":
                        case "PROTECTIONDEVICE-FIRE":
                        case "FIRE":
                        case "FIREALARM":
                        case "CENTRALALARM":
                            indexFireAlarm = i;
                            break;
                        case "DISTANCEFROMFIRESTATIONMI":
                        case "MILESFIRESTATION":
                        case "DISTANCETOSTATION":
                        case "FIRESTATION":
                        case "DISTANCETOFIRESTATION(MILES)":
                            indexMilesToFireStation = i;
                            break;
                        case "DISTANCEFROMFIREHYDRANTFT":
                        case "FEETFIREHYDRANT":
                        case "DISTANCETOHYDRANT(IFNEEDED)":
                        case "DISTANCETOHYDRANT":
                        case "DISTANCETOFIREHYDRANT(FEET)":
                        case "FIREHYDRANT":
                            indexFeetToHydrant = i;
                            break;
                        case "SPRINKLERSYSTEMTYPE":
                        case "FIRESPRINKLER":
                        case "SPRINKLER":
                        case "SPRINKLERS":
                        case "SPRINKLERSYSTEM":
                            indexSprinklers = i;
                            break;
                        case "SECUREDCOMMUNITY":
                        case "GATEDCOMMUNITY":
                            indexSecuredCommunity = i;
                            break;
                        case "BUSINESSONPREMISES":
                        case "DAYCARE":
                        case "ISBUSINESSCONDUCTED":
                        case "ISDAYCARE":
                            indexBusinessOnPremises = i;
                            break;
                        case "SUBDIVISION":
                            indexSubdivision = i;
                            break;
                        case "PROTECTEDSUBDIVISION":
                            indexProtectedSubdivision = i;
                            break;
                        case "FIREEXTINGUISHER":
                        case "FIREEXT":
                        case "EXTINGUISHER":
                            indexFireExtinguisher = i;
                            break;
                        case "DEADBOLTS":
                        case "DEADBOLT":
                            indexDeadbolts = i;
                            break;
                        case "HASVICIOUSANIMALS":
                        case "DOGS":
                        case "DOGLIABILITY":
                            indexAnimalLiability = i;
                            break;
                        case "EPOLICY":
                            indexEPolicy = i;
                            break;
                        case "EQUIPMENT":
                        case "EQUIPMENTBREAKDOWN":
                            indexEquipmentBreakdown = i;
                            break;
                        case "FOUNDATIONWATERDAMAGECOVERAGE":
                            indexFoundationWaterDamage = i;
                            break;
                        case "FLOODENDORSEMENT":
                            indexFloodEndorsement = i;
                            break;
                        case "HARDIPLANK":
                        case "HARDIPLANKSIDING":
                            indexHardiplank = i;
                            break;
                        case "IDTHEFT":
                        case "IDENTITYTHEFT":
                            indexIdentityTheft = i;
                            break;
                        case "INCREASEREPLACEMENTCOSTONDWELLING":
                            indexIncreaseReplacementCostOnDwelling = i;
                            break;
                        case "OPENWATEREXPOSURE":
                        case "OPENWATER":
                            indexOpenWaterExposure = i;
                            break;
                        case "PERSONALINJURYCOVERAGE":
                            indexPersonalInjuryCoverage = i;
                            break;
                        case "PERSONALPROPERTYREPLACEMENTCOST":
                        case "ENDHO0490":
                        case "COVERAGECLOSSSETTLEMENT":
                        case "PPRC":
                        case "OPTIONALPERSONALPROPERTYREPLACEMENTCOST":
                            indexPersonalPropReplacementcost = i;
                            break;
                        case "REFRIGERATED":
                        case "REFRIGERATEDCONTENTS":
                            indexRefrigeratedContents = i;
                            break;
                        case "SERVICELINE":
                            indexServiceLine = i;
                            break;
                        case "SMOKERS":
                            indexSmokers = i;
                            break;
                        case "SINKHOLELOSSCOV":
                        case "SINKHOLELOSSCOVERAGE":
                        case "SINKHOLE":
                        case "SINKHOLECOVERAGE":
                            indexSinkhole = i;
                            break;
                        case "THEFTVANDALISM":
                        case "VANDALISM":
                        case "THEFTANDVANDALISM":
                        case "THEFT":
                            indexTheftVandalism = i;
                            break;
                        case "WATERDAMAGEEXCLUSION":
                            indexWaterDamageExclusion = i;
                            break;
                        case "WOODSTOVE":
                        case "WOODBURNINGSTOVE":
                            indexWoodStoves = i;
                            break;
                        case "COVERAGEORDINANCELAWLIMITOFLIABILITY":
                        case "ENDLAWORDINANCE":
                        case "ORDLAWINCREASEDLIABILITY":
                        case "ORDLAW":
                        case "ORDORLAW":
                        case "ORDINANCEORLAW":
                        case "OOL":
                        case "INCREASED(25%)ORDINANCEORLAW":
                        case "ADDITIONLAWORDINANCE":
                        case "ORDINANCEANDLAW":
                            indexOrdinanceLaw = i;
                            break;
                        case "ORDINANCEORLAW10%":
                            indexOrdinanceLaw10 = i;
                            break;
                        case "COVERAGEMOLDPROPERTYAMOUNT":
                        case "MOLDPROPERTY":
                        case "MOLD":
                        case "FUNGI":
                        case "FUNGUSMOLD":
                        case "LIMITEDFUNGICOVERAGE":
                            indexFungusMold = i;
                            break;
                        case "LOSSASSESSMENTCOVERAGE":
                        case "LOSSASSESSMENT":
                            indexLossAssessmentCoverage = i;
                            break;
                        case "ACCREDITEDBUILDER":
                            indexAccreditedBuilder = i;
                            break;
                        case "ACCREDITEDBUILDERNAME":
                            indexAccreditedBuilderName = i;
                            break;
                        case "WATERBACKUPANDSUMPOVERFLOW":
                        case "WATERBACKUP":
                            indexWaterBackUp = i;
                            break;
                        case "WATERBACKUPAMOUNT":
                            indexWaterBackUpAmount = i;
                            break;
                        case "ROOFLOSSSETTLEMENT":
                            indexRoofLossSettlement = i;
                            break;
                        case "ASIPROGRESSIVEAUTODISCOUNT":
                            indexASIProgressiveAutoDiscount = i;
                            break;
                        case "KITCHENTYPE":
                        case "KITCHEN1TYPE":
                            indexKitchenType = i;
                            break;
                        case "KITCHENCOUNT":
                        case "KITCHEN1COUNT":
                        case "COUNTOFKITCHENS":
                            indexKitchenCount = i;
                            break;
                        case "BATHROOM1TYPE":
                            indexFullBathType = i;
                            break;
                        case "BATHROOM1COUNT":
                        case "BATHS":
                            indexFullBathCount = i;
                            break;
                        case "BATHROOM2TYPE":
                            indexHalfBathType = i;
                            break;
                        case "BATHROOM2COUNT":
                            indexHalfBathCount = i;
                            break;
                        case "GARAGETYPE":
                            indexGarageType = i;
                            break;
                        case "GARAGECAPACITY":
                            indexGarageCapacity = i;
                            break;
                        case "GARAGESQUAREFEET":
                            indexGarageSquareFeet = i;
                            break;
                        case "CENTRALHEATANDAIR":
                            indexCentralHeatAndAir = i;
                            break;
                        case "FIREPLACES":
                            indexFirePlaces = i;
                            break;
                        case "WOODSTOVES":
                        case "STOVES":
                            indexWoodStoves = i;
                            break;
                        case "CARPET":
                            indexCarpet = i;
                            break;
                        case "HARDWOOD":
                            indexHardwood = i;
                            break;
                        case "TILE":
                            indexTile = i;
                            break;
                        case "VINYL":
                            indexVinyl = i;
                            break;
                        case "LAMINATE":
                            indexLaminate = i;
                            break;
                        case "TERRAZZO":
                            indexTerrazzo = i;
                            break;
                        case "MARBLE":
                            indexMarble = i;
                            break;
                        case "PORCHDECKPATIO":
                            indexPorchDeckPation = i;
                            break;
                        case "PORCHSQUAREFEET":
                            indexPorch = i;
                            break;
                        case "DECKSQUAREFEET":
                            indexDeck = i;
                            break;
                        case "PATIOSQUAREFEET":
                            indexPatio = i;
                            break;
                        case "QUALITYGRADE":
                            indexQualityGrade = i;
                            break;
                        case "WALLHEIGHT":
                            indexWallHeight = i;
                            break;
                        case "FOUNDATIONSHAPE":
                            indexFoundationShape = i;
                            break;
                        case "SITEACCESS":
                            indexSiteAccess = i;
                            break;
                        case "MOBILEHOMEMANUFACTURER":
                            indexMHManufacturer = i;
                            break;
                        case "MOBILEHOMECREDITANSIASCE":
                        case "MHANSICREDIT":
                            indexMHANSICREDIT = i;
                            break;
                        case "MOBILEHOMESECTIONLENGTHFT":
                        case "MHLENGTH":
                            indexMHLength = i;
                            break;
                        case "MOBILEHOMESECTIONWIDTHFT":
                        case "MHWIDTH":
                            indexMHWidth = i;
                            break;
                        case "MOBILEHOMELOCATION":
                        case "MHLOCATION":
                            indexMHLocation = i;
                            break;
                        case "MOBILEHOMEPARK":
                        case "MHPARKSUB":
                            indexMHParkSub = i;
                            break;
                        case "MOBILEHOMESERIALNUMBER":
                        case "MHSERNO":
                            indexMHSerno = i;
                            break;
                        case "AUTORATINGSTATE":
                            indexAutoRatingState = i;
                            break;
                        case "AUTOEFFECTIVEDATE":
                            indexAutoEffectiveDate = i;
                            break;
                        case "BODILYINJURY":
                            indexBodilyInjury = i;
                            break;
                        case "PROPERTYDAMAGE":
                            indexPropertyDamage = i;
                            break;
                        case "AUTOMEDICALPAYMENTS":
                            indexMedicalPayments = i;
                            break;
                        case "UNINSUREDMOTORIST":
                            indexUninsuredMotorist = i;
                            break;
                        case "UMSTACKED":
                            indexUMStacked = i;
                            break;
                        case "UNDERINSUREDMOTORIST":
                            indexUnderinsuredMotorist = i;
                            break;
                        case "UMPD":
                            indexUMPD = i;
                            break;
                        case "UMPDDEDUCTIBLE":
                        case "PIPDEDUCTIBLE":
                            indexUMPDDeductible = i;
                            break;
                        case "AUTOPRIORCARRIER":
                            indexAutoPriorCarrier = i;
                            break;
                        case "AUTOPRIOREXPIRATIONDATE":
                            indexAutoPriorExpirationDate = i;
                            break;
                        case "AUTOPRIORPREMIUM":
                            indexAutoPriorPremium = i;
                            break;
                        case "DESIREDTERM":
                            indexDesiredTerm = i;
                            break;
                        case "AAAMEMBER":
                            indexAAAMember = i;
                            break;
                        case "WAGELOSS":
                            indexWageLoss = i;
                            break;
                        case "GARAGESTATE":
                            indexGarageState = i;
                            break;
                        case "ANNUALPREMIUM":
                            indexAnnualPremium = i;
                            break;
                        case "YEARSWITHCARRIER":
                            indexYearsWithCarrier = i;
                            break;
                        case "AUTOCURRENTLYINSURED":
                            indexCurrentlyInsuredAuto = i;
                            break;
                        case "YEARSCONTINUOUSLYINSURED":
                            indexYearsContinuouslyInsured = i;
                            break;
                        case "AUTORESIDENCETYPE":
                            indexAutoResidenceType = i;
                            break;
                        case "RISKIDREN":
                        case "RPLCST":
                        case "PREMWMF":
                        case "PREMIUMSUBTOTAL":
                        case "FEE":
                        case "MHMANFDESC":
                        case "COVERAGEATYPE":
                        case "MOLDLIABILITY":
                        case "ELIGIBILITYINSP":
                        case "AGENCY":
                        case "ASOFDATE":
                        case "OPTSINKHOLEDED":
                        case "EXPMONTH":
                        case "AGENCYCODE":
                        case "STATUS":
                        case "FLOORINGPERCENTAGES":
                            break;
                        default:
                            sMissedHeaders.Add(strHeaderText);
                            break;
                    }
                }
                else if (strHeaderText.StartsWith("DRIVER") ||
                    strHeaderText.StartsWith("AUTOHOMEINSDRIVER"))
                {
                    String strDriverNumber = null;
                    String strTerm = null;
                    if (strHeaderText.StartsWith("AUTOHOMEINS"))
                    {
                        strDriverNumber = strHeaderText.Replace("AUTOHOMEINSDRIVER", "").TrimStart().Substring(0, 1);
                        strTerm = strHeaderText.Replace("AUTOHOMEINSDRIVER", "").TrimStart().Replace(strDriverNumber, "").TrimStart();
                    }
                    else
                    {
                        strDriverNumber = strHeaderText.Replace("DRIVER", "").TrimStart().Substring(0, 1);
                        strTerm = strHeaderText.Replace("DRIVER", "").TrimStart().Replace(strDriverNumber, "").TrimStart();
                    }
                    string strNumber = null;
                    int iDriverNumber = 0;
                    try
                    {
                        strNumber = CF.GetNumbersOnly(strDriverNumber);
                        iDriverNumber = Convert.ToInt16(strNumber);
                    }
                    catch
                    { }

                    if(iDriverNumber > 8)
                    {
                        sMissedHeaders.Add(strHeaderText);
                        continue;
                    }

                    switch (strTerm)
                    {
                        case "PREFIX":
                            indexDriverPrefixName[iDriverNumber - 1] = i;
                            break;
                        case "FIRSTNAME":
                            indexDriverFirstName[iDriverNumber - 1] = i;
                            break;
                        case "MI":
                            indexDriverMI[iDriverNumber - 1] = i;
                            break;
                        case "LASTNAME":
                            indexDriverLastName[iDriverNumber - 1] = i;
                            break;
                        case "SUFFIX":
                            indexDriverSuffixName[iDriverNumber - 1] = i;
                            break;
                        case "BIRTHDATE":
                        case "DATEOFBIRTH":
                            indexDriverBirthDate[iDriverNumber - 1] = i;
                            break;
                        case "SSN":
                            indexDriverSSN[iDriverNumber - 1] = i;
                            break;
                        case "DL":
                            indexDriverDL[iDriverNumber - 1] = i;
                            break;
                        case "DLSTATE":
                            indexDriverDLState[iDriverNumber - 1] = i;
                            break;
                        case "RELATIONSHIP":
                            indexDriverRelationship[iDriverNumber - 1] = i;
                            break;
                        case "OCCUPATION":
                            indexDriverOccupation[iDriverNumber - 1] = i;
                            break;
                        case "EDUCATION":
                            indexDriverEducation[iDriverNumber - 1] = i;
                            break;
                        case "GENDER":
                            indexDriverGender[iDriverNumber - 1] = i;
                            break;
                        case "MARITALSTATUS":
                            indexDriverMaritalStatus[iDriverNumber - 1] = i;
                            break;
                        case "AGEFIRSTLICENSED":
                        case "AGE1STLICENSED":
                            indexDriverAgeFirstLicensed[iDriverNumber - 1] = i;
                            break;
                        case "LICENSESTATUS":
                            indexDriverLicenseStatus[iDriverNumber - 1] = i;
                            break;
                        case "SUSREV":
                            indexDriverSusRev[iDriverNumber - 1] = i;
                            break;
                        case "SR22FR44":
                            indexDriverSR22FR44[iDriverNumber - 1] = i;
                            break;
                        case "INDUSTRY":
                            indexDriverIndustry[iDriverNumber - 1] = i;
                            break;
                        case "OCCUPATIONYEARS":
                            indexDriverOccupationYears[iDriverNumber - 1] = i;
                            break;
                    }
                }
                else if (strHeaderText.StartsWith("VEHICLE"))
                {
                    string strVehicleNumber = strHeaderText.ToUpper().Replace("VEHICLE", "").TrimStart().Substring(0, 1);
                    string strTerm = strHeaderText.ToUpper().Replace("VEHICLE", "").TrimStart().Replace(strVehicleNumber, "").TrimStart();
                    string strNumber = null;
                    int iVehicleNumber = 0;
                    try
                    {
                        strNumber = CF.GetNumbersOnly(strVehicleNumber);
                        iVehicleNumber = Convert.ToInt16(strNumber);
                    }
                    catch
                    { }

                    if (iVehicleNumber > 8)
                    {
                        sMissedHeaders.Add(strHeaderText);
                        continue;
                    }

                    switch (strTerm)
                    {
                        case "VIN":
                            indexVehicleVIN[iVehicleNumber - 1] = i;
                            break;
                        case "YEAR":
                            indexVehicleYear[iVehicleNumber - 1] = i;
                            break;
                        case "MANUFACTURER":
                        case "MAKE":
                            indexVehicleManufacturer[iVehicleNumber - 1] = i;
                            break;
                        case "MODEL":
                            indexVehicleModel[iVehicleNumber - 1] = i;
                            break;
                        case "BODYTYPE":
                        case "BODY":
                            indexVehicleBodyType[iVehicleNumber - 1] = i;
                            break;
                        case "REGISTEREDSTATE":
                            indexVehicleRegisteredState[iVehicleNumber - 1] = i;
                            break;
                        case "PRINCIPALOPERATOR":
                        case "PRIMARYDRIVER":
                            indexVehiclePrincipalOperator[iVehicleNumber - 1] = i;
                            break;
                        case "COMPREHENSIVE":
                        case "COMP":
                            indexVehicleComprehensive[iVehicleNumber - 1] = i;
                            break;
                        case "COLLISION":
                        case "COLL":
                            indexVehicleCollision[iVehicleNumber - 1] = i;
                            break;
                        case "RENTAL":
                            indexVehicleRental[iVehicleNumber - 1] = i;
                            break;
                        case "TOWING":
                            indexVehicleTowing[iVehicleNumber - 1] = i;
                            break;
                        case "CUSTOMEQUIP":
                            indexVehicleCustomEquip[iVehicleNumber - 1] = i;
                            break;
                        case "VEHICLEUSE":
                        case "USETYPE":
                            indexVehicleUseType[iVehicleNumber - 1] = i;
                            break;
                        case "GARAGELOCATION":
                            indexVehicleGarageLocation[iVehicleNumber - 1] = i;
                            break;
                        case "RESTRAINTTYPE":
                            indexVehicleRestraintType[iVehicleNumber - 1] = i;
                            break;
                        case "OWNERSHIPSTATUS":
                            indexVehicleOwnershipStatus[iVehicleNumber - 1] = i;
                            break;
                        case "ANNUALMILEAGE":
                            indexVehicleAnnualMileage[iVehicleNumber - 1] = i;
                            break;
                        case "DRIVETYPE":
                            indexVehicleDriveType[iVehicleNumber - 1] = i;
                            break;
                        case "ENGINE":
                            indexVehicleEngine[iVehicleNumber - 1] = i;
                            break;
                        case "FUEL":
                            indexVehicleFuel[iVehicleNumber - 1] = i;
                            break;
                        case "ANTILOCKBRAKES":
                            indexVehicleAntiLockBrakes[iVehicleNumber - 1] = i;
                            break;
                        case "ANTITHEFT":
                            indexVehicleAntiTheft[iVehicleNumber - 1] = i;
                            break;
                        case "LENGTHOFOWNERSHIP":
                            indexVehicleLengthOfOwnership[iVehicleNumber - 1] = i;
                            break;
                        default:
                            sMissedHeaders.Add(strHeaderText);
                            break;
                    }
                }
            }

            if (indexNameFirst == -1)
            {
                Logging.writeLog("No Leads were imported due to no column was found with a NameFirst Header", logFileName);
            }
            if (indexNameLast == -1)
            {
                Logging.writeLog("No Leads were imported due to no column was found with a NameLast Header", logFileName);
            }

            //Notify and log missing headers
            if (sMissedHeaders.Count > 0)
            {
                if (sMissedHeaders.Count > 5)
                    MessageBox.Show($"There was a total of {sMissedHeaders.Count} Unknown Columns Detected in the Header Row");
                else
                    MessageBox.Show($"There was a total of {sMissedHeaders.Count} Unknown Columns Detected in the Header Row{Environment.NewLine}" +
                    $"If these columns do not contain important information, complete the import. Otherwise, exit the import and verify the column names before continuing.{ Environment.NewLine }{string.Join(Environment.NewLine,sMissedHeaders)}");
                Logging.writeLog($"Column Headers not recognized{ Environment.NewLine }{string.Join(Environment.NewLine, sMissedHeaders)}", logFileName);
            }
        }

        #endregion

    }
}
