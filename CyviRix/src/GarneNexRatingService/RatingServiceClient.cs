namespace CyviRix.GarneNexRatingService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RatingServiceClient : System.ServiceModel.ClientBase<IRatingService>, IRatingService {
        
        public RatingServiceClient() {
        }
        
        public RatingServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RatingServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RatingServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RatingServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public CyviRix.GarneNexRatingService.Token calsarioLogin(string username, string password, string version) {
            return base.Channel.calsarioLogin(username, password, version);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Token> calsarioLoginAsync(string username, string password, string version) {
            return base.Channel.calsarioLoginAsync(username, password, version);
        }
        
        public string calsarioStates(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioStates(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioStatesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioStatesAsync(t);
        }
        
        public string calsarioCounties(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioCounties(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioCountiesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioCountiesAsync(t);
        }
        
        public string calsarioCountries(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioCountries(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioCountriesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioCountriesAsync(t);
        }
        
        public string calsarioContactTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioContactTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioContactTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioContactTypesAsync(t);
        }
        
        public string calsarioProducts(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioProducts(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioProductsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioProductsAsync(t);
        }
        
        public string calsarioProductStateAssocs(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioProductStateAssocs(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioProductStateAssocsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioProductStateAssocsAsync(t);
        }
        
        public string calsarioExteriorWallMappings(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioExteriorWallMappings(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioExteriorWallMappingsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioExteriorWallMappingsAsync(t);
        }
        
        public string calsarioGarageMappings(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioGarageMappings(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioGarageMappingsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioGarageMappingsAsync(t);
        }
        
        public string calsarioHeatMappings(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioHeatMappings(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioHeatMappingsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioHeatMappingsAsync(t);
        }
        
        public string calsarioHomeStyles(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioHomeStyles(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioHomeStylesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioHomeStylesAsync(t);
        }
        
        public string calsarioRoofingMaterials(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioRoofingMaterials(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioRoofingMaterialsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioRoofingMaterialsAsync(t);
        }
        
        public string calsarioRoofShapes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioRoofShapes(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioRoofShapesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioRoofShapesAsync(t);
        }
        
        public string calsarioAlarmTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioAlarmTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioAlarmTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioAlarmTypesAsync(t);
        }
        
        public string calsarioCabinetTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioCabinetTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioCabinetTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioCabinetTypesAsync(t);
        }
        
        public string calsarioConstructionTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioConstructionTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioConstructionTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioConstructionTypesAsync(t);
        }
        
        public string calsarioCounterTopTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioCounterTopTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioCounterTopTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioCounterTopTypesAsync(t);
        }
        
        public string calsarioDogTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioDogTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioDogTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioDogTypesAsync(t);
        }
        
        public string calsarioFoundationTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioFoundationTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioFoundationTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioFoundationTypesAsync(t);
        }
        
        public string calsarioGarageTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioGarageTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioGarageTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioGarageTypesAsync(t);
        }
        
        public string calsarioHeatingTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioHeatingTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioHeatingTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioHeatingTypesAsync(t);
        }
        
        public string calsarioKitchenTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioKitchenTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioKitchenTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioKitchenTypesAsync(t);
        }
        
        public string calsarioOccupancyTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioOccupancyTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioOccupancyTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioOccupancyTypesAsync(t);
        }
        
        public string calsarioPropertyTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioPropertyTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioPropertyTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioPropertyTypesAsync(t);
        }
        
        public string calsarioSidingTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioSidingTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioSidingTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioSidingTypesAsync(t);
        }
        
        public string calsarioSprinklerSystemTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioSprinklerSystemTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioSprinklerSystemTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioSprinklerSystemTypesAsync(t);
        }
        
        public string calsarioAvailableBindingStates(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioAvailableBindingStates(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioAvailableBindingStatesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioAvailableBindingStatesAsync(t);
        }
        
        public string calsarioWPDQuestions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioWPDQuestions(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioWPDQuestionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioWPDQuestionsAsync(t);
        }
        
        public string calsarioWPDOption(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioWPDOption(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioWPDOptionAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioWPDOptionAsync(t);
        }
        
        public string calsarioScheduledItemDefinitions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioScheduledItemDefinitions(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioScheduledItemDefinitionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioScheduledItemDefinitionsAsync(t);
        }
        
        public string calsarioCoverageOptions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioCoverageOptions(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioCoverageOptionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioCoverageOptionsAsync(t);
        }
        
        public string calsarioPolicyXmlProperties(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioPolicyXmlProperties(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioPolicyXmlPropertiesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioPolicyXmlPropertiesAsync(t);
        }
        
        public string calsarioDeductibleOptions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioDeductibleOptions(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioDeductibleOptionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioDeductibleOptionsAsync(t);
        }
        
        public string calsarioOtherCoverages(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioOtherCoverages(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioOtherCoveragesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioOtherCoveragesAsync(t);
        }
        
        public string calsarioOtherCoverageFields(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioOtherCoverageFields(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioOtherCoverageFieldsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioOtherCoverageFieldsAsync(t);
        }
        
        public string calsarioOtherCoverageProductAssocs(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioOtherCoverageProductAssocs(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioOtherCoverageProductAssocsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioOtherCoverageProductAssocsAsync(t);
        }
        
        public string calsarioOtherCoverageProductFieldAssocs(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioOtherCoverageProductFieldAssocs(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioOtherCoverageProductFieldAssocsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioOtherCoverageProductFieldAssocsAsync(t);
        }
        
        public string calsarioLossTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioLossTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioLossTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioLossTypesAsync(t);
        }
        
        public string calsarioLossTypeMapping(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioLossTypeMapping(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioLossTypeMappingAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioLossTypeMappingAsync(t);
        }
        
        public string calsarioActsOfGod(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioActsOfGod(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioActsOfGodAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioActsOfGodAsync(t);
        }
        
        public string calsarioHO8LossTypeTriggers(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioHO8LossTypeTriggers(t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioHO8LossTypeTriggersAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioHO8LossTypeTriggersAsync(t);
        }
        
        public string calsarioProcessQuote(CyviRix.GarneNexRatingService.Quote q, string[] properties, CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioProcessQuote(q, properties, t);
        }
        
        public System.Threading.Tasks.Task<string> calsarioProcessQuoteAsync(CyviRix.GarneNexRatingService.Quote q, string[] properties, CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioProcessQuoteAsync(q, properties, t);
        }
        
        public CyviRix.GarneNexRatingService.StateDefinition[] calsarioListStates(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListStates(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.StateDefinition[]> calsarioListStatesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListStatesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.CountyDefinition[] calsarioListCounties(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListCounties(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.CountyDefinition[]> calsarioListCountiesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListCountiesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.CountryDefinition[] calsarioListCountries(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListCountries(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.CountryDefinition[]> calsarioListCountriesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListCountriesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.ContactType[] calsarioListContactTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListContactTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.ContactType[]> calsarioListContactTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListContactTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.ProductDefinition[] calsarioListProducts(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListProducts(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.ProductDefinition[]> calsarioListProductsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListProductsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.ProductStateAssoc[] calsarioListProductStateAssocs(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListProductStateAssocs(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.ProductStateAssoc[]> calsarioListProductStateAssocsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListProductStateAssocsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.ExteriorWallMapping[] calsarioListExteriorWallMappings(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListExteriorWallMappings(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.ExteriorWallMapping[]> calsarioListExteriorWallMappingsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListExteriorWallMappingsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.GarageMapping[] calsarioListGarageMappings(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListGarageMappings(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.GarageMapping[]> calsarioListGarageMappingsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListGarageMappingsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.HeatMapping[] calsarioListHeatMappings(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListHeatMappings(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.HeatMapping[]> calsarioListHeatMappingsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListHeatMappingsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] calsarioListHomeStyles(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListHomeStyles(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> calsarioListHomeStylesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListHomeStylesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] calsarioListRoofingMaterials(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListRoofingMaterials(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> calsarioListRoofingMaterialsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListRoofingMaterialsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] calsarioListRoofShapes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListRoofShapes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> calsarioListRoofShapesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListRoofShapesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] calsarioListAlarmTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListAlarmTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> calsarioListAlarmTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListAlarmTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] calsarioListCabinetTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListCabinetTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> calsarioListCabinetTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListCabinetTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] calsarioListConstructionTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListConstructionTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> calsarioListConstructionTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListConstructionTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] calsarioListCounterTopTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListCounterTopTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> calsarioListCounterTopTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListCounterTopTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] calsarioListDogTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListDogTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> calsarioListDogTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListDogTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] calsarioListFoundationTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListFoundationTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> calsarioListFoundationTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListFoundationTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] calsarioListGarageTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListGarageTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> calsarioListGarageTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListGarageTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] calsarioListHeatingTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListHeatingTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> calsarioListHeatingTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListHeatingTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] calsarioListKitchenTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListKitchenTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> calsarioListKitchenTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListKitchenTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] calsarioListOccupancyTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListOccupancyTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> calsarioListOccupancyTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListOccupancyTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] calsarioListPropertyTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListPropertyTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> calsarioListPropertyTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListPropertyTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] calsarioListSidingTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListSidingTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> calsarioListSidingTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListSidingTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] calsarioListSprinklerSystemTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListSprinklerSystemTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> calsarioListSprinklerSystemTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListSprinklerSystemTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.StateDefinition[] calsarioListAvailableBindingStates(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListAvailableBindingStates(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.StateDefinition[]> calsarioListAvailableBindingStatesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListAvailableBindingStatesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.WPDQuestion[] calsarioListWPDQuestions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListWPDQuestions(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.WPDQuestion[]> calsarioListWPDQuestionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListWPDQuestionsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.WPDOption[] calsarioListWPDOptions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListWPDOptions(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.WPDOption[]> calsarioListWPDOptionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListWPDOptionsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.DeductibleOption[] calsarioListDeductibleOptions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListDeductibleOptions(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.DeductibleOption[]> calsarioListDeductibleOptionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListDeductibleOptionsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.ScheduledItemDefinition[] calsarioListScheduledItemDefinitions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListScheduledItemDefinitions(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.ScheduledItemDefinition[]> calsarioListScheduledItemDefinitionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListScheduledItemDefinitionsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.CoverageOption[] calsarioListCoverageOptions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListCoverageOptions(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.CoverageOption[]> calsarioListCoverageOptionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListCoverageOptionsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.OtherCoverage1[] calsarioListOtherCoverages(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListOtherCoverages(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.OtherCoverage1[]> calsarioListOtherCoveragesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListOtherCoveragesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.OtherCoverageField1[] calsarioListOtherCoverageFields(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListOtherCoverageFields(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.OtherCoverageField1[]> calsarioListOtherCoverageFieldsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListOtherCoverageFieldsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.OtherCoverageProductAssoc[] calsarioListOtherCoverageProductAssocs(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListOtherCoverageProductAssocs(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.OtherCoverageProductAssoc[]> calsarioListOtherCoverageProductAssocsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListOtherCoverageProductAssocsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.OtherCoverageProductFieldAssoc[] calsarioListOtherCoverageProductFieldAssocs(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListOtherCoverageProductFieldAssocs(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.OtherCoverageProductFieldAssoc[]> calsarioListOtherCoverageProductFieldAssocsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListOtherCoverageProductFieldAssocsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.LossType[] calsarioListLossTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListLossTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.LossType[]> calsarioListLossTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.calsarioListLossTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Quote calsarioCreateBaseQuote(CyviRix.GarneNexRatingService.Token t, string zipCode, int stateId) {
            return base.Channel.calsarioCreateBaseQuote(t, zipCode, stateId);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Quote> calsarioCreateBaseQuoteAsync(CyviRix.GarneNexRatingService.Token t, string zipCode, int stateId) {
            return base.Channel.calsarioCreateBaseQuoteAsync(t, zipCode, stateId);
        }
        
        public CyviRix.GarneNexRatingService.QuoteWrapper quotewrapper() {
            return base.Channel.quotewrapper();
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.QuoteWrapper> quotewrapperAsync() {
            return base.Channel.quotewrapperAsync();
        }
        
        public int CreateAtlasBridgeQuote(CyviRix.GarneNexRatingService.Quote q, CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.CreateAtlasBridgeQuote(q, t);
        }
        
        public System.Threading.Tasks.Task<int> CreateAtlasBridgeQuoteAsync(CyviRix.GarneNexRatingService.Quote q, CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.CreateAtlasBridgeQuoteAsync(q, t);
        }
        
        public string CreateMiveLorQuote(CyviRix.GarneNexRatingService.Quote q, CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.CreateMiveLorQuote(q, t);
        }
        
        public System.Threading.Tasks.Task<string> CreateMiveLorQuoteAsync(CyviRix.GarneNexRatingService.Quote q, CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.CreateMiveLorQuoteAsync(q, t);
        }
    }
}
