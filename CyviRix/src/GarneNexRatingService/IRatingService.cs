using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;
using CyviRix.GarneNexRatingService;

namespace CyviRix.GarneNexRatingService {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.ServiceContractAttribute(ConfigurationName = "GarneNexRatingService.IRatingService")]
	public interface IRatingService {

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioLogin", ReplyAction = "http://tempuri.org/IRatingService/calsarioLoginResponse")]
		Token calsarioLogin(string username, string password, string version);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioLogin", ReplyAction = "http://tempuri.org/IRatingService/calsarioLoginResponse")]
		System.Threading.Tasks.Task<Token> calsarioLoginAsync(string username, string password, string version);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioStates", ReplyAction = "http://tempuri.org/IRatingService/calsarioStatesResponse")]
		string calsarioStates(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioStates", ReplyAction = "http://tempuri.org/IRatingService/calsarioStatesResponse")]
		System.Threading.Tasks.Task<string> calsarioStatesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioCounties", ReplyAction = "http://tempuri.org/IRatingService/calsarioCountiesResponse")]
		string calsarioCounties(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioCounties", ReplyAction = "http://tempuri.org/IRatingService/calsarioCountiesResponse")]
		System.Threading.Tasks.Task<string> calsarioCountiesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioCountries", ReplyAction = "http://tempuri.org/IRatingService/calsarioCountriesResponse")]
		string calsarioCountries(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioCountries", ReplyAction = "http://tempuri.org/IRatingService/calsarioCountriesResponse")]
		System.Threading.Tasks.Task<string> calsarioCountriesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioContactTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioContactTypesResponse")]
		string calsarioContactTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioContactTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioContactTypesResponse")]
		System.Threading.Tasks.Task<string> calsarioContactTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioProducts", ReplyAction = "http://tempuri.org/IRatingService/calsarioProductsResponse")]
		string calsarioProducts(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioProducts", ReplyAction = "http://tempuri.org/IRatingService/calsarioProductsResponse")]
		System.Threading.Tasks.Task<string> calsarioProductsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioProductStateAssocs", ReplyAction = "http://tempuri.org/IRatingService/calsarioProductStateAssocsResponse")]
		string calsarioProductStateAssocs(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioProductStateAssocs", ReplyAction = "http://tempuri.org/IRatingService/calsarioProductStateAssocsResponse")]
		System.Threading.Tasks.Task<string> calsarioProductStateAssocsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioExteriorWallMappings", ReplyAction = "http://tempuri.org/IRatingService/calsarioExteriorWallMappingsResponse")]
		string calsarioExteriorWallMappings(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioExteriorWallMappings", ReplyAction = "http://tempuri.org/IRatingService/calsarioExteriorWallMappingsResponse")]
		System.Threading.Tasks.Task<string> calsarioExteriorWallMappingsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioGarageMappings", ReplyAction = "http://tempuri.org/IRatingService/calsarioGarageMappingsResponse")]
		string calsarioGarageMappings(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioGarageMappings", ReplyAction = "http://tempuri.org/IRatingService/calsarioGarageMappingsResponse")]
		System.Threading.Tasks.Task<string> calsarioGarageMappingsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioHeatMappings", ReplyAction = "http://tempuri.org/IRatingService/calsarioHeatMappingsResponse")]
		string calsarioHeatMappings(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioHeatMappings", ReplyAction = "http://tempuri.org/IRatingService/calsarioHeatMappingsResponse")]
		System.Threading.Tasks.Task<string> calsarioHeatMappingsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioHomeStyles", ReplyAction = "http://tempuri.org/IRatingService/calsarioHomeStylesResponse")]
		string calsarioHomeStyles(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioHomeStyles", ReplyAction = "http://tempuri.org/IRatingService/calsarioHomeStylesResponse")]
		System.Threading.Tasks.Task<string> calsarioHomeStylesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioRoofingMaterials", ReplyAction = "http://tempuri.org/IRatingService/calsarioRoofingMaterialsResponse")]
		string calsarioRoofingMaterials(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioRoofingMaterials", ReplyAction = "http://tempuri.org/IRatingService/calsarioRoofingMaterialsResponse")]
		System.Threading.Tasks.Task<string> calsarioRoofingMaterialsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioRoofShapes", ReplyAction = "http://tempuri.org/IRatingService/calsarioRoofShapesResponse")]
		string calsarioRoofShapes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioRoofShapes", ReplyAction = "http://tempuri.org/IRatingService/calsarioRoofShapesResponse")]
		System.Threading.Tasks.Task<string> calsarioRoofShapesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioAlarmTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioAlarmTypesResponse")]
		string calsarioAlarmTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioAlarmTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioAlarmTypesResponse")]
		System.Threading.Tasks.Task<string> calsarioAlarmTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioCabinetTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioCabinetTypesResponse")]
		string calsarioCabinetTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioCabinetTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioCabinetTypesResponse")]
		System.Threading.Tasks.Task<string> calsarioCabinetTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioConstructionTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioConstructionTypesResponse")]
		string calsarioConstructionTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioConstructionTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioConstructionTypesResponse")]
		System.Threading.Tasks.Task<string> calsarioConstructionTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioCounterTopTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioCounterTopTypesResponse")]
		string calsarioCounterTopTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioCounterTopTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioCounterTopTypesResponse")]
		System.Threading.Tasks.Task<string> calsarioCounterTopTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioDogTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioDogTypesResponse")]
		string calsarioDogTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioDogTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioDogTypesResponse")]
		System.Threading.Tasks.Task<string> calsarioDogTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioFoundationTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioFoundationTypesResponse")]
		string calsarioFoundationTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioFoundationTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioFoundationTypesResponse")]
		System.Threading.Tasks.Task<string> calsarioFoundationTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioGarageTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioGarageTypesResponse")]
		string calsarioGarageTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioGarageTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioGarageTypesResponse")]
		System.Threading.Tasks.Task<string> calsarioGarageTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioHeatingTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioHeatingTypesResponse")]
		string calsarioHeatingTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioHeatingTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioHeatingTypesResponse")]
		System.Threading.Tasks.Task<string> calsarioHeatingTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioKitchenTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioKitchenTypesResponse")]
		string calsarioKitchenTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioKitchenTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioKitchenTypesResponse")]
		System.Threading.Tasks.Task<string> calsarioKitchenTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioOccupancyTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioOccupancyTypesResponse")]
		string calsarioOccupancyTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioOccupancyTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioOccupancyTypesResponse")]
		System.Threading.Tasks.Task<string> calsarioOccupancyTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioPropertyTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioPropertyTypesResponse")]
		string calsarioPropertyTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioPropertyTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioPropertyTypesResponse")]
		System.Threading.Tasks.Task<string> calsarioPropertyTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioSidingTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioSidingTypesResponse")]
		string calsarioSidingTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioSidingTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioSidingTypesResponse")]
		System.Threading.Tasks.Task<string> calsarioSidingTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioSprinklerSystemTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioSprinklerSystemTypesResponse")]
		string calsarioSprinklerSystemTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioSprinklerSystemTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioSprinklerSystemTypesResponse")]
		System.Threading.Tasks.Task<string> calsarioSprinklerSystemTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioAvailableBindingStates", ReplyAction = "http://tempuri.org/IRatingService/calsarioAvailableBindingStatesResponse")]
		string calsarioAvailableBindingStates(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioAvailableBindingStates", ReplyAction = "http://tempuri.org/IRatingService/calsarioAvailableBindingStatesResponse")]
		System.Threading.Tasks.Task<string> calsarioAvailableBindingStatesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioWPDQuestions", ReplyAction = "http://tempuri.org/IRatingService/calsarioWPDQuestionsResponse")]
		string calsarioWPDQuestions(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioWPDQuestions", ReplyAction = "http://tempuri.org/IRatingService/calsarioWPDQuestionsResponse")]
		System.Threading.Tasks.Task<string> calsarioWPDQuestionsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioWPDOption", ReplyAction = "http://tempuri.org/IRatingService/calsarioWPDOptionResponse")]
		string calsarioWPDOption(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioWPDOption", ReplyAction = "http://tempuri.org/IRatingService/calsarioWPDOptionResponse")]
		System.Threading.Tasks.Task<string> calsarioWPDOptionAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioScheduledItemDefinitions", ReplyAction = "http://tempuri.org/IRatingService/calsarioScheduledItemDefinitionsResponse")]
		string calsarioScheduledItemDefinitions(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioScheduledItemDefinitions", ReplyAction = "http://tempuri.org/IRatingService/calsarioScheduledItemDefinitionsResponse")]
		System.Threading.Tasks.Task<string> calsarioScheduledItemDefinitionsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioCoverageOptions", ReplyAction = "http://tempuri.org/IRatingService/calsarioCoverageOptionsResponse")]
		string calsarioCoverageOptions(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioCoverageOptions", ReplyAction = "http://tempuri.org/IRatingService/calsarioCoverageOptionsResponse")]
		System.Threading.Tasks.Task<string> calsarioCoverageOptionsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioPolicyXmlProperties", ReplyAction = "http://tempuri.org/IRatingService/calsarioPolicyXmlPropertiesResponse")]
		string calsarioPolicyXmlProperties(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioPolicyXmlProperties", ReplyAction = "http://tempuri.org/IRatingService/calsarioPolicyXmlPropertiesResponse")]
		System.Threading.Tasks.Task<string> calsarioPolicyXmlPropertiesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioDeductibleOptions", ReplyAction = "http://tempuri.org/IRatingService/calsarioDeductibleOptionsResponse")]
		string calsarioDeductibleOptions(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioDeductibleOptions", ReplyAction = "http://tempuri.org/IRatingService/calsarioDeductibleOptionsResponse")]
		System.Threading.Tasks.Task<string> calsarioDeductibleOptionsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioOtherCoverages", ReplyAction = "http://tempuri.org/IRatingService/calsarioOtherCoveragesResponse")]
		string calsarioOtherCoverages(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioOtherCoverages", ReplyAction = "http://tempuri.org/IRatingService/calsarioOtherCoveragesResponse")]
		System.Threading.Tasks.Task<string> calsarioOtherCoveragesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioOtherCoverageFields", ReplyAction = "http://tempuri.org/IRatingService/calsarioOtherCoverageFieldsResponse")]
		string calsarioOtherCoverageFields(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioOtherCoverageFields", ReplyAction = "http://tempuri.org/IRatingService/calsarioOtherCoverageFieldsResponse")]
		System.Threading.Tasks.Task<string> calsarioOtherCoverageFieldsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioOtherCoverageProductAssocs", ReplyAction = "http://tempuri.org/IRatingService/calsarioOtherCoverageProductAssocsResponse")]
		string calsarioOtherCoverageProductAssocs(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioOtherCoverageProductAssocs", ReplyAction = "http://tempuri.org/IRatingService/calsarioOtherCoverageProductAssocsResponse")]
		System.Threading.Tasks.Task<string> calsarioOtherCoverageProductAssocsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioOtherCoverageProductFieldAssocs", ReplyAction = "http://tempuri.org/IRatingService/calsarioOtherCoverageProductFieldAssocsResponse")]
		string calsarioOtherCoverageProductFieldAssocs(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioOtherCoverageProductFieldAssocs", ReplyAction = "http://tempuri.org/IRatingService/calsarioOtherCoverageProductFieldAssocsResponse")]
		System.Threading.Tasks.Task<string> calsarioOtherCoverageProductFieldAssocsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioLossTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioLossTypesResponse")]
		string calsarioLossTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioLossTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioLossTypesResponse")]
		System.Threading.Tasks.Task<string> calsarioLossTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioLossTypeMapping", ReplyAction = "http://tempuri.org/IRatingService/calsarioLossTypeMappingResponse")]
		string calsarioLossTypeMapping(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioLossTypeMapping", ReplyAction = "http://tempuri.org/IRatingService/calsarioLossTypeMappingResponse")]
		System.Threading.Tasks.Task<string> calsarioLossTypeMappingAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioActsOfGod", ReplyAction = "http://tempuri.org/IRatingService/calsarioActsOfGodResponse")]
		string calsarioActsOfGod(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioActsOfGod", ReplyAction = "http://tempuri.org/IRatingService/calsarioActsOfGodResponse")]
		System.Threading.Tasks.Task<string> calsarioActsOfGodAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioHO8LossTypeTriggers", ReplyAction = "http://tempuri.org/IRatingService/calsarioHO8LossTypeTriggersResponse")]
		string calsarioHO8LossTypeTriggers(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioHO8LossTypeTriggers", ReplyAction = "http://tempuri.org/IRatingService/calsarioHO8LossTypeTriggersResponse")]
		System.Threading.Tasks.Task<string> calsarioHO8LossTypeTriggersAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioProcessQuote", ReplyAction = "http://tempuri.org/IRatingService/calsarioProcessQuoteResponse")]
		string calsarioProcessQuote(Quote q, string[] properties, Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioProcessQuote", ReplyAction = "http://tempuri.org/IRatingService/calsarioProcessQuoteResponse")]
		System.Threading.Tasks.Task<string> calsarioProcessQuoteAsync(Quote q, string[] properties, Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListStates", ReplyAction = "http://tempuri.org/IRatingService/calsarioListStatesResponse")]
		StateDefinition[] calsarioListStates(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListStates", ReplyAction = "http://tempuri.org/IRatingService/calsarioListStatesResponse")]
		System.Threading.Tasks.Task<StateDefinition[]> calsarioListStatesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListCounties", ReplyAction = "http://tempuri.org/IRatingService/calsarioListCountiesResponse")]
		CountyDefinition[] calsarioListCounties(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListCounties", ReplyAction = "http://tempuri.org/IRatingService/calsarioListCountiesResponse")]
		System.Threading.Tasks.Task<CountyDefinition[]> calsarioListCountiesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListCountries", ReplyAction = "http://tempuri.org/IRatingService/calsarioListCountriesResponse")]
		CountryDefinition[] calsarioListCountries(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListCountries", ReplyAction = "http://tempuri.org/IRatingService/calsarioListCountriesResponse")]
		System.Threading.Tasks.Task<CountryDefinition[]> calsarioListCountriesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListContactTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListContactTypesResponse")]
		ContactType[] calsarioListContactTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListContactTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListContactTypesResponse")]
		System.Threading.Tasks.Task<ContactType[]> calsarioListContactTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListProducts", ReplyAction = "http://tempuri.org/IRatingService/calsarioListProductsResponse")]
		ProductDefinition[] calsarioListProducts(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListProducts", ReplyAction = "http://tempuri.org/IRatingService/calsarioListProductsResponse")]
		System.Threading.Tasks.Task<ProductDefinition[]> calsarioListProductsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListProductStateAssocs", ReplyAction = "http://tempuri.org/IRatingService/calsarioListProductStateAssocsResponse")]
		ProductStateAssoc[] calsarioListProductStateAssocs(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListProductStateAssocs", ReplyAction = "http://tempuri.org/IRatingService/calsarioListProductStateAssocsResponse")]
		System.Threading.Tasks.Task<ProductStateAssoc[]> calsarioListProductStateAssocsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListExteriorWallMappings", ReplyAction = "http://tempuri.org/IRatingService/calsarioListExteriorWallMappingsResponse")]
		ExteriorWallMapping[] calsarioListExteriorWallMappings(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListExteriorWallMappings", ReplyAction = "http://tempuri.org/IRatingService/calsarioListExteriorWallMappingsResponse")]
		System.Threading.Tasks.Task<ExteriorWallMapping[]> calsarioListExteriorWallMappingsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListGarageMappings", ReplyAction = "http://tempuri.org/IRatingService/calsarioListGarageMappingsResponse")]
		GarageMapping[] calsarioListGarageMappings(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListGarageMappings", ReplyAction = "http://tempuri.org/IRatingService/calsarioListGarageMappingsResponse")]
		System.Threading.Tasks.Task<GarageMapping[]> calsarioListGarageMappingsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListHeatMappings", ReplyAction = "http://tempuri.org/IRatingService/calsarioListHeatMappingsResponse")]
		HeatMapping[] calsarioListHeatMappings(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListHeatMappings", ReplyAction = "http://tempuri.org/IRatingService/calsarioListHeatMappingsResponse")]
		System.Threading.Tasks.Task<HeatMapping[]> calsarioListHeatMappingsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListHomeStyles", ReplyAction = "http://tempuri.org/IRatingService/calsarioListHomeStylesResponse")]
		Option[] calsarioListHomeStyles(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListHomeStyles", ReplyAction = "http://tempuri.org/IRatingService/calsarioListHomeStylesResponse")]
		System.Threading.Tasks.Task<Option[]> calsarioListHomeStylesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListRoofingMaterials", ReplyAction = "http://tempuri.org/IRatingService/calsarioListRoofingMaterialsResponse")]
		Option[] calsarioListRoofingMaterials(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListRoofingMaterials", ReplyAction = "http://tempuri.org/IRatingService/calsarioListRoofingMaterialsResponse")]
		System.Threading.Tasks.Task<Option[]> calsarioListRoofingMaterialsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListRoofShapes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListRoofShapesResponse")]
		Option[] calsarioListRoofShapes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListRoofShapes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListRoofShapesResponse")]
		System.Threading.Tasks.Task<Option[]> calsarioListRoofShapesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListAlarmTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListAlarmTypesResponse")]
		Option[] calsarioListAlarmTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListAlarmTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListAlarmTypesResponse")]
		System.Threading.Tasks.Task<Option[]> calsarioListAlarmTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListCabinetTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListCabinetTypesResponse")]
		Option[] calsarioListCabinetTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListCabinetTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListCabinetTypesResponse")]
		System.Threading.Tasks.Task<Option[]> calsarioListCabinetTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListConstructionTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListConstructionTypesResponse")]
		Option[] calsarioListConstructionTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListConstructionTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListConstructionTypesResponse")]
		System.Threading.Tasks.Task<Option[]> calsarioListConstructionTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListCounterTopTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListCounterTopTypesResponse")]
		Option[] calsarioListCounterTopTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListCounterTopTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListCounterTopTypesResponse")]
		System.Threading.Tasks.Task<Option[]> calsarioListCounterTopTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListDogTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListDogTypesResponse")]
		Option[] calsarioListDogTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListDogTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListDogTypesResponse")]
		System.Threading.Tasks.Task<Option[]> calsarioListDogTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListFoundationTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListFoundationTypesResponse")]
		Option[] calsarioListFoundationTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListFoundationTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListFoundationTypesResponse")]
		System.Threading.Tasks.Task<Option[]> calsarioListFoundationTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListGarageTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListGarageTypesResponse")]
		Option[] calsarioListGarageTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListGarageTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListGarageTypesResponse")]
		System.Threading.Tasks.Task<Option[]> calsarioListGarageTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListHeatingTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListHeatingTypesResponse")]
		Option[] calsarioListHeatingTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListHeatingTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListHeatingTypesResponse")]
		System.Threading.Tasks.Task<Option[]> calsarioListHeatingTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListKitchenTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListKitchenTypesResponse")]
		Option[] calsarioListKitchenTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListKitchenTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListKitchenTypesResponse")]
		System.Threading.Tasks.Task<Option[]> calsarioListKitchenTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListOccupancyTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListOccupancyTypesResponse")]
		Option[] calsarioListOccupancyTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListOccupancyTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListOccupancyTypesResponse")]
		System.Threading.Tasks.Task<Option[]> calsarioListOccupancyTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListPropertyTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListPropertyTypesResponse")]
		Option[] calsarioListPropertyTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListPropertyTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListPropertyTypesResponse")]
		System.Threading.Tasks.Task<Option[]> calsarioListPropertyTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListSidingTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListSidingTypesResponse")]
		Option[] calsarioListSidingTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListSidingTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListSidingTypesResponse")]
		System.Threading.Tasks.Task<Option[]> calsarioListSidingTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListSprinklerSystemTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListSprinklerSystemTypesResponse")]
		Option[] calsarioListSprinklerSystemTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListSprinklerSystemTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListSprinklerSystemTypesResponse")]
		System.Threading.Tasks.Task<Option[]> calsarioListSprinklerSystemTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListAvailableBindingStates", ReplyAction = "http://tempuri.org/IRatingService/calsarioListAvailableBindingStatesResponse")]
		StateDefinition[] calsarioListAvailableBindingStates(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListAvailableBindingStates", ReplyAction = "http://tempuri.org/IRatingService/calsarioListAvailableBindingStatesResponse")]
		System.Threading.Tasks.Task<StateDefinition[]> calsarioListAvailableBindingStatesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListWPDQuestions", ReplyAction = "http://tempuri.org/IRatingService/calsarioListWPDQuestionsResponse")]
		WPDQuestion[] calsarioListWPDQuestions(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListWPDQuestions", ReplyAction = "http://tempuri.org/IRatingService/calsarioListWPDQuestionsResponse")]
		System.Threading.Tasks.Task<WPDQuestion[]> calsarioListWPDQuestionsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListWPDOptions", ReplyAction = "http://tempuri.org/IRatingService/calsarioListWPDOptionsResponse")]
		WPDOption[] calsarioListWPDOptions(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListWPDOptions", ReplyAction = "http://tempuri.org/IRatingService/calsarioListWPDOptionsResponse")]
		System.Threading.Tasks.Task<WPDOption[]> calsarioListWPDOptionsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListDeductibleOptions", ReplyAction = "http://tempuri.org/IRatingService/calsarioListDeductibleOptionsResponse")]
		DeductibleOption[] calsarioListDeductibleOptions(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListDeductibleOptions", ReplyAction = "http://tempuri.org/IRatingService/calsarioListDeductibleOptionsResponse")]
		System.Threading.Tasks.Task<DeductibleOption[]> calsarioListDeductibleOptionsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListScheduledItemDefinitions", ReplyAction = "http://tempuri.org/IRatingService/calsarioListScheduledItemDefinitionsResponse")]
		ScheduledItemDefinition[] calsarioListScheduledItemDefinitions(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListScheduledItemDefinitions", ReplyAction = "http://tempuri.org/IRatingService/calsarioListScheduledItemDefinitionsResponse")]
		System.Threading.Tasks.Task<ScheduledItemDefinition[]> calsarioListScheduledItemDefinitionsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListCoverageOptions", ReplyAction = "http://tempuri.org/IRatingService/calsarioListCoverageOptionsResponse")]
		CoverageOption[] calsarioListCoverageOptions(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListCoverageOptions", ReplyAction = "http://tempuri.org/IRatingService/calsarioListCoverageOptionsResponse")]
		System.Threading.Tasks.Task<CoverageOption[]> calsarioListCoverageOptionsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListOtherCoverages", ReplyAction = "http://tempuri.org/IRatingService/calsarioListOtherCoveragesResponse")]
		OtherCoverage1[] calsarioListOtherCoverages(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListOtherCoverages", ReplyAction = "http://tempuri.org/IRatingService/calsarioListOtherCoveragesResponse")]
		System.Threading.Tasks.Task<OtherCoverage1[]> calsarioListOtherCoveragesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListOtherCoverageFields", ReplyAction = "http://tempuri.org/IRatingService/calsarioListOtherCoverageFieldsResponse")]
		OtherCoverageField1[] calsarioListOtherCoverageFields(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListOtherCoverageFields", ReplyAction = "http://tempuri.org/IRatingService/calsarioListOtherCoverageFieldsResponse")]
		System.Threading.Tasks.Task<OtherCoverageField1[]> calsarioListOtherCoverageFieldsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListOtherCoverageProductAssocs", ReplyAction = "http://tempuri.org/IRatingService/calsarioListOtherCoverageProductAssocsResponse")]
		OtherCoverageProductAssoc[] calsarioListOtherCoverageProductAssocs(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListOtherCoverageProductAssocs", ReplyAction = "http://tempuri.org/IRatingService/calsarioListOtherCoverageProductAssocsResponse")]
		System.Threading.Tasks.Task<OtherCoverageProductAssoc[]> calsarioListOtherCoverageProductAssocsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListOtherCoverageProductFieldAssocs", ReplyAction = "http://tempuri.org/IRatingService/calsarioListOtherCoverageProductFieldAssocsResponse")]
		OtherCoverageProductFieldAssoc[] calsarioListOtherCoverageProductFieldAssocs(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListOtherCoverageProductFieldAssocs", ReplyAction = "http://tempuri.org/IRatingService/calsarioListOtherCoverageProductFieldAssocsResponse")]
		System.Threading.Tasks.Task<OtherCoverageProductFieldAssoc[]> calsarioListOtherCoverageProductFieldAssocsAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListLossTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListLossTypesResponse")]
		LossType[] calsarioListLossTypes(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioListLossTypes", ReplyAction = "http://tempuri.org/IRatingService/calsarioListLossTypesResponse")]
		System.Threading.Tasks.Task<LossType[]> calsarioListLossTypesAsync(Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioCreateBaseQuote", ReplyAction = "http://tempuri.org/IRatingService/calsarioCreateBaseQuoteResponse")]
		Quote calsarioCreateBaseQuote(Token t, string zipCode, int stateId);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/calsarioCreateBaseQuote", ReplyAction = "http://tempuri.org/IRatingService/calsarioCreateBaseQuoteResponse")]
		System.Threading.Tasks.Task<Quote> calsarioCreateBaseQuoteAsync(Token t, string zipCode, int stateId);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/quotewrapper", ReplyAction = "http://tempuri.org/IRatingService/quotewrapperResponse")]
		QuoteWrapper quotewrapper();

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/quotewrapper", ReplyAction = "http://tempuri.org/IRatingService/quotewrapperResponse")]
		System.Threading.Tasks.Task<QuoteWrapper> quotewrapperAsync();

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/CreateAtlasBridgeQuote", ReplyAction = "http://tempuri.org/IRatingService/CreateAtlasBridgeQuoteResponse")]
		int CreateAtlasBridgeQuote(Quote q, Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/CreateAtlasBridgeQuote", ReplyAction = "http://tempuri.org/IRatingService/CreateAtlasBridgeQuoteResponse")]
		System.Threading.Tasks.Task<int> CreateAtlasBridgeQuoteAsync(Quote q, Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/CreateMiveLorQuote", ReplyAction = "http://tempuri.org/IRatingService/CreateMiveLorQuoteResponse")]
		string CreateMiveLorQuote(Quote q, Token t);

		[System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IRatingService/CreateMiveLorQuote", ReplyAction = "http://tempuri.org/IRatingService/CreateMiveLorQuoteResponse")]
		System.Threading.Tasks.Task<string> CreateMiveLorQuoteAsync(Quote q, Token t);
	}
}
