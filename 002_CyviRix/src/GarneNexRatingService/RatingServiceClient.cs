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
        
        public CyviRix.GarneNexRatingService.Token upcicLogin(string username, string password, string version) {
            return base.Channel.upcicLogin(username, password, version);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Token> upcicLoginAsync(string username, string password, string version) {
            return base.Channel.upcicLoginAsync(username, password, version);
        }
        
        public string upcicStates(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicStates(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicStatesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicStatesAsync(t);
        }
        
        public string upcicCounties(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicCounties(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicCountiesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicCountiesAsync(t);
        }
        
        public string upcicCountries(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicCountries(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicCountriesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicCountriesAsync(t);
        }
        
        public string upcicContactTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicContactTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicContactTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicContactTypesAsync(t);
        }
        
        public string upcicProducts(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicProducts(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicProductsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicProductsAsync(t);
        }
        
        public string upcicProductStateAssocs(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicProductStateAssocs(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicProductStateAssocsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicProductStateAssocsAsync(t);
        }
        
        public string upcicExteriorWallMappings(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicExteriorWallMappings(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicExteriorWallMappingsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicExteriorWallMappingsAsync(t);
        }
        
        public string upcicGarageMappings(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicGarageMappings(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicGarageMappingsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicGarageMappingsAsync(t);
        }
        
        public string upcicHeatMappings(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicHeatMappings(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicHeatMappingsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicHeatMappingsAsync(t);
        }
        
        public string upcicHomeStyles(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicHomeStyles(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicHomeStylesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicHomeStylesAsync(t);
        }
        
        public string upcicRoofingMaterials(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicRoofingMaterials(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicRoofingMaterialsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicRoofingMaterialsAsync(t);
        }
        
        public string upcicRoofShapes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicRoofShapes(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicRoofShapesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicRoofShapesAsync(t);
        }
        
        public string upcicAlarmTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicAlarmTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicAlarmTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicAlarmTypesAsync(t);
        }
        
        public string upcicCabinetTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicCabinetTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicCabinetTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicCabinetTypesAsync(t);
        }
        
        public string upcicConstructionTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicConstructionTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicConstructionTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicConstructionTypesAsync(t);
        }
        
        public string upcicCounterTopTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicCounterTopTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicCounterTopTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicCounterTopTypesAsync(t);
        }
        
        public string upcicDogTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicDogTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicDogTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicDogTypesAsync(t);
        }
        
        public string upcicFoundationTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicFoundationTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicFoundationTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicFoundationTypesAsync(t);
        }
        
        public string upcicGarageTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicGarageTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicGarageTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicGarageTypesAsync(t);
        }
        
        public string upcicHeatingTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicHeatingTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicHeatingTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicHeatingTypesAsync(t);
        }
        
        public string upcicKitchenTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicKitchenTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicKitchenTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicKitchenTypesAsync(t);
        }
        
        public string upcicOccupancyTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicOccupancyTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicOccupancyTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicOccupancyTypesAsync(t);
        }
        
        public string upcicPropertyTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicPropertyTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicPropertyTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicPropertyTypesAsync(t);
        }
        
        public string upcicSidingTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicSidingTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicSidingTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicSidingTypesAsync(t);
        }
        
        public string upcicSprinklerSystemTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicSprinklerSystemTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicSprinklerSystemTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicSprinklerSystemTypesAsync(t);
        }
        
        public string upcicAvailableBindingStates(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicAvailableBindingStates(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicAvailableBindingStatesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicAvailableBindingStatesAsync(t);
        }
        
        public string upcicWPDQuestions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicWPDQuestions(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicWPDQuestionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicWPDQuestionsAsync(t);
        }
        
        public string upcicWPDOption(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicWPDOption(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicWPDOptionAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicWPDOptionAsync(t);
        }
        
        public string upcicScheduledItemDefinitions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicScheduledItemDefinitions(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicScheduledItemDefinitionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicScheduledItemDefinitionsAsync(t);
        }
        
        public string upcicCoverageOptions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicCoverageOptions(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicCoverageOptionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicCoverageOptionsAsync(t);
        }
        
        public string upcicPolicyXmlProperties(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicPolicyXmlProperties(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicPolicyXmlPropertiesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicPolicyXmlPropertiesAsync(t);
        }
        
        public string upcicDeductibleOptions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicDeductibleOptions(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicDeductibleOptionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicDeductibleOptionsAsync(t);
        }
        
        public string upcicOtherCoverages(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicOtherCoverages(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicOtherCoveragesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicOtherCoveragesAsync(t);
        }
        
        public string upcicOtherCoverageFields(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicOtherCoverageFields(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicOtherCoverageFieldsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicOtherCoverageFieldsAsync(t);
        }
        
        public string upcicOtherCoverageProductAssocs(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicOtherCoverageProductAssocs(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicOtherCoverageProductAssocsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicOtherCoverageProductAssocsAsync(t);
        }
        
        public string upcicOtherCoverageProductFieldAssocs(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicOtherCoverageProductFieldAssocs(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicOtherCoverageProductFieldAssocsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicOtherCoverageProductFieldAssocsAsync(t);
        }
        
        public string upcicLossTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicLossTypes(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicLossTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicLossTypesAsync(t);
        }
        
        public string upcicLossTypeMapping(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicLossTypeMapping(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicLossTypeMappingAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicLossTypeMappingAsync(t);
        }
        
        public string upcicActsOfGod(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicActsOfGod(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicActsOfGodAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicActsOfGodAsync(t);
        }
        
        public string upcicHO8LossTypeTriggers(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicHO8LossTypeTriggers(t);
        }
        
        public System.Threading.Tasks.Task<string> upcicHO8LossTypeTriggersAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicHO8LossTypeTriggersAsync(t);
        }
        
        public string upcicProcessQuote(CyviRix.GarneNexRatingService.Quote q, string[] properties, CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicProcessQuote(q, properties, t);
        }
        
        public System.Threading.Tasks.Task<string> upcicProcessQuoteAsync(CyviRix.GarneNexRatingService.Quote q, string[] properties, CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicProcessQuoteAsync(q, properties, t);
        }
        
        public CyviRix.GarneNexRatingService.StateDefinition[] upcicListStates(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListStates(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.StateDefinition[]> upcicListStatesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListStatesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.CountyDefinition[] upcicListCounties(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListCounties(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.CountyDefinition[]> upcicListCountiesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListCountiesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.CountryDefinition[] upcicListCountries(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListCountries(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.CountryDefinition[]> upcicListCountriesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListCountriesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.ContactType[] upcicListContactTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListContactTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.ContactType[]> upcicListContactTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListContactTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.ProductDefinition[] upcicListProducts(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListProducts(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.ProductDefinition[]> upcicListProductsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListProductsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.ProductStateAssoc[] upcicListProductStateAssocs(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListProductStateAssocs(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.ProductStateAssoc[]> upcicListProductStateAssocsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListProductStateAssocsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.ExteriorWallMapping[] upcicListExteriorWallMappings(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListExteriorWallMappings(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.ExteriorWallMapping[]> upcicListExteriorWallMappingsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListExteriorWallMappingsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.GarageMapping[] upcicListGarageMappings(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListGarageMappings(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.GarageMapping[]> upcicListGarageMappingsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListGarageMappingsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.HeatMapping[] upcicListHeatMappings(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListHeatMappings(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.HeatMapping[]> upcicListHeatMappingsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListHeatMappingsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] upcicListHomeStyles(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListHomeStyles(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> upcicListHomeStylesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListHomeStylesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] upcicListRoofingMaterials(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListRoofingMaterials(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> upcicListRoofingMaterialsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListRoofingMaterialsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] upcicListRoofShapes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListRoofShapes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> upcicListRoofShapesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListRoofShapesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] upcicListAlarmTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListAlarmTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> upcicListAlarmTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListAlarmTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] upcicListCabinetTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListCabinetTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> upcicListCabinetTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListCabinetTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] upcicListConstructionTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListConstructionTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> upcicListConstructionTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListConstructionTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] upcicListCounterTopTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListCounterTopTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> upcicListCounterTopTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListCounterTopTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] upcicListDogTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListDogTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> upcicListDogTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListDogTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] upcicListFoundationTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListFoundationTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> upcicListFoundationTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListFoundationTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] upcicListGarageTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListGarageTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> upcicListGarageTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListGarageTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] upcicListHeatingTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListHeatingTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> upcicListHeatingTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListHeatingTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] upcicListKitchenTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListKitchenTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> upcicListKitchenTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListKitchenTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] upcicListOccupancyTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListOccupancyTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> upcicListOccupancyTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListOccupancyTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] upcicListPropertyTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListPropertyTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> upcicListPropertyTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListPropertyTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] upcicListSidingTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListSidingTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> upcicListSidingTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListSidingTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Option[] upcicListSprinklerSystemTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListSprinklerSystemTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Option[]> upcicListSprinklerSystemTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListSprinklerSystemTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.StateDefinition[] upcicListAvailableBindingStates(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListAvailableBindingStates(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.StateDefinition[]> upcicListAvailableBindingStatesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListAvailableBindingStatesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.WPDQuestion[] upcicListWPDQuestions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListWPDQuestions(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.WPDQuestion[]> upcicListWPDQuestionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListWPDQuestionsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.WPDOption[] upcicListWPDOptions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListWPDOptions(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.WPDOption[]> upcicListWPDOptionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListWPDOptionsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.DeductibleOption[] upcicListDeductibleOptions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListDeductibleOptions(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.DeductibleOption[]> upcicListDeductibleOptionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListDeductibleOptionsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.ScheduledItemDefinition[] upcicListScheduledItemDefinitions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListScheduledItemDefinitions(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.ScheduledItemDefinition[]> upcicListScheduledItemDefinitionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListScheduledItemDefinitionsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.CoverageOption[] upcicListCoverageOptions(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListCoverageOptions(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.CoverageOption[]> upcicListCoverageOptionsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListCoverageOptionsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.OtherCoverage1[] upcicListOtherCoverages(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListOtherCoverages(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.OtherCoverage1[]> upcicListOtherCoveragesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListOtherCoveragesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.OtherCoverageField1[] upcicListOtherCoverageFields(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListOtherCoverageFields(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.OtherCoverageField1[]> upcicListOtherCoverageFieldsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListOtherCoverageFieldsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.OtherCoverageProductAssoc[] upcicListOtherCoverageProductAssocs(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListOtherCoverageProductAssocs(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.OtherCoverageProductAssoc[]> upcicListOtherCoverageProductAssocsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListOtherCoverageProductAssocsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.OtherCoverageProductFieldAssoc[] upcicListOtherCoverageProductFieldAssocs(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListOtherCoverageProductFieldAssocs(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.OtherCoverageProductFieldAssoc[]> upcicListOtherCoverageProductFieldAssocsAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListOtherCoverageProductFieldAssocsAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.LossType[] upcicListLossTypes(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListLossTypes(t);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.LossType[]> upcicListLossTypesAsync(CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.upcicListLossTypesAsync(t);
        }
        
        public CyviRix.GarneNexRatingService.Quote upcicCreateBaseQuote(CyviRix.GarneNexRatingService.Token t, string zipCode, int stateId) {
            return base.Channel.upcicCreateBaseQuote(t, zipCode, stateId);
        }
        
        public System.Threading.Tasks.Task<CyviRix.GarneNexRatingService.Quote> upcicCreateBaseQuoteAsync(CyviRix.GarneNexRatingService.Token t, string zipCode, int stateId) {
            return base.Channel.upcicCreateBaseQuoteAsync(t, zipCode, stateId);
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
        
        public string CreateUniversalDirectQuote(CyviRix.GarneNexRatingService.Quote q, CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.CreateUniversalDirectQuote(q, t);
        }
        
        public System.Threading.Tasks.Task<string> CreateUniversalDirectQuoteAsync(CyviRix.GarneNexRatingService.Quote q, CyviRix.GarneNexRatingService.Token t) {
            return base.Channel.CreateUniversalDirectQuoteAsync(q, t);
        }
    }
}
