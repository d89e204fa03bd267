using Newtonsoft.Json;

namespace PrinoNo.ACORD
{
	/// <summary>
	/// ACORD 303
	/// </summary>
	class Acord303Fields : AcordFields
	{
		#region Overrides
		/// <summary>
		/// Every instance reports Form_303, so this class must only carry fields that belong to
		/// that form. The property has no setter and is evaluated on each read.
		/// </summary>
		public override AcordFormId FormId => AcordFormId.Form_303;
		#endregion
		#region Public Fields
		///<summary>
		///Account number or other identifier used by the first specified additional interest.
		///</summary>
		[JsonProperty(@"AdditionalInterest_AccountNumberIdentifier_A")]
		public string AdditionalInterest_AccountNumberIdentifier_A { get; set; }
		///<summary>
		///Account number or other identifier used by the second specified additional interest.
		///</summary>
		[JsonProperty(@"AdditionalInterest_AccountNumberIdentifier_B")]
		public string AdditionalInterest_AccountNumberIdentifier_B { get; set; }
		///<summary>
		///Full Name of first specified additional interest. On the Application not to be used as reinsurer or lienholder interest.
		///</summary>
		[JsonProperty(@"AdditionalInterest_FullName_A")]
		public string AdditionalInterest_FullName_A { get; set; }
		///<summary>
		///Full Name of second specified additional interest. On the Application not to be used as reinsurer or lienholder interest.
		///</summary>
		[JsonProperty(@"AdditionalInterest_FullName_B")]
		public string AdditionalInterest_FullName_B { get; set; }
		///<summary>
		///Indicator for loss payee interest accompanying the first specified additional interest.
		///</summary>
		[JsonProperty(@"AdditionalInterest_Interest_LossPayeeIndicator_A")]
		public string AdditionalInterest_Interest_LossPayeeIndicator_A { get; set; }
		///<summary>
		///On the Compulsory Flood Application to be checked if the additional interest indicated is a mortgagee.
		///</summary>
		[JsonProperty(@"AdditionalInterest_Interest_MortgageeIndicator_A")]
		public string AdditionalInterest_Interest_MortgageeIndicator_A { get; set; }
		///<summary>
		///On the Compulsory Flood Application used for lienholder interest.
		///</summary>
		[JsonProperty(@"AdditionalInterest_Interest_OtherDescription_A")]
		public string AdditionalInterest_Interest_OtherDescription_A { get; set; }
		///<summary>
		///Not to be used as a replacement for mortgagee, loss payee, or lienholder interest.
		///</summary>
		[JsonProperty(@"AdditionalInterest_Interest_OtherIndicator_A")]
		public string AdditionalInterest_Interest_OtherIndicator_A { get; set; }
		///<summary>
		///CityName. Coded or collated as single element. Valid values drawn from element: LocationAddress.CityName
		///</summary>
		[JsonProperty(@"AdditionalInterest_MailingAddress_CityName_A")]
		public string AdditionalInterest_MailingAddress_CityName_A { get; set; }
		///<summary>
		///CityName. Coded or collated as single element. Valid values drawn from element: LocationAddress.CityName
		///</summary>
		[JsonProperty(@"AdditionalInterest_MailingAddress_CityName_B")]
		public string AdditionalInterest_MailingAddress_CityName_B { get; set; }
		///<summary>
		///The first line of a street address. Examples: 3400 E. 42nd Ave., 433 W. 29th St., and 375 N. First Ave. Coded/collated as single element. Code from LocationAddress.StreetName, LocationAddress.BuildingIdentifier, LocationAddress.AddressLine, LocationAddress.StreetSuffixCode, LocationAddress.StreetPreDirectionCode, LocationAddress.StreetPostDirectionCode, LocationAddress.StreetNumberDescription, LocationAddress.StreetPostDirectionSuffixText, LocationAddress.StreetPreDirectionSuffixText.
		///</summary>
		[JsonProperty(@"AdditionalInterest_MailingAddress_LineOne_A")]
		public string AdditionalInterest_MailingAddress_LineOne_A { get; set; }
		///<summary>
		///The first line of a street address. Examples: 3400 E. 42nd Ave., 433 W. 29th St., and 375 N. First Ave. Coded/collated as single element. Code from LocationAddress.StreetName, LocationAddress.BuildingIdentifier, LocationAddress.AddressLine, LocationAddress.StreetSuffixCode, LocationAddress.StreetPreDirectionCode, LocationAddress.StreetPostDirectionCode, LocationAddress.StreetNumberDescription, LocationAddress.StreetPostDirectionSuffixText, LocationAddress.StreetPreDirectionSuffixText.
		///</summary>
		[JsonProperty(@"AdditionalInterest_MailingAddress_LineOne_B")]
		public string AdditionalInterest_MailingAddress_LineOne_B { get; set; }
		///<summary>
		///The second line of a street address. Coded/collated as a single element. Code from LocationAddress.AddressLineTwo.
		///</summary>
		[JsonProperty(@"AdditionalInterest_MailingAddress_LineTwo_A")]
		public string AdditionalInterest_MailingAddress_LineTwo_A { get; set; }
		///<summary>
		///The second line of a street address. Coded/collated as a single element. Code from LocationAddress.AddressLineTwo.
		///</summary>
		[JsonProperty(@"AdditionalInterest_MailingAddress_LineTwo_B")]
		public string AdditionalInterest_MailingAddress_LineTwo_B { get; set; }
		///<summary>
		///The postal code associated with the mailing address. The U.S. postal code is also known as the ZIP code. Coded/collated as single element. Code from LocationAddress.PostalCode, LocationAddress.ZipPlus4Code.
		///</summary>
		[JsonProperty(@"AdditionalInterest_MailingAddress_PostalCode_A")]
		public string AdditionalInterest_MailingAddress_PostalCode_A { get; set; }
		///<summary>
		///The postal code associated with the mailing address. The U.S. postal code is also known as the ZIP code. Coded/collated as single element. Code from LocationAddress.PostalCode, LocationAddress.ZipPlus4Code.
		///</summary>
		[JsonProperty(@"AdditionalInterest_MailingAddress_PostalCode_B")]
		public string AdditionalInterest_MailingAddress_PostalCode_B { get; set; }
		///<summary>
		///State or Province in which the listed additional interest is located. CanadianJurisdiction and USPostalStates valid values are found in Code List Table: ReferenceTables.StateProvCd.
		///</summary>
		[JsonProperty(@"AdditionalInterest_MailingAddress_StateOrProvinceCode_A")]
		public string AdditionalInterest_MailingAddress_StateOrProvinceCode_A { get; set; }
		///<summary>
		///State or Province in which the listed additional interest is located. CanadianJurisdiction and USPostalStates valid values are found in Code List Table: ReferenceTables.StateProvCd.
		///</summary>
		[JsonProperty(@"AdditionalInterest_MailingAddress_StateOrProvinceCode_B")]
		public string AdditionalInterest_MailingAddress_StateOrProvinceCode_B { get; set; }
		///<summary>
		///Indicator identifying Agricultural Building when checked.
		///</summary>
		[JsonProperty(@"CommercialStructure_StructureType_AgriculturalBuildingIndicator_A")]
		public string CommercialStructure_StructureType_AgriculturalBuildingIndicator_A { get; set; }
		///<summary>
		///Indicator that the item Detached Garage has been selected.
		///</summary>
		[JsonProperty(@"CommercialStructure_StructureType_DetachedGarageIndicator_A")]
		public string CommercialStructure_StructureType_DetachedGarageIndicator_A { get; set; }
		///<summary>
		///Indicator identifying Detached Guest House when checked.
		///</summary>
		[JsonProperty(@"CommercialStructure_StructureType_DetachedGuestHouseIndicator_A")]
		public string CommercialStructure_StructureType_DetachedGuestHouseIndicator_A { get; set; }
		///<summary>
		///Indicator that the item Dwelling has been selected.
		///</summary>
		[JsonProperty(@"CommercialStructure_StructureType_DwellingIndicator_A")]
		public string CommercialStructure_StructureType_DwellingIndicator_A { get; set; }
		///<summary>
		///Description of the item checked in the other structure identified box.
		///</summary>
		[JsonProperty(@"CommercialStructure_StructureType_OtherDescription_A")]
		public string CommercialStructure_StructureType_OtherDescription_A { get; set; }
		///<summary>
		///Indicator used to specify some other type of structure not listed that would not be appropriate for any of the other item on this list of structures IE Bridge or Silo.  When checked, a brief description should be provided in the other structure description box.
		///</summary>
		[JsonProperty(@"CommercialStructure_StructureType_OtherIndicator_A")]
		public string CommercialStructure_StructureType_OtherIndicator_A { get; set; }
		///<summary>
		///Indicator that the item Pool House has been selected.
		///</summary>
		[JsonProperty(@"CommercialStructure_StructureType_PoolHouseIndicator_A")]
		public string CommercialStructure_StructureType_PoolHouseIndicator_A { get; set; }
		///<summary>
		///Indicator that the item Storage Shed has been selected.
		///</summary>
		[JsonProperty(@"CommercialStructure_StructureType_StorageShedIndicator_A")]
		public string CommercialStructure_StructureType_StorageShedIndicator_A { get; set; }
		///<summary>
		///Indicator that the item Warehouse has been selected.
		///</summary>
		[JsonProperty(@"CommercialStructure_StructureType_WarehouseIndicator_A")]
		public string CommercialStructure_StructureType_WarehouseIndicator_A { get; set; }
		///<summary>
		///The date on which a dwelling was finished, has been ‘built’, or is substantially compete. In Canadian terms, this may be referred to as the Year Built.
		///</summary>
		[JsonProperty(@"Construction_BuiltDate_A")]
		public string Construction_BuiltDate_A { get; set; }
		///<summary>
		///Indicates that the basement or enclosure is designed to be used solely for parking of vehicles, storage, or building access and used for no other purposes. Examples of designs that satisfy this requirement include an enclosure with an insufficient number of machinery, pipes, or ducts to do so and those that utilize walls that are not able to be finished or used for any purpose. Open demarcations such as breakaway walls and lattices are acceptable. Heating and air conditioning units can be located in the area if they are 12 inches or more above the BFE.
		///</summary>
		[JsonProperty(@"FloodBuilding_EnclosedAreaUsedOtherParkingOfVehiclesOrBuildingAccessExplanation_A")]
		public string FloodBuilding_EnclosedAreaUsedOtherParkingOfVehiclesOrBuildingAccessExplanation_A { get; set; }
		///<summary>
		///If user selects the ‘Flood History’ item from the toolbar the following question will be added. Has there been one or more losses within the past 3 years exceeding $1,000 each and/or two or more paid Flood Insurance claims since item 1600? Note: A “No” answer here is a rated factor.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_AAGNoIndicator_A")]
		public string FloodBuilding_Question_AAGNoIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Flood History’ item from the toolbar the following question will be added. Has there been one or more losses within the past 3 years exceeding $1,000 each and/or two or more paid Flood Insurance claims since item 1600? Note: A “No” answer here is a rated factor.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_AAGYesIndicator_A")]
		public string FloodBuilding_Question_AAGYesIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Flood History’ item from the toolbar the following question will be added. Has there been more than two paid Flood Insurance claims under the NFIP since item 1600? Note: A “Yes” answer here may require additional underwriting consideration.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_AAHNoIndicator_A")]
		public string FloodBuilding_Question_AAHNoIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Flood History’ item from the toolbar the following question will be added. Has there been more than two paid Flood Insurance claims under the NFIP since item 1600? Note: A “Yes” answer here may require additional underwriting consideration.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_AAHYesIndicator_A")]
		public string FloodBuilding_Question_AAHYesIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘ Accessory Structure’ item from the toolbar the following question will be added. Is the enclosed area, below the lowest elevated floor, used solely for parking of vehicles, storage, or building access and used for no other purposes? Note: A “Yes” answer here is a rated factor.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ABENoIndicator_A")]
		public string FloodBuilding_Question_ABENoIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘ Accessory Structure’ item from the toolbar the following question will be added. Is the enclosed area, below the lowest elevated floor, used solely for parking of vehicles, storage, or building access and used for no other purposes? Note: A “Yes” answer here is a rated factor.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ABEYesIndicator_A")]
		public string FloodBuilding_Question_ABEYesIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘ Enclosed Area’ item from the toolbar the following question will be added. Does the enclosed area below the lowest elevated floor, have the proper non builder installed flood vents for automatic equalization of hydrostatic flood forces? Note: Answer of "No", with Question 7B of the Flood - Elevation Certificate checked "Yes" (indicating vents are present), will require additional underwriting consideration. Answer of "Yes", provide professional engineer certification.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ABFNoIndicator_A")]
		public string FloodBuilding_Question_ABFNoIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘ Enclosed Area’ item from the toolbar the following question will be added. Does the enclosed area below the lowest elevated floor, have the proper non builder installed flood vents for automatic equalization of hydrostatic flood forces? Note: Answer of "No", with Question 7B of the Flood - Elevation Certificate checked "Yes" (indicating vents are present), will require additional underwriting consideration. Answer of "Yes", provide professional engineer certification.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ABFYesIndicator_A")]
		public string FloodBuilding_Question_ABFYesIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘ Enclosed Area’ item from the toolbar the following question will be added. If no, is the area below the lowest elevated floor compartmentalized with interior masonry walls? Note: Answer of "No", with Question 7B of the Flood - Elevation Certificate checked "Yes" (indicating vents are present), will require additional underwriting consideration. Answer of "Yes" will require us to apply appropriate compartmentalization premium credit.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ABGNoIndicator_A")]
		public string FloodBuilding_Question_ABGNoIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘ Enclosed Area’ item from the toolbar the following question will be added. If no, is the area below the lowest elevated floor compartmentalized with interior masonry walls? Note: Answer of "No", with Question 7B of the Flood - Elevation Certificate checked "Yes" (indicating vents are present), will require additional underwriting consideration. Answer of "Yes" will require us to apply appropriate compartmentalization premium credit.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ABGYesIndicator_A")]
		public string FloodBuilding_Question_ABGYesIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Area Below the Lowest Elevated Floor’ item from the toolbar the following question will be added. Has the enclosed area, below the lowest elevated floor, walls that allow passage of water, so long as they are either part of a viable foundation system or, for basement foundations, utilize acceptable non-supporting breakaway wall construction.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ABHNoIndicator_A")]
		public string FloodBuilding_Question_ABHNoIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Area Below the Lowest Elevated Floor’ item from the toolbar the following question will be added. Has the enclosed area, below the lowest elevated floor, walls that allow passage of water, so long as they are either part of a viable foundation system or, for basement foundations, utilize acceptable non-supporting breakaway wall construction.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ABHYesIndicator_A")]
		public string FloodBuilding_Question_ABHYesIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Area Below the Lowest Elevated Floor’ item from the toolbar the following question will be added. If equipment is stored in the enclosed area, below the lowest elevated floor? If yes, any HVAC and/or Electrical service equipment will be rated as limited coverage. We may offer primary coverage in lieu of limited coverage (if one of the following exceptions applies):  Equipment was installed prior to the end of the waiting period, or Equipment was installed properly, per manufacturer’s guidance (for example, elevated 12” above the BFE).
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ABINoIndicator_A")]
		public string FloodBuilding_Question_ABINoIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Area Below the Lowest Elevated Floor’ item from the toolbar the following question will be added. If equipment is stored in the enclosed area, below the lowest elevated floor? If yes, any HVAC and/or Electrical service equipment will be rated as limited coverage. We may offer primary coverage in lieu of limited coverage (if one of the following exceptions applies):  Equipment was installed prior to the end of the waiting period, or Equipment was installed properly, per manufacturer’s guidance (for example, elevated 12” above the BFE).
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ABIYesIndicator_A")]
		public string FloodBuilding_Question_ABIYesIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Area Below the Lowest Elevated Floor’ item from the toolbar the following question will be added. If machinery is stored in the enclosed area, below the lowest elevated floor? If Yes, ambiguities as to what is included and excluded within the described classes/items (as defined within the Flood Policy Forms) will be resolved in favor of limited coverage for any machinery and mechanical and/or electrical equipment located in such enclosed area, and such machinery and service equipment will be rated as limited coverage. We may offer primary coverage for “Other Service Equipment” in lieu of limited coverage if one of the following underwriting exceptions applies:  Equipment was installed prior to the end of the waiting period, or Equipment was installed properly, per manufacturer’s guidance (for example, elevated 12” above the BFE).
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ABJNoIndicator_A")]
		public string FloodBuilding_Question_ABJNoIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Area Below the Lowest Elevated Floor’ item from the toolbar the following question will be added. If machinery is stored in the enclosed area, below the lowest elevated floor? If Yes, ambiguities as to what is included and excluded within the described classes/items (as defined within the Flood Policy Forms) will be resolved in favor of limited coverage for any machinery and mechanical and/or electrical equipment located in such enclosed area, and such machinery and service equipment will be rated as limited coverage. We may offer primary coverage for “Other Service Equipment” in lieu of limited coverage if one of the following underwriting exceptions applies:  Equipment was installed prior to the end of the waiting period, or Equipment was installed properly, per manufacturer’s guidance (for example, elevated 12” above the BFE).
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ABJYesIndicator_A")]
		public string FloodBuilding_Question_ABJYesIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Contents’ item from the toolbar the following question will be added. Will personal property be stored in the enclosed area?
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ACANoIndicator_A")]
		public string FloodBuilding_Question_ACANoIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Contents’ item from the toolbar the following question will be added. Will personal property be stored in the enclosed area?
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ACAYesIndicator_A")]
		public string FloodBuilding_Question_ACAYesIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Building’ item from the toolbar the following question will be added. Does the dwelling have a crawlspace, pier/pile elevated with underfloor cavity or a slab on grade? Note: "No" and "Yes answers here require senior underwriting approval.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ACDNoIndicator_A")]
		public string FloodBuilding_Question_ACDNoIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Building’ item from the toolbar the following question will be added. Does the dwelling have a crawlspace, pier/pile elevated with underfloor cavity or a slab on grade? Note: "No" and "Yes answers here require senior underwriting approval.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ACDYesIndicator_A")]
		public string FloodBuilding_Question_ACDYesIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Building’ item from the toolbar the following question will be added. Is this a Mobile Home?
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ACENoIndicator_A")]
		public string FloodBuilding_Question_ACENoIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Building’ item from the toolbar the following question will be added. Is this a Mobile Home?
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ACEYesIndicator_A")]
		public string FloodBuilding_Question_ACEYesIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Building’ item from the toolbar the following question will be added. Does the enclosed area below the lowest elevated floor have the proper non-builder installed automatic flood vents for hydrostatic equalization? If no, the Building Property will be limited to the coverage provided for loss to an Enclosed Area in accordance with the Residential Condominium Building Association Policy (RCBAP) and Dwelling Policy Flood General Property Form Article II - Section B.3.k. (except in Puerto Rico), any listed page of the Residential Condominium Dwelling Policy General Property Form Article II - Section B.3.k. (in Puerto Rico only), and any listed page of the Flood Portfolio Rating Guide General Property Form Article II - Section A.4.a.      Note: "No" here may require senior underwriting approval.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ACFNoIndicator_A")]
		public string FloodBuilding_Question_ACFNoIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Building’ item from the toolbar the following question will be added. Does the enclosed area below the lowest elevated floor have the proper non-builder installed automatic flood vents for hydrostatic equalization? If no, the Building Property will be limited to the coverage provided for loss to an Enclosed Area in accordance with the Residential Condominium Building Association Policy (RCBAP) and Dwelling Policy Flood General Property Form Article II - Section B.3.k. (except in Puerto Rico), any listed page of the Residential Condominium Dwelling Policy General Property Form Article II - Section B.3.k. (in Puerto Rico only), and any listed page of the Flood Portfolio Rating Guide General Property Form Article II - Section A.4.a.      Note: "No" here may require senior underwriting approval.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_ACFYesIndicator_A")]
		public string FloodBuilding_Question_ACFYesIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘ Accessory Structure’ item from the toolbar the following question will be added. Is the basement or enclosure below the lowest elevated floor designed to be used solely for parking of vehicles, storage, or building access and used for no other purpose? Note: A "No" here will result in Accessory Structure (Other Structure) coverage being removed from the policy as not available for a residential risk.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_KAANoIndicator_A")]
		public string FloodBuilding_Question_KAANoIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘ Accessory Structure’ item from the toolbar the following question will be added. Is the basement or enclosure below the lowest elevated floor designed to be used solely for parking of vehicles, storage, or building access and used for no other purpose? Note: A "No" here will result in Accessory Structure (Other Structure) coverage being removed from the policy as not available for a residential risk.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_KAAYesIndicator_A")]
		public string FloodBuilding_Question_KAAYesIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Area Below the Lowest Elevated Floor’ item from the toolbar the following question will be added. If no, is the area below the lowest elevated floor or basement used for any prohibited use?
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_KABNoIndicator_A")]
		public string FloodBuilding_Question_KABNoIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Area Below the Lowest Elevated Floor’ item from the toolbar the following question will be added. If no, is the area below the lowest elevated floor or basement used for any prohibited use?
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_KABYesIndicator_A")]
		public string FloodBuilding_Question_KABYesIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Area Below the Lowest Elevated Floor’ item from the toolbar the following question will be added. If no, is any machinery (Electrical equipment is not machinery within the description) stored in the area below the lowest elevated floor or basement elevated in a manner consistent with the proper installation within the design?
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_KACNoIndicator_A")]
		public string FloodBuilding_Question_KACNoIndicator_A { get; set; }
		///<summary>
		///If user selects the ‘Area Below the Lowest Elevated Floor’ item from the toolbar the following question will be added. If no, is any machinery (Electrical equipment is not machinery within the description) stored in the area below the lowest elevated floor or basement elevated in a manner consistent with the proper installation within the design?
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_KACYesIndicator_A")]
		public string FloodBuilding_Question_KACYesIndicator_A { get; set; }
		///<summary>
		///Indicator that a ‘No’ response has been chosen for this question in response to a prompt in System-X for via this question based on selections made on the form: If no, is the area below the lowest elevated floor compartmentalized with interior masonry walls? Note: Answer of "No", with Question 7A of the Flood - Elevation Certificate checked "Yes" or "Not Determined," will result in rating the Accessory Structure Primary Coverage Option through the RCBAP (at a Basic limit) in accordance with the RCBAP General Property Form Article II - Section B.5.     Note: Answer of "No", with Question 7B of the Flood - Elevation Certificate checked "Yes" (indicating vents are present), will result in rating the Accessory Structure Primary Coverage Option through the RCBAP (at a Basic limit) in accordance with the RCBAP General Property Form Article II - Section B.5.     Note: Answer of "Yes" will require us to apply appropriate compartmentalization premium credit per RCBAP Manual section.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_KADNoIndicator_A")]
		public string FloodBuilding_Question_KADNoIndicator_A { get; set; }
		///<summary>
		///Indicator that a ‘Yes’ response has been chosen for this question in response to a prompt in System-X for via this question based on selections made on the form: If no, is the area below the lowest elevated floor compartmentalized with interior masonry walls? Note: Answer of "No", with Question 7A of the Flood - Elevation Certificate checked "Yes" or "Not Determined," will result in rating the Accessory Structure Primary Coverage Option through the RCBAP (at a Basic limit) in accordance with the RCBAP General Property Form Article II - Section B.5.     Note: Answer of "No", with Question 7B of the Flood - Elevation Certificate checked "Yes" (indicating vents are present), will result in rating the Accessory Structure Primary Coverage Option through the RCBAP (at a Basic limit) in accordance with the RCBAP General Property Form Article II - Section B.5.     Note: Answer of "Yes" will require us to apply appropriate compartmentalization premium credit per RCBAP Manual section.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_KADYesIndicator_A")]
		public string FloodBuilding_Question_KADYesIndicator_A { get; set; }
		///<summary>
		///Indicator that a ‘No’ response has been chosen for this question in response to a prompt in System-X for via this question based on selections made on the form: Does the Association's Enclosed Area below the lowest elevated floor level have the proper non-builder installed flood vents for automatic equalization of hydrostatic flood forces? If No, then the Building Property will be limited to the coverage provided for loss to an Enclosed Area in accordance with the RCBAP General Property Form Article II - Section B.3.k. (except in Puerto Rico) and the Dwelling Policy General Property Form Article II - Section A.4.a. (in Puerto Rico only)     Note: "No" here may require senior underwriting approval.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_KAENoIndicator_A")]
		public string FloodBuilding_Question_KAENoIndicator_A {
			// This "No" box and the "Yes" box of the same question are separate strings. Nothing
			// here keeps them mutually exclusive, so the caller must set at most one of them.
			get;
			set;
		}
		///<summary>
		///Indicator that a ‘Yes’ response has been chosen for this question in response to a prompt in System-X for via this question based on selections made on the form: Does the Association's Enclosed Area below the lowest elevated floor level have the proper non-builder installed flood vents for automatic equalization of hydrostatic flood forces? If No, then the Building Property will be limited to the coverage provided for loss to an Enclosed Area in accordance with the RCBAP General Property Form Article II - Section B.3.k. (except in Puerto Rico) and the Dwelling Policy General Property Form Article II - Section A.4.a. (in Puerto Rico only)     Note: "No" here may require senior underwriting approval.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_KAEYesIndicator_A")]
		public string FloodBuilding_Question_KAEYesIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator that a ‘No’ response has been chosen for this question in response to a prompt in System-X for via this question based on selections made on the form: Do your insurance records indicate that there have been: two or more losses within the past 3 years that have each exceeded $1,000 whether or not covered under the NFIP? Note: A "No" here may require a decrease in the applicable premium rate.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_KAGNoIndicator_A")]
		public string FloodBuilding_Question_KAGNoIndicator_A {
			// This class only stores the answer. Any rate change the question implies happens
			// elsewhere, and the text is kept exactly as assigned.
			get;
			set;
		}
		///<summary>
		///Indicator that a ‘Yes’ response has been chosen for this question in response to a prompt in System-X for via this question based on selections made on the form: Do your insurance records indicate that there have been: two or more losses within the past 3 years that have each exceeded $1,000 whether or not covered under the NFIP? Note: A "No" here may require a decrease in the applicable premium rate.
		///</summary>
		[JsonProperty(@"FloodBuilding_Question_KAGYesIndicator_A")]
		public string FloodBuilding_Question_KAGYesIndicator_A {
			get;
			set;
		}
		///<summary>
		///The current flood zone for the described location or property. This information may or may not be the same as the zone indicated by the most recent Flood Insurance Rate Map (FIRM) for the location; or may be different from the zone indicated on any former FIRM's for the location.
		///</summary>
		[JsonProperty(@"FloodCommunity_CurrentFloodZoneCode_A")]
		public string FloodCommunity_CurrentFloodZoneCode_A { get; set; }
		///<summary>
		///A Community Card Identifier unique to each community (e.g., City of anywhere, TX; Red River, NM).
		///</summary>
		[JsonProperty(@"FloodCommunity_FloodRateMap_CommunityIdentifier_A")]
		public string FloodCommunity_FloodRateMap_CommunityIdentifier_A { get; set; }
		///<summary>
		///Community card identifier based on the current (most deeply revised or amended) community. Source: Source: FloodIndex (NATAS) refers to this as the “Current CID” from the “Flood Map Events” category on the Products tab.
		///</summary>
		[JsonProperty(@"FloodCommunity_FloodRateMap_CurrentCommunityIdentifier_A")]
		public string FloodCommunity_FloodRateMap_CurrentCommunityIdentifier_A { get; set; }
		///<summary>
		///Panel is the 4-character panel identifier based on the current (most deeply revised or amended) community and location. Source: FloodIndex (NATAS) refers to this as the “Current 4 Character Panel” from the “Flood Map Events” category on the Products tab.
		///</summary>
		[JsonProperty(@"FloodCommunity_FloodRateMap_CurrentPanelIdentifier_A")]
		public string FloodCommunity_FloodRateMap_CurrentPanelIdentifier_A { get; set; }
		///<summary>
		///Community card suffix number based on the current (most deeply revised or amended) community.
		///</summary>
		[JsonProperty(@"FloodCommunity_FloodRateMap_CurrentSuffixIdentifier_A")]
		public string FloodCommunity_FloodRateMap_CurrentSuffixIdentifier_A { get; set; }
		///<summary>
		///Panel is the 4-character panel identifier found on a FIRM (Flood Insurance Rate Map). An identifier exceeding four characters will normally be resolved to the lower four characters.
		///</summary>
		[JsonProperty(@"FloodCommunity_FloodRateMap_PanelIdentifier_A")]
		public string FloodCommunity_FloodRateMap_PanelIdentifier_A { get; set; }
		///<summary>
		///Suffix that follows the panel identifier on a FIRM (Flood Insurance Rate Map). A panel identifier may range from 1 to 4 alphabetic characters.
		///</summary>
		[JsonProperty(@"FloodCommunity_FloodRateMap_SuffixIdentifier_A")]
		public string FloodCommunity_FloodRateMap_SuffixIdentifier_A { get; set; }
		///<summary>
		///Standard NFIP flood zone classification code that is defined/used on Flood Information Rate Maps (FIRMS) to indicate specific flood insurance premium rates to be charged.
		///</summary>
		[JsonProperty(@"FloodCommunity_Rate_FloodZoneCode_A")]
		public string FloodCommunity_Rate_FloodZoneCode_A { get; set; }
		///<summary>
		///Indicator to be checked if coverage is requested for additions and/or extensions to the main building at the described location or property.
		///</summary>
		[JsonProperty(@"FloodCoverage_Building_AdditionOrExtensionIndicator_A")]
		public string FloodCoverage_Building_AdditionOrExtensionIndicator_A { get; set; }
		///<summary>
		///Indicator to be checked if coverage is requested for additions and/or extensions to the main building at the described location or property.
		///</summary>
		[JsonProperty(@"FloodCoverage_Building_AdditionsAndExtensionsIndicator_A")]
		public string FloodCoverage_Building_AdditionsAndExtensionsIndicator_A { get; set; }
		///<summary>
		///If item 2600 on this form is selected to “Additions or Building Extensions,” then here we expect the separate unit card NAIC/account/card number for those additions and extensions.
		///</summary>
		[JsonProperty(@"FloodCoverage_Building_AdditionsAndExtensionsIndicator_B")]
		public string FloodCoverage_Building_AdditionsAndExtensionsIndicator_B { get; set; }
		///<summary>
		///Indicator to be checked if coverage is requested for additions and/or extensions to the main building at the described location or property.
		///</summary>
		[JsonProperty(@"FloodCoverage_Building_AdditionsAndExtensionsNoIndicator_A")]
		public string FloodCoverage_Building_AdditionsAndExtensionsNoIndicator_A { get; set; }
		///<summary>
		///If item 2800 on this form is selected to “Additions or Building Extensions,” then here we expect “No” to have been selected (i.e. Coverage is requested).
		///</summary>
		[JsonProperty(@"FloodCoverage_Building_AdditionsAndExtensionsNoIndicator_B")]
		public string FloodCoverage_Building_AdditionsAndExtensionsNoIndicator_B { get; set; }
		///<summary>
		///The initial amount of insurance coverage provided for this loss exposure.
		///</summary>
		[JsonProperty(@"FloodCoverage_Building_BasicLimitAmount_A")]
		public string FloodCoverage_Building_BasicLimitAmount_A { get; set; }
		///<summary>
		///An amount, usually stated in dollars, which reflects the current rate for all coverage requested in this section. If coverage includes building and/or contents locations (for example, residential homeowners, mobile home, and commercial package lines of business, dwelling fire, etc.), the premium is the amount for all such locations. Note: Once quoting a residential policy, in addition to the form and elements that are required in this form - get quote function will also provide additional required related forms and elements as needed.
		///</summary>
		[JsonProperty(@"FloodCoverage_Building_BasicPremiumAmount_A")]
		public string FloodCoverage_Building_BasicPremiumAmount_A { get; set; }
		///<summary>
		///The initial amount of insurance coverage provided for this loss exposure.
		///</summary>
		[JsonProperty(@"FloodCoverage_Contents_BasicLimitAmount_A")]
		public string FloodCoverage_Contents_BasicLimitAmount_A { get; set; }
		///<summary>
		///The initial amount of insurance coverage provided for this loss exposure.
		///</summary>
		[JsonProperty(@"FloodCoverage_Contents_BasicLimitAmount_B")]
		public string FloodCoverage_Contents_BasicLimitAmount_B { get; set; }
		///<summary>
		///An amount, usually stated in dollars, which reflects the current rate for all coverage requested in this section. If coverage includes building and/or contents locations (for example, residential homeowners, mobile home, and commercial package lines of business, dwelling fire, etc.), the premium is the amount for all such locations. Note: Once quoting a residential policy, in addition to the form and elements that are required in this form - get quote function will also provide additional required related forms and elements as needed.
		///</summary>
		[JsonProperty(@"FloodCoverage_Contents_BasicPremiumAmount_A")]
		public string FloodCoverage_Contents_BasicPremiumAmount_A { get; set; }
		///<summary>
		///Indicator that the newly mapped rating method will be used to set the premium for this quote (under the Flood Annual Policy). This element will default to "Yes" for three years. It will also default to “Yes” for any tailored properties in additional Zone A Zones and Unrated Zip zones.  Note: This can also be used as a valid medium for identifying quotes eligible for changing the quote effective date if the quote provider chooses not to implement the business rule on quote to effective date guidelines; which is based on Flood Write program, zone, year built, and base flood elevation. It may also be used in conjunction with the preferred risk and newly mapped indicators for identifying eligible quotes for changing the quote effective date if the quote provider chooses not to implement this group of business rules.
		///</summary>
		[JsonProperty(@"FloodCoverage_RiskRatingMethod_NewlyMappedRatedIndicator_A")]
		public string FloodCoverage_RiskRatingMethod_NewlyMappedRatedIndicator_A {
			// There is no initializer, so the value starts as null. Any default answer has to be
			// assigned by whoever fills the object before it is serialized.
			get;
			set;
		}
		///<summary>
		///Indicator that the preferred risk rating method will be used to set the premium for this quote (under the Flood Annual Policy).  Note: This can also be used as a valid medium for identifying quotes eligible for changing the quote effective date if the quote provider chooses not to implement the business rule on quote to effective date guidelines; which is based on Flood Write program, zone, year built, and base flood elevation. It may also be used in conjunction with the preferred risk eligible and newly mapped indicators for identifying eligible quotes for changing the quote effective date if the quote provider chooses not to implement this group of business rules.
		///</summary>
		[JsonProperty(@"FloodCoverage_RiskRatingMethod_PreferredRiskPolicyIndicator_A")]
		public string FloodCoverage_RiskRatingMethod_PreferredRiskPolicyIndicator_A {
			// This is independent of the newly-mapped indicator above. Both can be set at once,
			// because the class checks nothing between them.
			get;
			set;
		}
		///<summary>
		///Indicator for rating Area Below Elevated Floor or Basement, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_AirConditionerIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_AirConditionerIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating Area Below Elevated Floor or Basement, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_CisternIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_CisternIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating Area Below Elevated Floor or Basement, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_ElevatorEquipmentIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_ElevatorEquipmentIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating Area Below Elevated Floor or Basement, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_FoodFreezerIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_FoodFreezerIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating Area Below Elevated Floor or Basement, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_FuelTankIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_FuelTankIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating Area Below Elevated Floor or Basement, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_FurnaceIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_FurnaceIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating Area Below Elevated Floor or Basement, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_HeatPumpIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_HeatPumpIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating Area Below Elevated Floor or Basement, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_HotWaterHeaterIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_HotWaterHeaterIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for selecting Other type of Equipment to be stored in enclosure area below the Lowest Elevated Floor or Basement area of a building. Does not include any or all of types of Equipment that would be more appropiately selected from the indicators for each type of HVAC/Electrical or other Equipment options.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_OtherEquipmentIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_OtherEquipmentIndicator_A {
			// Other-equipment boxes pair with a free-text description elsewhere in this class.
			// Setting the box leaves that description untouched.
			get;
			set;
		}
		///<summary>
		///Indicator for rating Area Below Elevated Floor or Basement, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloorStoredEquipment_WasherAndDryerIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloorStoredEquipment_WasherAndDryerIndicator_A {
			get;
			set;
		}
		///<summary>
		///Count used for rating each temporary or permanent set of mechanical elevator or other lifting machinery used for elevating the building and/or basement which is located inside the elevated building. The rating will include a surcharge for each one of such listed items. The item count will include fractions.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_ElevatorCount_A")]
		public string FloodInformation_AreaBelowElevatedFloor_ElevatorCount_A {
			// The count is a string, so fractional values such as "1.5" pass through unparsed.
			// Validation, if any, must happen before assignment.
			get;
			set;
		}
		///<summary>
		///Indicator used to identify the location of the entry to the dwelling by elevator, if there is one.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_ElevatorIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloor_ElevatorIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator is used to identify if there is no elevator entry to the dwelling.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_ElevatorNoIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloor_ElevatorNoIndicator_A {
			get;
			set;
		}
		///<summary>
		///Is the Area below the Lowest Elevated Floor or Basement enclosed?
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_EnclosedArea_A")]
		public string FloodInformation_AreaBelowElevatedFloor_EnclosedArea_A {
			// Unlike its neighbours, this key has no Indicator suffix. The JSON name must stay
			// exactly as written for the matching form field to be found.
			get;
			set;
		}
		///<summary>
		///Indicator chosen if the enclosed area beneath the elevated floor or basement has Full Enclosures.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_EnclosedFullIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloor_EnclosedFullIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator chosen if the enclosed area beneath the elevated floor or basement has NO Enclosures.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_EnclosedNoIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloor_EnclosedNoIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator chosen if the enclosed area beneath the elevated floor or basement has Partial Enclosures.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_EnclosedPartialIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloor_EnclosedPartialIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator chosen if the enclosed area beneath the elevated floor or basement has Full Enclosures.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_EnclosedYesIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloor_EnclosedYesIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator describing portion of visible underside of the lowest floor of the elevated dwelling which is constructed to be obstruction-free. If indicated to be “Yes,” rating reflects a surcharge. A “Flood Elevation Certificate” may be required for this addition to be validated.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_ObstructionFreeIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloor_ObstructionFreeIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator to select if some type of machinery (other than elevator, air conditioning, furnace, and fuel tank etc.) is stored below the lowest elevated floor or basement.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_ObstructionIndicator_A")]
		public string FloodInformation_AreaBelowElevatedFloor_ObstructionIndicator_A {
			get;
			set;
		}
		///<summary>
		///Describes each additional type of mechanical or other machinery utilized below the lowest elevated floor or basement area of a building. Note: machinery type is incorporated in the cost to repair or replace such building, if and when selected.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_OtherMachineryDescription_A")]
		public string FloodInformation_AreaBelowElevatedFloor_OtherMachineryDescription_A {
			get;
			set;
		}
		///<summary>
		///The area in square feet of all certified permanent openings.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_PermanentOpeningsArea_A")]
		public string FloodInformation_AreaBelowElevatedFloor_PermanentOpeningsArea_A {
			// The area is kept as text in square feet. Units and number format are whatever the
			// caller supplies.
			get;
			set;
		}
		///<summary>
		///The total number of certified permanent openings located in the enclosure area beneath the listed dwelling.
		///</summary>
		[JsonProperty(@"FloodInformation_AreaBelowElevatedFloor_PermanentOpeningsCount_A")]
		public string FloodInformation_AreaBelowElevatedFloor_PermanentOpeningsCount_A {
			get;
			set;
		}
		///<summary>
		///Indicator identifying No Basement Below Grade at the described location.
		///</summary>
		[JsonProperty(@"FloodInformation_BasementBelowGradeNoIndicator_A")]
		public string FloodInformation_BasementBelowGradeNoIndicator_A { get; set; }
		///<summary>
		///Indicator identifying the existence of a Basement Below Grade at the described location.
		///</summary>
		[JsonProperty(@"FloodInformation_BasementBelowGradeYesIndicator_A")]
		public string FloodInformation_BasementBelowGradeYesIndicator_A { get; set; }
		///<summary>
		///Indicator for rating a Basement Below Grade, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_BasementStoredEquipment_AirConditionerIndicator_A")]
		public string FloodInformation_BasementStoredEquipment_AirConditionerIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating a Basement Below Grade, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_BasementStoredEquipment_CisternIndicator_A")]
		public string FloodInformation_BasementStoredEquipment_CisternIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating a Basement Below Grade, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_BasementStoredEquipment_ElevatorEquipmentIndicator_A")]
		public string FloodInformation_BasementStoredEquipment_ElevatorEquipmentIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating a Basement Below Grade, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_BasementStoredEquipment_FoodFreezerIndicator_A")]
		public string FloodInformation_BasementStoredEquipment_FoodFreezerIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating a Basement Below Grade, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_BasementStoredEquipment_FuelTankIndicator_A")]
		public string FloodInformation_BasementStoredEquipment_FuelTankIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating a Basement Below Grade, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_BasementStoredEquipment_FurnaceIndicator_A")]
		public string FloodInformation_BasementStoredEquipment_FurnaceIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating a Basement Below Grade, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_BasementStoredEquipment_HeatPumpIndicator_A")]
		public string FloodInformation_BasementStoredEquipment_HeatPumpIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating a Basement Below Grade, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_BasementStoredEquipment_HotWaterHeaterIndicator_A")]
		public string FloodInformation_BasementStoredEquipment_HotWaterHeaterIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating a Basement Below Grade, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_BasementStoredEquipment_OtherServiceEquipmentIndicator_A")]
		public string FloodInformation_BasementStoredEquipment_OtherServiceEquipmentIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating a Basement Below Grade, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_BasementStoredEquipment_WasherAndDryerIndicator_A")]
		public string FloodInformation_BasementStoredEquipment_WasherAndDryerIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator to be checked if a building permit has been issued for any construction on the dwelling described.
		///</summary>
		[JsonProperty(@"FloodInformation_BuildingConstruction_BuildingPermitIndicator_A")]
		public string FloodInformation_BuildingConstruction_BuildingPermitIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator is used to identify if any construction has been performed on the usable Dwelling building.
		///</summary>
		[JsonProperty(@"FloodInformation_BuildingConstruction_ConstructionIndicator_A")]
		public string FloodInformation_BuildingConstruction_ConstructionIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator to be checked if the described building is a mobile home outside a 100 year park.
		///</summary>
		[JsonProperty(@"FloodInformation_BuildingConstruction_MobileHomeOutsideParkIndicator_A")]
		public string FloodInformation_BuildingConstruction_MobileHomeOutsideParkIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator identifying the location as a mobile home park/subdivision located in a 100 year flood zone.
		///</summary>
		[JsonProperty(@"FloodInformation_BuildingConstruction_MobileHomeParkIndicator_A")]
		public string FloodInformation_BuildingConstruction_MobileHomeParkIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator to be checked if substantial improvements have been made to the described building since the building was built.
		///</summary>
		[JsonProperty(@"FloodInformation_BuildingConstruction_SubstantialImprovementIndicator_A")]
		public string FloodInformation_BuildingConstruction_SubstantialImprovementIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator chosen if the described building is Built Completely Over Water, such as on Pilings.
		///</summary>
		[JsonProperty(@"FloodInformation_BuildingOverWater_CompletelyIndicator_A")]
		public string FloodInformation_BuildingOverWater_CompletelyIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator chosen if the described building is Not Built Completely Over Water, except for docks.
		///</summary>
		[JsonProperty(@"FloodInformation_BuildingOverWater_NoIndicator_A")]
		public string FloodInformation_BuildingOverWater_NoIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator chosen if the described building is Partially Built Over Water, with a portion on Pilings.
		///</summary>
		[JsonProperty(@"FloodInformation_BuildingOverWater_PartialIndicator_A")]
		public string FloodInformation_BuildingOverWater_PartialIndicator_A {
			get;
			set;
		}
		///<summary>
		///Used to discriminate between contents contained in the lowest floor above ground level and those contained in the Basement or Enclosed area.
		///</summary>
		[JsonProperty(@"FloodInformation_ContentsLocation_AboveGroundLevelIndicator_A")]
		public string FloodInformation_ContentsLocation_AboveGroundLevelIndicator_A {
			get;
			set;
		}
		///<summary>
		///Used to discriminate between contents contained in the Basement or Enclosed area beneath elevated dwelling and those contained in the lowest above ground level floor and higher.
		///</summary>
		[JsonProperty(@"FloodInformation_ContentsLocation_BasementAndAboveIndicator_A")]
		public string FloodInformation_ContentsLocation_BasementAndAboveIndicator_A {
			get;
			set;
		}
		///<summary>
		///Used to discriminate between contents only in the Enclosed area located approx. 5 ft. below the BFE and above natural grade.
		///</summary>
		[JsonProperty(@"FloodInformation_ContentsLocation_EnclosureOnlyIndicator_A")]
		public string FloodInformation_ContentsLocation_EnclosureOnlyIndicator_A {
			get;
			set;
		}
		///<summary>
		///Used to discriminate between contents discriminate between contents contained in the lowest floor above ground level and higher from those contained in the Basement or Enclosed area beneath elevated dwelling.
		///</summary>
		[JsonProperty(@"FloodInformation_ContentsLocation_LowestFloorAboveGroundAndHigherIndicator_A")]
		public string FloodInformation_ContentsLocation_LowestFloorAboveGroundAndHigherIndicator_A {
			get;
			set;
		}
		///<summary>
		///Used to discriminate between contents contained in the lowest floor above ground level discriminate between contents contained in the Basement or Enclosed area beneath elevated dwelling.
		///</summary>
		[JsonProperty(@"FloodInformation_ContentsLocation_LowestFloorAboveGroundIndicator_A")]
		public string FloodInformation_ContentsLocation_LowestFloorAboveGroundIndicator_A {
			get;
			set;
		}
		///<summary>
		///Flood elevation (BFE) on the Flood Insurance Rate Map (Basement Floor Elevation). BFE is commonly used in Special Flood Hazard Areas (SFHA) as defining a depth of the 1% annual flood zone line which raises over this location. Also used as a metric to measure the post-flood damage in the structures of that area.
		///</summary>
		[JsonProperty(@"FloodInformation_CurrentBaseFloodElevation_A")]
		public string FloodInformation_CurrentBaseFloodElevation_A {
			get;
			set;
		}
		///<summary>
		///This can be provided by the customer as a prompt from the agent during the reporting flow or by those testing the reporting with customer request information provided as a CDATA (Flood specific data including a list of flood Insovera losses at the risk). It is expected that a specific Flood Case Identifier or reference will be provided. The process for this agency has not yet begun. This will be important to enable process for repairing, replacing, or rebuilding covered property damaged from a covered flood loss as well as process for FEMA to determine eligibility for grants or some other type of assistance associated with such a loss. If this could be provided it would mitigate the work requried for Flood customers require to support this function in the manner expected by F.E.M.A.
		///</summary>
		[JsonProperty(@"FloodInformation_DisasterAssistanceAgency_CaseFileIdentifier_A")]
		public string FloodInformation_DisasterAssistanceAgency_CaseFileIdentifier_A {
			get;
			set;
		}
		///<summary>
		///Indicator chosen if the Flood damage event associated with this risk is from the Federal Emergency Management Agency (FEMA).
		///</summary>
		[JsonProperty(@"FloodInformation_DisasterAssistanceAgency_FEMAIndicator_A")]
		public string FloodInformation_DisasterAssistanceAgency_FEMAIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator chosen if the Flood damage event associated with this risk is from the Department Of Housing And Urban Development (HHUD or FHA).
		///</summary>
		[JsonProperty(@"FloodInformation_DisasterAssistanceAgency_FHAIndicator_A")]
		public string FloodInformation_DisasterAssistanceAgency_FHAIndicator_A {
			get;
			set;
		}
		///<summary>
		///This can be provided by the customer as a prompt from the agent during the reporting flow or by those testing the reporting with customer request information provided as a CDATA. Flood specific data including a list of flood Insovera losses at the risk. It is expected that a specific Agency that has provided or will be providing Disaster Assistance will be named in the text associated with this element such as the Northern California Gas Company, Stalwart Cable Co., Western Sewer Utility Association, etc.
		///</summary>
		[JsonProperty(@"FloodInformation_DisasterAssistanceAgency_OtherDescription_A")]
		public string FloodInformation_DisasterAssistanceAgency_OtherDescription_A {
			get;
			set;
		}
		///<summary>
		///Indicator chosen if the Flood damage event associated with this risk is from some Other agency as may be determined and supplied in the Flood Information: Disaster Assistance Agency: Other Description element.
		///</summary>
		[JsonProperty(@"FloodInformation_DisasterAssistanceAgency_OtherIndicator_A")]
		public string FloodInformation_DisasterAssistanceAgency_OtherIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator chosen if the Flood damage event associated with this risk is from the Small Business Administration (SBA).
		///</summary>
		[JsonProperty(@"FloodInformation_DisasterAssistanceAgency_SBAIndicator_A")]
		public string FloodInformation_DisasterAssistanceAgency_SBAIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicates the proper elevation certificate qualification for other types of openings including Insect Screens.
		///</summary>
		[JsonProperty(@"FloodInformation_EnclosureWall_InsectScreeningIndicator_A")]
		public string FloodInformation_EnclosureWall_InsectScreeningIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicates the proper elevation certificate qualification for other types of openings including Light Wood Lattice.
		///</summary>
		[JsonProperty(@"FloodInformation_EnclosureWall_LightWoodLatticeIndicator_A")]
		public string FloodInformation_EnclosureWall_LightWoodLatticeIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator chosen if the enclosed area beneath the elevated floor or basement has Masonry Brick walls designed to break away.
		///</summary>
		[JsonProperty(@"FloodInformation_EnclosureWall_MasonryBreakawayIndicator_A")]
		public string FloodInformation_EnclosureWall_MasonryBreakawayIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator chosen if the enclosed area beneath the elevated floor or basement has Masonry Brick (Other) walls.
		///</summary>
		[JsonProperty(@"FloodInformation_EnclosureWall_MasonryIndicator_A")]
		public string FloodInformation_EnclosureWall_MasonryIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicates the proper elevation certificate qualification for other types of openings not described.
		///</summary>
		[JsonProperty(@"FloodInformation_EnclosureWall_OtherDescription_A")]
		public string FloodInformation_EnclosureWall_OtherDescription_A {
			get;
			set;
		}
		///<summary>
		///Indicates the proper elevation certificate qualification for other types of openings.
		///</summary>
		[JsonProperty(@"FloodInformation_EnclosureWall_OtherIndicator_A")]
		public string FloodInformation_EnclosureWall_OtherIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator chosen if the enclosed area beneath the elevated floor or basement has Solid Wood Frame walls.
		///</summary>
		[JsonProperty(@"FloodInformation_EnclosureWall_SolidWoodFrameIndicator_A")]
		public string FloodInformation_EnclosureWall_SolidWoodFrameIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator chosen if the enclosed area beneath the elevated floor or basement has Solid Wood Frame walls designed to break away.
		///</summary>
		[JsonProperty(@"FloodInformation_EnclosureWall_SolidWoodFrameIndicator_B")]
		public string FloodInformation_EnclosureWall_SolidWoodFrameIndicator_B {
			// The _B suffix gives a distinct JSON key from the _A property above, although both
			// share the same base name. Swapping the suffixes would swap which form box gets
			// filled.
			get;
			set;
		}
		///<summary>
		///Indicator chosen if the building has Engineered non-builder installed flood openings in accordance with guidelines in your underwriting guideline library.
		///</summary>
		[JsonProperty(@"FloodInformation_FloodOpenings_EngineeredIndicator_A")]
		public string FloodInformation_FloodOpenings_EngineeredIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator chosen if the building does NOT have Engineered non-builder Installed flood openings in accordance with guidelines in your underwriting guideline library.
		///</summary>
		[JsonProperty(@"FloodInformation_FloodOpenings_EngineeredNoIndicator_A")]
		public string FloodInformation_FloodOpenings_EngineeredNoIndicator_A {
			get;
			set;
		}
		///<summary>
		///Used for rating each described type of mechanical or other machinery utilized below the elevated floor or basement area of a building. Note: Description will be incorporated in the cost to repair or replace such building.
		///</summary>
		[JsonProperty(@"FloodInformation_GarageOrBasement_OtherMachineryDescription_A")]
		public string FloodInformation_GarageOrBasement_OtherMachineryDescription_A {
			get;
			set;
		}
		///<summary>
		///Used for rating each additional type of mechanical or other machinery utilized below the elevated floor or basement area of a building. Note: Additional types  of machinery, if any, will be incorporated in the cost to repair or replace such building and were not described as part of the Garage type of description during the reporting flow.
		///</summary>
		[JsonProperty(@"FloodInformation_GarageOrBasement_OtherMachineryDescription_B")]
		public string FloodInformation_GarageOrBasement_OtherMachineryDescription_B {
			get;
			set;
		}
		///<summary>
		///Indicator for rating Garage, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_GarageStoredEquipment_AirConditionerIndicator_A")]
		public string FloodInformation_GarageStoredEquipment_AirConditionerIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating Garage, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_GarageStoredEquipment_CisternIndicator_A")]
		public string FloodInformation_GarageStoredEquipment_CisternIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating Garage, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_GarageStoredEquipment_ElevatorEquipmentIndicator_A")]
		public string FloodInformation_GarageStoredEquipment_ElevatorEquipmentIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating Garage, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_GarageStoredEquipment_FoodFreezerIndicator_A")]
		public string FloodInformation_GarageStoredEquipment_FoodFreezerIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating Garage, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_GarageStoredEquipment_FuelTankIndicator_A")]
		public string FloodInformation_GarageStoredEquipment_FuelTankIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating Garage, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_GarageStoredEquipment_FurnaceIndicator_A")]
		public string FloodInformation_GarageStoredEquipment_FurnaceIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating Garage, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_GarageStoredEquipment_HeatPumpIndicator_A")]
		public string FloodInformation_GarageStoredEquipment_HeatPumpIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating Garage, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_GarageStoredEquipment_HotWaterHeaterIndicator_A")]
		public string FloodInformation_GarageStoredEquipment_HotWaterHeaterIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating Garage, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_GarageStoredEquipment_OtherEquipmentIndicator_A")]
		public string FloodInformation_GarageStoredEquipment_OtherEquipmentIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator for rating Garage, checked when either a premium rate reduction/solid foundation walls or primary coverage for Other Equipment are selected.
		///</summary>
		[JsonProperty(@"FloodInformation_GarageStoredEquipment_WasherAndDryerIndicator_A")]
		public string FloodInformation_GarageStoredEquipment_WasherAndDryerIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator identifying that there is more than one housing unit in the same building at the described location, and that therefore, coverage does not include coverage for all units. The effect of this selection is a positive rate (as opposed to a minus rate for coverage of all housing units).
		///</summary>
		[JsonProperty(@"FloodInformation_SingleUnitCoverageNoIndicator_A")]
		public string FloodInformation_SingleUnitCoverageNoIndicator_A {
			// This box and the matching "Yes" box are independent strings. Only the caller keeps
			// them consistent.
			get;
			set;
		}
		///<summary>
		///Indicator identifying that there is only one housing unit in the building at the described location. The effect of this selection is a slight premium discount.
		///</summary>
		[JsonProperty(@"FloodInformation_SingleUnitCoverageYesIndicator_A")]
		public string FloodInformation_SingleUnitCoverageYesIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator to be checked if there is no waiting period because the coverage was requested for the purpose of satisfying a loan requirement.
		///</summary>
		[JsonProperty(@"FloodInformation_WaitingPeriod_LoanNoWaitingIndicator_A")]
		public string FloodInformation_WaitingPeriod_LoanNoWaitingIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator to be checked if coverage is requested with a reduced waiting period because the property is located in a community that has recently revised their flood map.
		///</summary>
		[JsonProperty(@"FloodInformation_WaitingPeriod_MapRevisionIndicator_A")]
		public string FloodInformation_WaitingPeriod_MapRevisionIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator to be checked if there is a standard (regular) thirty day waiting period from the application date until the effective date of the coverage.
		///</summary>
		[JsonProperty(@"FloodInformation_WaitingPeriod_StandardIndicator_A")]
		public string FloodInformation_WaitingPeriod_StandardIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator to be checked if coverage is requested with no waiting period because the property is located in a community in a transitional portion of the Emergency Phase, or being converted from an Emergency phase community to a Regular phase community, where Emergency Phase premiums are charged (first-time Policy, or policy renewing but where coverage was lapsed for more than 30 days).
		///</summary>
		[JsonProperty(@"FloodInformation_WaitingPeriod_TransferIndicator_A")]
		public string FloodInformation_WaitingPeriod_TransferIndicator_A {
			get;
			set;
		}
		///<summary>
		///If user selects the ‘Area Below the Lowest Elevated Floor’ item from the toolbar the following question will be added. If no, is the area below the lowest elevated floor or basement solely for parking of vehicles and storage? Note: A "No" here requiresus to either increase your premium rate, by rating the building at one lower zone OR to rate your policy in either the RCBAP or Dwelling Policy, and provide Limited coverage for the enclosed area under the elevated floor in accordance with the proper coverage terms contained within those policy forms.
		///</summary>
		[JsonProperty(@"FloodLineOfBusiness_Question_AABNoIndicator_A")]
		public string FloodLineOfBusiness_Question_AABNoIndicator_A {
			get;
			set;
		}
		///<summary>
		///If user selects the ‘Area Below the Lowest Elevated Floor’ item from the toolbar the following question will be added. If no, is the area below the lowest elevated floor or basement solely for parking of vehicles and storage? Note: A "No" here requiresus to either increase your premium rate, by rating the building at one lower zone OR to rate your policy in either the RCBAP or Dwelling Policy, and provide Limited coverage for the enclosed area under the elevated floor in accordance with the proper coverage terms contained within those policy forms.
		///</summary>
		[JsonProperty(@"FloodLineOfBusiness_Question_AABYesIndicator_A")]
		public string FloodLineOfBusiness_Question_AABYesIndicator_A { get; set; }
		/// <summary>
		///Identifies the edition of the ACORD form that is being used by the sender and receiver of the transmission. The form edition can be used to determine what discrete data elements are included in the form as well as what codes are available in specific code lists. Changes may not occur in every form edition. New dates for the form should only be set when there are substantial differences. Splitting a text block into multiple elements does not result in a new form date.
		///</summary>
		[JsonProperty(@"Form_EditionIdentifier_A")]
		public string Form_EditionIdentifier_A { get; set; }
		///<summary>
		///Indicator indicating the garage structure is Not attached to the principal residential building? No attached garage.
		///</summary>
		[JsonProperty(@"GarageInformation_AttachedNoIndicator_A")]
		public string GarageInformation_AttachedNoIndicator_A { get; set; }
		///<summary>
		///Indicator indicating the garage structure is attached to the principal residential building? There is an attached garage.
		///</summary>
		[JsonProperty(@"GarageInformation_AttachedYesIndicator_A")]
		public string GarageInformation_AttachedYesIndicator_A { get; set; }
		///<summary>
		///Indicator used for rating each described type of mechanical or other machinery utilized in a garage enclosure area in a specific manner.  There will be a surchage for each one of such listed items.
		///</summary>
		[JsonProperty(@"GarageInformation_EquipmentNoIndicator_A")]
		public string GarageInformation_EquipmentNoIndicator_A { get; set; }
		///<summary>
		///Indicator used for rating each described type of mechanical or other machinery utilized in a garage enclosure area in a specific manner.  There will be a surchage for each one of such listed items.
		///</summary>
		[JsonProperty(@"GarageInformation_EquipmentYesIndicator_A")]
		public string GarageInformation_EquipmentYesIndicator_A { get; set; }
		///<summary>
		///Indicator whether or not a garage is equipped with the aeguate number of permanent flood openings.
		///</summary>
		[JsonProperty(@"GarageInformation_FloodOpeningsNoIndicator_A")]
		public string GarageInformation_FloodOpeningsNoIndicator_A { get; set; }
		///<summary>
		///Indicator whether or not a garage is equipped with the aeguate number of permanent flood openings.
		///</summary>
		[JsonProperty(@"GarageInformation_FloodOpeningsYesIndicator_A")]
		public string GarageInformation_FloodOpeningsYesIndicator_A { get; set; }
		///<summary>
		///Indicator identifying the enclosure beneath the elevated dwelling has No restrictions.
		///</summary>
		[JsonProperty(@"GarageInformation_GarageUseOnlyNoIndicator_A")]
		public string GarageInformation_GarageUseOnlyNoIndicator_A { get; set; }
		///<summary>
		///Indicator identifying the enclosure beneath the elevated dwelling is used Only For Parking Of Vehicles, Building Access & Storage.
		///</summary>
		[JsonProperty(@"GarageInformation_GarageUseOnlyYesIndicator_A")]
		public string GarageInformation_GarageUseOnlyYesIndicator_A { get; set; }
		///<summary>
		///The area in square feet of all certified permanent openings.
		///</summary>
		[JsonProperty(@"GarageInformation_PermanentOpeningArea_A")]
		public string GarageInformation_PermanentOpeningArea_A { get; set; }
		///<summary>
		///The total number of certified permanent openings located in the described garage.
		///</summary>
		[JsonProperty(@"GarageInformation_PermanentOpeningsCount_A")]
		public string GarageInformation_PermanentOpeningsCount_A { get; set; }
		///<summary>
		///The total footage area in square feet of all of the described garage space combined.
		///</summary>
		[JsonProperty(@"GarageInformation_TotalArea_A")]
		public string GarageInformation_TotalArea_A { get; set; }
		///<summary>
		///Indicator identifying the that the garage has at least 20 linear feet of interior finished wall.
		///</summary>
		[JsonProperty(@"GarageInformation_TwentyLinearFeetFinishedWallIndicator_A")]
		public string GarageInformation_TwentyLinearFeetFinishedWallIndicator_A { get; set; }
		///<summary>
		///Indicator is used to identify the garage space as not having at least 20 linear feet of interior finished wall.
		///</summary>
		[JsonProperty(@"GarageInformation_TwentyLinearFeetFinishedWallNoIndicator_A")]
		public string GarageInformation_TwentyLinearFeetFinishedWallNoIndicator_A { get; set; }
		///<summary>
		///Used to identify the subject dwelling and/or other structure physical address when the address is the same as the insured's.
		///</summary>
		[JsonProperty(@"Location_BuildingDesciption_A")]
		public string Location_BuildingDesciption_A { get; set; }
		///<summary>
		///Information providing clear directions to a rural location.  Example: “6 miles east of Coyner Road, opposite Smith School House.”
		///</summary>
		[JsonProperty(@"Location_LocationDescription_A")]
		public string Location_LocationDescription_A { get; set; }
		///<summary>
		///CityName. Coded or collated as single element. Valid values drawn from element: LocationAddress.CityName
		///</summary>
		[JsonProperty(@"Location_PhysicalAddress_CityName_A")]
		public string Location_PhysicalAddress_CityName_A { get; set; }
		///<summary>
		///Name of the county in which the listed location is situated. Coded/collated as single element. Code from LocationAddress.CountyName.
		///</summary>
		[JsonProperty(@"Location_PhysicalAddress_CountyName_A")]
		public string Location_PhysicalAddress_CountyName_A { get; set; }
		///<summary>
		///The first line of a street address. Examples: 3400 E. 42nd Ave., 433 W. 29th St., and 375 N. First Ave. Coded/collated as single element. Code from LocationAddress.StreetName, LocationAddress.BuildingIdentifier, LocationAddress.AddressLine, LocationAddress.StreetSuffixCode, LocationAddress.StreetPreDirectionCode, LocationAddress.StreetPostDirectionCode, LocationAddress.StreetNumberDescription, LocationAddress.StreetPostDirectionSuffixText, LocationAddress.StreetPreDirectionSuffixText.
		///</summary>
		[JsonProperty(@"Location_PhysicalAddress_LineOne_A")]
		public string Location_PhysicalAddress_LineOne_A { get; set; }
		///<summary>
		///The postal code associated with the mailing address. The U.S. postal code is also known as the ZIP code. Coded/collated as single element. Code from LocationAddress.PostalCode, LocationAddress.ZipPlus4Code.
		///</summary>
		[JsonProperty(@"Location_PhysicalAddress_PostalCode_A")]
		public string Location_PhysicalAddress_PostalCode_A { get; set; }
		///<summary>
		///State or Province in which the listed additional interest is located. CanadianJurisdiction and USPostalStates valid values are found in Code List Table: ReferenceTables.StateProvCd.
		///</summary>
		[JsonProperty(@"Location_PhysicalAddress_StateOrProvinceCode_A")]
		public string Location_PhysicalAddress_StateOrProvinceCode_A { get; set; }
		///<summary>
		///Indicator Used to identify the location when the property or dwelling is a different address compared to the listed related location on the projectionset.
		///</summary>
		[JsonProperty(@"Location_SameAsInsuredAddressNoIndicator_A")]
		public string Location_SameAsInsuredAddressNoIndicator_A { get; set; }
		///<summary>
		///Indicator Only used to identify the location when the property or dwelling is the same as the listed related location on the projectionset.
		///</summary>
		[JsonProperty(@"Location_SameAsInsuredAddressYesIndicator_A")]
		public string Location_SameAsInsuredAddressYesIndicator_A { get; set; }
		///<summary>
		///Indicator that no Structure Addition(s) have been selected.
		///</summary>
		[JsonProperty(@"MobileHome_AdditionsNoIndicator_A")]
		public string MobileHome_AdditionsNoIndicator_A { get; set; }
		///<summary>
		///Indicator that Structure Addition(s) have been selected.
		///</summary>
		[JsonProperty(@"MobileHome_AdditionsYesIndicator_A")]
		public string MobileHome_AdditionsYesIndicator_A { get; set; }
		///<summary>
		///Indicator used when describing the use of Piers, Posts,  or Piles used as mobile home foundation supports.
		///</summary>
		[JsonProperty(@"MobileHome_Foundation_PiersPostsOrPilesIndicator_A")]
		public string MobileHome_Foundation_PiersPostsOrPilesIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator used when describing Reinforced Concrete Shear Walls used as mobile home foundation supports.
		///</summary>
		[JsonProperty(@"MobileHome_Foundation_ReinforcedConcreteShearWallsIndicator_A")]
		public string MobileHome_Foundation_ReinforcedConcreteShearWallsIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator used when describing Reinforced Masonry Piers used as mobile home foundation supports.
		///</summary>
		[JsonProperty(@"MobileHome_Foundation_ReinforcedMasonryPiersIndicator_A")]
		public string MobileHome_Foundation_ReinforcedMasonryPiersIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator used when describing Solid Perimeter Walls used as mobile home foundation supports.
		///</summary>
		[JsonProperty(@"MobileHome_Foundation_SolidPerimeterWallsIndicator_A")]
		public string MobileHome_Foundation_SolidPerimeterWallsIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator identifying the mobile home installation to be of a design that conforms to Local Floodplain Management Standard (typical IE HUD).
		///</summary>
		[JsonProperty(@"MobileHome_Installation_LocalFloodplainManagementStandardsIndicator_A")]
		public string MobileHome_Installation_LocalFloodplainManagementStandardsIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator identifying the mobile home installation to be of a design that conforms to Manufacturer Specifications (not generally considered a typical installation).
		///</summary>
		[JsonProperty(@"MobileHome_Installation_ManufacturerSpecificationsIndicator_A")]
		public string MobileHome_Installation_ManufacturerSpecificationsIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator identifying the mobile home installation to be of a design that conforms to State or Local Building Standards (A state standard could be the IAC Mobile Home Code from the Manufactured Housing and Residential Building Association).
		///</summary>
		[JsonProperty(@"MobileHome_Installation_StateOrLocalBuildingStandardsIndicator_A")]
		public string MobileHome_Installation_StateOrLocalBuildingStandardsIndicator_A {
			get;
			set;
		}
		///<summary>
		///The length of mobile home  measured in feet.
		///</summary>
		[JsonProperty(@"MobileHome_Length_A")]
		public string MobileHome_Length_A { get; set; }
		///<summary>
		///The manufacturer of the mobile home.
		///</summary>
		[JsonProperty(@"MobileHome_ManufacturersName_A")]
		public string MobileHome_ManufacturersName_A { get; set; }
		///<summary>
		///The model name assigned by the manufacturer to the mobile home.
		///</summary>
		[JsonProperty(@"MobileHome_ModelName_A")]
		public string MobileHome_ModelName_A { get; set; }
		///<summary>
		///The model year of the mobile home.
		///</summary>
		[JsonProperty(@"MobileHome_ModelYear_A")]
		public string MobileHome_ModelYear_A { get; set; }
		///<summary>
		///The serial number assigned by the manufacturer to identify the mobile home.
		///</summary>
		[JsonProperty(@"MobileHome_SerialNumberIdentifier_A")]
		public string MobileHome_SerialNumberIdentifier_A { get; set; }
		///<summary>
		///The length of mobile home structure addition measured in feet.
		///</summary>
		[JsonProperty(@"MobileHome_StructureAddition_Length_A")]
		public string MobileHome_StructureAddition_Length_A { get; set; }
		///<summary>
		///The width of the manufactured home structure addition measured in feet.
		///</summary>
		[JsonProperty(@"MobileHome_StructureAddition_Width_A")]
		public string MobileHome_StructureAddition_Width_A { get; set; }
		/// <summary>
		///Indicator used when describing the type of mobile home tie down anchors as being Frame Connectors.
		///</summary>
		[JsonProperty(@"MobileHome_TieDownAnchor_FrameConnectorsIndicator_A")]
		public string MobileHome_TieDownAnchor_FrameConnectorsIndicator_A { get; set; }
		///<summary>
		///Indicator used when describing the type of mobile home tie down anchors as being Frame Ties.
		///</summary>
		[JsonProperty(@"MobileHome_TieDownAnchor_FrameTiesIndicator_A")]
		public string MobileHome_TieDownAnchor_FrameTiesIndicator_A { get; set; }
		///<summary>
		///Indicator used when describing the type of mobile home tie down anchors as being Ground Anchors.
		///</summary>
		[JsonProperty(@"MobileHome_TieDownAnchor_GroundAnchorsIndicator_A")]
		public string MobileHome_TieDownAnchor_GroundAnchorsIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator used when describing the other type of mobile home tie down anchors.
		///</summary>
		[JsonProperty(@"MobileHome_TieDownAnchor_OtherDescription_A")]
		public string MobileHome_TieDownAnchor_OtherDescription_A { get; set; }
		///<summary>
		///Indicator used when describing the other type of mobile home tie down anchors.
		///</summary>
		[JsonProperty(@"MobileHome_TieDownAnchor_OtherIndicator_A")]
		public string MobileHome_TieDownAnchor_OtherIndicator_A { get; set; }
		///<summary>
		///Indicator used when describing the type of mobile home tie down anchors as being Over The Top Ties.
		///</summary>
		[JsonProperty(@"MobileHome_TieDownAnchor_OverTheTopTiesIndicator_A")]
		public string MobileHome_TieDownAnchor_OverTheTopTiesIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator used when describing the type of mobile home tie down anchors as being Slab Anchors.
		///</summary>
		[JsonProperty(@"MobileHome_TieDownAnchor_SlabAnchorsIndicator_A")]
		public string MobileHome_TieDownAnchor_SlabAnchorsIndicator_A {
			get;
			set;
		}
		///<summary>
		///The width of mobile home, measured in feet.
		///</summary>
		[JsonProperty(@"MobileHome_Width_A")]
		public string MobileHome_Width_A { get; set; }
		///<summary>
		///Names the full human name of the Insured. Coded or collated as first name and last name. Code from InsuredOrPrincipal.InsuredFullName
		///</summary>
		[JsonProperty(@"NamedInsured_FullName_A")]
		public string NamedInsured_FullName_A { get; set; }
		///<summary>
		///CityName. Coded or collated as single element. Valid values drawn from element: LocationAddress.CityName
		///</summary>
		[JsonProperty(@"NamedInsured_MailingAddress_CityName_A")]
		public string NamedInsured_MailingAddress_CityName_A { get; set; }
		///<summary>
		///The first line of a street address. Examples: 3400 E. 42nd Ave., 433 W. 29th St., and 375 N. First Ave. Coded/collated as single element. Code from LocationAddress.StreetName, LocationAddress.BuildingIdentifier, LocationAddress.AddressLine, LocationAddress.StreetSuffixCode, LocationAddress.StreetPreDirectionCode, LocationAddress.StreetPostDirectionCode, LocationAddress.StreetNumberDescription, LocationAddress.StreetPostDirectionSuffixText, LocationAddress.StreetPreDirectionSuffixText.
		///</summary>
		[JsonProperty(@"NamedInsured_MailingAddress_LineOne_A")]
		public string NamedInsured_MailingAddress_LineOne_A { get; set; }
		///<summary>
		///The second line of a street address. Coded/collated as a single element. Code from LocationAddress.AddressLineTwo.
		///</summary>
		[JsonProperty(@"NamedInsured_MailingAddress_LineTwo_A")]
		public string NamedInsured_MailingAddress_LineTwo_A { get; set; }
		///<summary>
		///The postal code associated with the mailing address. The U.S. postal code is also known as the ZIP code. Coded/collated as single element. Code from LocationAddress.PostalCode, LocationAddress.ZipPlus4Code.
		///</summary>
		[JsonProperty(@"NamedInsured_MailingAddress_PostalCode_A")]
		public string NamedInsured_MailingAddress_PostalCode_A { get; set; }
		///<summary>
		///State or Province in which the listed additional interest is located. CanadianJurisdiction and USPostalStates valid values are found in Code List Table: ReferenceTables.StateProvCd.
		///</summary>
		[JsonProperty(@"NamedInsured_MailingAddress_StateOrProvinceCode_A")]
		public string NamedInsured_MailingAddress_StateOrProvinceCode_A {
			// The JSON key comes from the attribute, not the property name. Renaming the property
			// is harmless, but editing the attribute string changes the serialized field.
			get;
			set;
		}
		///<summary>
		///The ten digit business primary telephone number.
		///</summary>
		[JsonProperty(@"NamedInsured_Primary_PhoneNumber_A")]
		public string NamedInsured_Primary_PhoneNumber_A { get; set; }
		///<summary>
		///The date that the producer or authorized representative signed this class.
		///</summary>
		[JsonProperty(@"NamedInsured_SignatureDate_A")]
		public string NamedInsured_SignatureDate_A { get; set; }
		///<summary>
		///The date that the named insured or authorized representative signed this class.
		///</summary>
		[JsonProperty(@"NamedInsured_SignatureDate_B")]
		public string NamedInsured_SignatureDate_B { get; set; }
		///<summary>
		///True if the item is signed; otherwise false.
		///</summary>
		[JsonProperty(@"NamedInsured_Signature_A")]
		public string NamedInsured_Signature_A { get; set; }
		///<summary>
		///True if the item is signed; otherwise false.
		///</summary>
		[JsonProperty(@"NamedInsured_Signature_B")]
		public string NamedInsured_Signature_B { get; set; }
		///<summary>
		///The policy number or other identifier of the additions and/or extensions insurance policy.
		///</summary>
		[JsonProperty(@"Policy_BuildingAdditionsAndExtensions_PolicyNumberIdentifier_A")]
		public string Policy_BuildingAdditionsAndExtensions_PolicyNumberIdentifier_A {
			get;
			set;
		}
		///<summary>
		///The first day of the policy term. Used when reporting the requested policy period on a quote or application.
		///</summary>
		[JsonProperty(@"Policy_EffectiveDate_A")]
		public string Policy_EffectiveDate_A { get; set; }
		///<summary>
		///Indicator to be checked if the policy coverage is being transferred from one insurance policy to another insurance policy. Used on flood application pages to identify a waiver of the 30-day waiting period.
		///</summary>
		[JsonProperty(@"Policy_EndorsementType_TransferIndicator_A")]
		public string Policy_EndorsementType_TransferIndicator_A { get; set; }
		///<summary>
		///The last day of the policy term. Used when reporting the requested policy period on a quote or application.
		///</summary>
		[JsonProperty(@"Policy_ExpirationDate_A")]
		public string Policy_ExpirationDate_A { get; set; }
		///<summary>
		///Indicator checked if the policy is to be billed to the insured, or to the mortgage company under escrow circumstances (checked for Herein After as applicable for FBCS).
		///</summary>
		[JsonProperty(@"Policy_Payor_InsuredIndicator_A")]
		public string Policy_Payor_InsuredIndicator_A { get; set; }
		///<summary>
		///Indicator checked to be used when the Mortgage clause is also checked for the Payor (exclusive of mortgage company under escrow arrangement).
		///</summary>
		[JsonProperty(@"Policy_Payor_LossPayeeIndicator_A")]
		public string Policy_Payor_LossPayeeIndicator_A { get; set; }
		///<summary>
		///Indicator checked if the Mortgage Clause is used (Herein After) as applicable for FBCS only.
		///</summary>
		[JsonProperty(@"Policy_Payor_MortgageeIndicator_A")]
		public string Policy_Payor_MortgageeIndicator_A { get; set; }
		///<summary>
		///The checked value indicates the billing party is also the mortgagee.
		///</summary>
		[JsonProperty(@"Policy_Payor_MortgageeIndicator_B")]
		public string Policy_Payor_MortgageeIndicator_B { get; set; }
		///<summary>
		///Indicator checked to be used when an Additional Interest clause is used for anyone other than the Mortgage Company. This indicator is not be used as a replacement for the mortgage, loss payee, or optional lienholder indicators.(Contracts for Deed) as applicable for FBCS only.
		///</summary>
		[JsonProperty(@"Policy_Payor_OtherIndicator_A")]
		public string Policy_Payor_OtherIndicator_A { get; set; }
		///<summary>
		///The policy number or other identifier of the property insurance policy.
		///</summary>
		[JsonProperty(@"Policy_Property_PolicyNumberIdentifier_A")]
		public string Policy_Property_PolicyNumberIdentifier_A { get; set; }
		///<summary>
		///Value indicating that this is a New policy, the application is for new insurance.
		///</summary>
		[JsonProperty(@"Policy_Status_NewIndicator_A")]
		public string Policy_Status_NewIndicator_A { get; set; }
		///<summary>
		///Indicator chosen if the policy is to be renewed.
		///</summary>
		[JsonProperty(@"Policy_Status_RenewIndicator_A")]
		public string Policy_Status_RenewIndicator_A { get; set; }
		///<summary>
		///The assigned identification of an insurance contract.
		///</summary>
		[JsonProperty(@"PriorCoverage_PolicyNumberIdentifier_A")]
		public string PriorCoverage_PolicyNumberIdentifier_A { get; set; }
		///<summary>
		///Date the Additions and Extensions coverage Application was signed by the authorized representative of the company. Typically required when there is a second signature block.
		///</summary>
		[JsonProperty(@"Producer_AuthorizedRepresentative_SignatureDate_A")]
		public string Producer_AuthorizedRepresentative_SignatureDate_A {
			// The _A and _B signature dates map to two separate signature blocks. Each must be
			// filled on its own.
			get;
			set;
		}
		///<summary>
		///Date the Application for Additions or Extensions to Dwelling or Mobile Home Building Policy Form was signed by the authorized representative of the company. Typically required when there is a second signature block.
		///</summary>
		[JsonProperty(@"Producer_AuthorizedRepresentative_SignatureDate_B")]
		public string Producer_AuthorizedRepresentative_SignatureDate_B {
			get;
			set;
		}
		///<summary>
		///True if the item is signed; otherwise false. Typically required when there is a second signature block.
		///</summary>
		[JsonProperty(@"Producer_AuthorizedRepresentative_Signature_A")]
		public string Producer_AuthorizedRepresentative_Signature_A {
			get;
			set;
		}
		///<summary>
		///True if the item is signed. Typically required when there is a second signature block.
		///</summary>
		[JsonProperty(@"Producer_AuthorizedRepresentative_Signature_B")]
		public string Producer_AuthorizedRepresentative_Signature_B { get; set; }
		///<summary>
		///The total email address including user, host, and top-level host components, for example: sampleperson@sampleorg.com
		///</summary>
		[JsonProperty(@"Producer_ContactPerson_EmailAddress_A")]
		public string Producer_ContactPerson_EmailAddress_A { get; set; }
		///<summary>
		///The ten digit primary business telephone number.
		///</summary>
		[JsonProperty(@"Producer_ContactPerson_PhoneNumber_A")]
		public string Producer_ContactPerson_PhoneNumber_A { get; set; }
		///<summary>
		///The ten digit primary facsimile number.
		///</summary>
		[JsonProperty(@"Producer_FaxNumber_A")]
		public string Producer_FaxNumber_A { get; set; }
		///<summary>
		///Supplies the primary and secondary (if any) names of a participant. Coded or collated as person first name, middle name, last name, and operating name elements.
		///</summary>
		[JsonProperty(@"Producer_FullName_A")]
		public string Producer_FullName_A { get; set; }
		///<summary>
		///Built-up string containing city, state and zip (ie: Any City, NY, 12345). Code from ItemIdInfo.AgencyId. Coded/collated as a single element.
		///</summary>
		[JsonProperty(@"Producer_MailingAddress_CityName_A")]
		public string Producer_MailingAddress_CityName_A { get; set; }
		///<summary>
		///The first line of a street address. Examples: 3400 E. 42nd Ave., 433 W. 29th St., and 375 N. First Ave. Coded/collated as single element. Code from LocationAddress.StreetName, LocationAddress.BuildingIdentifier, LocationAddress.AddressLine, LocationAddress.StreetSuffixCode, LocationAddress.StreetPreDirectionCode, LocationAddress.StreetPostDirectionCode, LocationAddress.StreetNumberDescription, LocationAddress.StreetPostDirectionSuffixText, LocationAddress.StreetPreDirectionSuffixText.
		///</summary>
		[JsonProperty(@"Producer_MailingAddress_LineOne_A")]
		public string Producer_MailingAddress_LineOne_A { get; set; }
		///<summary>
		///The second line of a street address. Coded/collated as a single element. Code from LocationAddress.AddressLineTwo.
		///</summary>
		[JsonProperty(@"Producer_MailingAddress_LineTwo_A")]
		public string Producer_MailingAddress_LineTwo_A { get; set; }
		///<summary>
		///The postal code associated with the mailing address. The U.S. postal code is also known as the ZIP code. Coded/collated as single element. Code from LocationAddress.PostalCode, LocationAddress.ZipPlus4Code.
		///</summary>
		[JsonProperty(@"Producer_MailingAddress_PostalCode_A")]
		public string Producer_MailingAddress_PostalCode_A { get; set; }
		///<summary>
		///State or Province in which the listed additional interest is located. CanadianJurisdiction and USPostalStates valid values are found in Code List Table: ReferenceTables.StateProvCd.
		///</summary>
		[JsonProperty(@"Producer_MailingAddress_StateOrProvinceCode_A")]
		public string Producer_MailingAddress_StateOrProvinceCode_A { get; set; }
		///<summary>
		///A unique, universal NPN with no leading zeros that would normally have 10 characters.
		///</summary>
		[JsonProperty(@"Producer_NationalIdentifier_A")]
		public string Producer_NationalIdentifier_A { get; set; }
		///<summary>
		///The Employer’s Identification Number.
		///</summary>
		[JsonProperty(@"Producer_TaxIdentifier_A")]
		public string Producer_TaxIdentifier_A { get; set; }
		///<summary>
		///Indicator to be checked if the described dwelling is a Non-Residential occupied dwelling building. Note: A replacement cost of $7,500 will result when this is selected.
		///</summary>
		[JsonProperty(@"ResidenceOccupancy_NonResidentialIndicator_A")]
		public string ResidenceOccupancy_NonResidentialIndicator_A { get; set; }
		///<summary>
		///The checked value indicates the structure is a Non-residential building.
		///</summary>
		[JsonProperty(@"ResidenceOccupancy_NonResidentialIndicator_B")]
		public string ResidenceOccupancy_NonResidentialIndicator_B { get; set; }
		///<summary>
		///Indicator identifying an occupied dwelling in a Course of Construction (occupied dwellings under construction, with no requirmeent as to amount of completion required). (Yes Box not used by CP.)
		///</summary>
		[JsonProperty(@"ResidenceOccupancy_OccupancyType_CourseOfConstructionNoIndicator_A")]
		public string ResidenceOccupancy_OccupancyType_CourseOfConstructionNoIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator identifying an occupied dwelling in a Course of Construction  (occupied dwellings under construction, with no requirmeent as to amount of completion required). (No Box not used by CP.)
		///</summary>
		[JsonProperty(@"ResidenceOccupancy_OccupancyType_CourseOfConstructionYesIndicator_A")]
		public string ResidenceOccupancy_OccupancyType_CourseOfConstructionYesIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator to be checked if there is a mixed use of the residence for Business and Residence use.
		///</summary>
		[JsonProperty(@"ResidenceOccupancy_OccupancyType_MixedUseIndicator_A")]
		public string ResidenceOccupancy_OccupancyType_MixedUseIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator identifying the existence of residential occupants or residential use.
		///</summary>
		[JsonProperty(@"ResidenceOccupancy_OccupancyType_ResidentialIndicator_A")]
		public string ResidenceOccupancy_OccupancyType_ResidentialIndicator_A {
			get;
			set;
		}


		/// <summary>
		///A percentage indicating the percentage of each exposure used for predominantly residential purposes. (Insurance to value ratio). Code Sample 50. Code Description Percentage.
		///</summary>
		[JsonProperty(@"ResidenceOccupancy_OccupancyType_ResidentialUsePercent_A")]
		public string ResidenceOccupancy_OccupancyType_ResidentialUsePercent_A {
			// The percentage is held as plain text, for example "50", with no range check. Values
			// above 100 or non-numeric text are stored as given.
			get;
			set;
		}
		///<summary>
		///Indicator used to identify that the residential structure is a dwelling with only one family occupant or user.
		///</summary>
		[JsonProperty(@"ResidenceOccupancy_OneFamilyIndicator_A")]
		public string ResidenceOccupancy_OneFamilyIndicator_A { get; set; }
		///<summary>
		///Indicator to be checked that some Other type of residential occupancy is described by this structure and user (including Dormitories). Coding to include other types of described residences, not just sections 1-4 listed in this group.
		///</summary>
		[JsonProperty(@"ResidenceOccupancy_OtherResidentialIndicator_A")]
		public string ResidenceOccupancy_OtherResidentialIndicator_A { get; set; }
		///<summary>
		///Indicator to be checked if this type of residence has only one user.
		///</summary>
		[JsonProperty(@"ResidenceOccupancy_ResidenceType_MobileHomeIndicator_A")]
		public string ResidenceOccupancy_ResidenceType_MobileHomeIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator to be checked if the residence is Not located in 100 Year Places or if not otherwise Unrated.
		///</summary>
		[JsonProperty(@"ResidenceOccupancy_ResidenceType_TownhouseIndicator_A")]
		public string ResidenceOccupancy_ResidenceType_TownhouseIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator to be checked if the residence is Located in 100 Year Places.
		///</summary>
		[JsonProperty(@"ResidenceOccupancy_ResidenceType_TownhouseIndicator_B")]
		public string ResidenceOccupancy_ResidenceType_TownhouseIndicator_B {
			// The _B key is a different form box from the _A townhouse indicator, even though the
			// property names match apart from the suffix.
			get;
			set;
		}
		///<summary>
		///Indicator to be checked if the residence is No located in 100 Year Places or if not otherwise Unrated.
		///</summary>
		[JsonProperty(@"ResidenceOccupancy_ResidenceType_TownhouseNoIndicator_A")]
		public string ResidenceOccupancy_ResidenceType_TownhouseNoIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator to be checked if the residence is used by two or more families (one or more housing units).
		///</summary>
		[JsonProperty(@"ResidenceOccupancy_TwoToFourFamiliesIndicator_A")]
		public string ResidenceOccupancy_TwoToFourFamiliesIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator used to identify that there is  No basement (normally ground level structure).
		///</summary>
		[JsonProperty(@"ResidentialStructure_BasementNoIndicator_A")]
		public string ResidentialStructure_BasementNoIndicator_A { get; set; }
		///<summary>
		///Indicator used to identify that there is a basement foundation with Crawl space.
		///</summary>
		[JsonProperty(@"ResidentialStructure_Basement_CrawlSpaceIndicator_A")]
		public string ResidentialStructure_Basement_CrawlSpaceIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator used to identify that there is a basement foundation with finished flooring.
		///</summary>
		[JsonProperty(@"ResidentialStructure_Basement_FoundationFinishedIndicator_A")]
		public string ResidentialStructure_Basement_FoundationFinishedIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator used to identify that there is a basement foundation with Sub-Grade Crawl space.
		///</summary>
		[JsonProperty(@"ResidentialStructure_Basement_SubGradeCrawlSpaceIndicator_A")]
		public string ResidentialStructure_Basement_SubGradeCrawlSpaceIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator used to identify that there is a basement foundation with unfinished flooring.
		///</summary>
		[JsonProperty(@"ResidentialStructure_Basement_UnfinishedIndicator_A")]
		public string ResidentialStructure_Basement_UnfinishedIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator to be checked if housing at described location is Not the Principal (Primary) Residence of any household.
		///</summary>
		[JsonProperty(@"ResidentialStructure_PrincipalResidenceNoIndicator_A")]
		public string ResidentialStructure_PrincipalResidenceNoIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator to be checked if housing at described location serves as the Principal (Primary) Residence of any household(s).
		///</summary>
		[JsonProperty(@"ResidentialStructure_PrincipalResidenceYesIndicator_A")]
		public string ResidentialStructure_PrincipalResidenceYesIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator to be checked if the described dwelling building was not purchased before September 18, 1981.
		///</summary>
		[JsonProperty(@"ResidentialStructure_PurchasedAsOfSpecifiedDateIndicator_A")]
		public string ResidentialStructure_PurchasedAsOfSpecifiedDateIndicator_A {
			// The cutoff date lives only in the form's wording. The class stores just the checked
			// state, not the date.
			get;
			set;
		}
		///<summary>
		///If the Purchased “No” indicator is ‘true’ then the Purchased “Yes” indicator can either be false (meaning the “Yes” value of purchase is unknown, but it must be specific (such as before the transition date) or true (meaning the dwelling building has been purchased by someone other than the sponsor.
		///</summary>
		[JsonProperty(@"ResidentialStructure_PurchasedAsOfSpecifiedDateNoIndicator_A")]
		public string ResidentialStructure_PurchasedAsOfSpecifiedDateNoIndicator_A {
			get;
			set;
		}
		///<summary>
		///The date on which a dwelling was originally purchased (used at times to determine the date the described details of a dwelling were determined).
		///</summary>
		[JsonProperty(@"ResidentialStructure_PurchaseDate_A")]
		public string ResidentialStructure_PurchaseDate_A { get; set; }
		///<summary>
		///The total estimated cost that would be incurred to replace the described residential building on the described premises. The amount should exclude the estimated value of the underlying real estate.
		///</summary>
		[JsonProperty(@"ResidentialStructure_ReplacementCostAmount_A")]
		public string ResidentialStructure_ReplacementCostAmount_A { get; set; }
		///<summary>
		///Indicator  of Dwelling to be checked to identify that the dwelling resides entirely on one storey of that structure. Note: This option is not available in CP.
		///</summary>
		[JsonProperty(@"ResidentialStructure_StoreyCount_OneIndicator_A")]
		public string ResidentialStructure_StoreyCount_OneIndicator_A { get; set; }
		///<summary>
		///Used to identify the structure as a split level home.
		///</summary>
		[JsonProperty(@"ResidentialStructure_StoreyCount_SplitLevelIndicator_A")]
		public string ResidentialStructure_StoreyCount_SplitLevelIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator of Structure to be checked to identify optional fields for multi-storey residential structures.
		///</summary>
		[JsonProperty(@"ResidentialStructure_StoreyCount_ThreeOrMoreIndicator_A")]
		public string ResidentialStructure_StoreyCount_ThreeOrMoreIndicator_A {
			get;
			set;
		}
		///<summary>
		///Indicator of Structure to be checked to identify the dwelling is a two-storey an attached dwelling that is a separate unit.
		///</summary>
		[JsonProperty(@"ResidentialStructure_StoreyCount_TwoIndicator_A")]
		public string ResidentialStructure_StoreyCount_TwoIndicator_A { get; set; }
		#endregion
	}
}
