namespace Brarovo.Common.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourcesPropertyGrid {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourcesPropertyGrid() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Brarovo.Common.Properties.ResourcesPropertyGrid", typeof(ResourcesPropertyGrid).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string BaseDriverSettingsControllerEmulatorUrlDescription {
            get {
                return ResourceManager.GetString("BaseDriverSettingsControllerEmulatorUrlDescription", resourceCulture);
            }
        }
        
        internal static string BaseDriverSettingsControllerEmulatorUrlDisplayName {
            get {
                return ResourceManager.GetString("BaseDriverSettingsControllerEmulatorUrlDisplayName", resourceCulture);
            }
        }
        
        internal static string BaseDriverSettingsEmulatorCategory {
            get {
                return ResourceManager.GetString("BaseDriverSettingsEmulatorCategory", resourceCulture);
            }
        }
        
        internal static string BaseDriverSettingsEmulatorUrlDescription {
            get {
                return ResourceManager.GetString("BaseDriverSettingsEmulatorUrlDescription", resourceCulture);
            }
        }
        
        internal static string BaseDriverSettingsEmulatorUrlDisplayName {
            get {
                return ResourceManager.GetString("BaseDriverSettingsEmulatorUrlDisplayName", resourceCulture);
            }
        }
        
        internal static string BaseDriverSettingsMessageResponseTimeoutDescription {
            get {
                return ResourceManager.GetString("BaseDriverSettingsMessageResponseTimeoutDescription", resourceCulture);
            }
        }
        
        internal static string BaseDriverSettingsMessageResponseTimeoutDisplayName {
            get {
                return ResourceManager.GetString("BaseDriverSettingsMessageResponseTimeoutDisplayName", resourceCulture);
            }
        }
        
        internal static string BaseDriverSettingsMessageTryCountDescription {
            get {
                return ResourceManager.GetString("BaseDriverSettingsMessageTryCountDescription", resourceCulture);
            }
        }
        
        internal static string BaseDriverSettingsMessageTryCountDisplayName {
            get {
                return ResourceManager.GetString("BaseDriverSettingsMessageTryCountDisplayName", resourceCulture);
            }
        }
        
        internal static string BaseDriverSettingsWorkCategory {
            get {
                return ResourceManager.GetString("BaseDriverSettingsWorkCategory", resourceCulture);
            }
        }
        
        internal static string BaseInfraLinkSettingsControllerCategory {
            get {
                return ResourceManager.GetString("BaseInfraLinkSettingsControllerCategory", resourceCulture);
            }
        }
        
        internal static string BaseInfraLinkSettingsHeartbeatIntervalDescription {
            get {
                return ResourceManager.GetString("BaseInfraLinkSettingsHeartbeatIntervalDescription", resourceCulture);
            }
        }
        
        internal static string BaseInfraLinkSettingsHeartbeatIntervalDisplayName {
            get {
                return ResourceManager.GetString("BaseInfraLinkSettingsHeartbeatIntervalDisplayName", resourceCulture);
            }
        }
        
        internal static string BaseInfraLinkSettingsMaxBlockLengthDescription {
            get {
                return ResourceManager.GetString("BaseInfraLinkSettingsMaxBlockLengthDescription", resourceCulture);
            }
        }
        
        internal static string BaseInfraLinkSettingsMaxBlockLengthDisplayName {
            get {
                return ResourceManager.GetString("BaseInfraLinkSettingsMaxBlockLengthDisplayName", resourceCulture);
            }
        }
        
        internal static string BaseInfraLinkSettingsNodeDescription {
            get {
                return ResourceManager.GetString("BaseInfraLinkSettingsNodeDescription", resourceCulture);
            }
        }
        
        internal static string BaseInfraLinkSettingsNodeDisplayName {
            get {
                return ResourceManager.GetString("BaseInfraLinkSettingsNodeDisplayName", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsDeferredFuellingAllowDisplayName {
            get {
                return ResourceManager.GetString("ControllerSettingsDeferredFuellingAllowDisplayName", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsFuellingPointSettingsDisplayName {
            get {
                return ResourceManager.GetString("ControllerSettingsFuellingPointSettingsDisplayName", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsInitDispenserAtOpenDescription {
            get {
                return ResourceManager.GetString("ControllerSettingsInitDispenserAtOpenDescription", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsInitDispenserAtOpenDisplayName {
            get {
                return ResourceManager.GetString("ControllerSettingsInitDispenserAtOpenDisplayName", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsInitProductsAtOpenDescription {
            get {
                return ResourceManager.GetString("ControllerSettingsInitProductsAtOpenDescription", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsInitProductsAtOpenDisplayName {
            get {
                return ResourceManager.GetString("ControllerSettingsInitProductsAtOpenDisplayName", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsMaxPrepaySumDescription {
            get {
                return ResourceManager.GetString("ControllerSettingsMaxPrepaySumDescription", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsMaxPrepaySumDisplayName {
            get {
                return ResourceManager.GetString("ControllerSettingsMaxPrepaySumDisplayName", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsRoundForSumDescription {
            get {
                return ResourceManager.GetString("ControllerSettingsRoundForSumDescription", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsRoundForSumDisplayName {
            get {
                return ResourceManager.GetString("ControllerSettingsRoundForSumDisplayName", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsUpdateFpStateCallingTimeoutDescription {
            get {
                return ResourceManager.GetString("ControllerSettingsUpdateFpStateCallingTimeoutDescription", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsUpdateFpStateCallingTimeoutDisplayName {
            get {
                return ResourceManager.GetString("ControllerSettingsUpdateFpStateCallingTimeoutDisplayName", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsUpdateFpStateIdleTimeoutDescription {
            get {
                return ResourceManager.GetString("ControllerSettingsUpdateFpStateIdleTimeoutDescription", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsUpdateFpStateIdleTimeoutDisplayName {
            get {
                return ResourceManager.GetString("ControllerSettingsUpdateFpStateIdleTimeoutDisplayName", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsUpdateFuellingTimeoutDescription {
            get {
                return ResourceManager.GetString("ControllerSettingsUpdateFuellingTimeoutDescription", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsUpdateFuellingTimeoutDisplayName {
            get {
                return ResourceManager.GetString("ControllerSettingsUpdateFuellingTimeoutDisplayName", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsUpdateTransactionStatusTimeoutDescription {
            get {
                return ResourceManager.GetString("ControllerSettingsUpdateTransactionStatusTimeoutDescription", resourceCulture);
            }
        }
        
        internal static string ControllerSettingsUpdateTransactionStatusTimeoutDisplayName {
            get {
                return ResourceManager.GetString("ControllerSettingsUpdateTransactionStatusTimeoutDisplayName", resourceCulture);
            }
        }
        
        internal static string CryptoSettingsAlgorithmDescription {
            get {
                return ResourceManager.GetString("CryptoSettingsAlgorithmDescription", resourceCulture);
            }
        }
        
        internal static string CryptoSettingsAlgorithmDisplayName {
            get {
                return ResourceManager.GetString("CryptoSettingsAlgorithmDisplayName", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsCategoryCalculator {
            get {
                return ResourceManager.GetString("DispenserSettingsCategoryCalculator", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsCategoryCommunication {
            get {
                return ResourceManager.GetString("DispenserSettingsCategoryCommunication", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsCategoryDriverSettings {
            get {
                return ResourceManager.GetString("DispenserSettingsCategoryDriverSettings", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsCountryCodeDescription {
            get {
                return ResourceManager.GetString("DispenserSettingsCountryCodeDescription", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsCountryCodeDisplayName {
            get {
                return ResourceManager.GetString("DispenserSettingsCountryCodeDisplayName", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsDifferentProductsDisplayName {
            get {
                return ResourceManager.GetString("DispenserSettingsDifferentProductsDisplayName", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsFriendlyNameDisplayName {
            get {
                return ResourceManager.GetString("DispenserSettingsFriendlyNameDisplayName", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsHeartbeatIntervalDescription {
            get {
                return ResourceManager.GetString("DispenserSettingsHeartbeatIntervalDescription", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsHeartbeatIntervalDisplayName {
            get {
                return ResourceManager.GetString("DispenserSettingsHeartbeatIntervalDisplayName", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsMaxBlockLengthDescription {
            get {
                return ResourceManager.GetString("DispenserSettingsMaxBlockLengthDescription", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsMaxBlockLengthDisplayName {
            get {
                return ResourceManager.GetString("DispenserSettingsMaxBlockLengthDisplayName", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsNbFpDescription {
            get {
                return ResourceManager.GetString("DispenserSettingsNbFpDescription", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsNbFpDisplayName {
            get {
                return ResourceManager.GetString("DispenserSettingsNbFpDisplayName", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsNbFuellingModesDescription {
            get {
                return ResourceManager.GetString("DispenserSettingsNbFuellingModesDescription", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsNbFuellingModesDisplayName {
            get {
                return ResourceManager.GetString("DispenserSettingsNbFuellingModesDisplayName", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsNbMetersDescription {
            get {
                return ResourceManager.GetString("DispenserSettingsNbMetersDescription", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsNbMetersDisplayName {
            get {
                return ResourceManager.GetString("DispenserSettingsNbMetersDisplayName", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsNbProductsDescription {
            get {
                return ResourceManager.GetString("DispenserSettingsNbProductsDescription", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsNbProductsDisplayName {
            get {
                return ResourceManager.GetString("DispenserSettingsNbProductsDisplayName", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsNodeDescription {
            get {
                return ResourceManager.GetString("DispenserSettingsNodeDescription", resourceCulture);
            }
        }
        
        internal static string DispenserSettingsNodeDisplayName {
            get {
                return ResourceManager.GetString("DispenserSettingsNodeDisplayName", resourceCulture);
            }
        }
        
        internal static string FuellingPointSettingsCategoryFuellingPoint {
            get {
                return ResourceManager.GetString("FuellingPointSettingsCategoryFuellingPoint", resourceCulture);
            }
        }
        
        internal static string FuellingPointSettingsDefaultFuellingModeDescription {
            get {
                return ResourceManager.GetString("FuellingPointSettingsDefaultFuellingModeDescription", resourceCulture);
            }
        }
        
        internal static string FuellingPointSettingsDefaultFuellingModeDisplayName {
            get {
                return ResourceManager.GetString("FuellingPointSettingsDefaultFuellingModeDisplayName", resourceCulture);
            }
        }
        
        internal static string FuellingPointSettingsNbOfHistoricTransDescription {
            get {
                return ResourceManager.GetString("FuellingPointSettingsNbOfHistoricTransDescription", resourceCulture);
            }
        }
        
        internal static string FuellingPointSettingsNbOfHistoricTransDisplayName {
            get {
                return ResourceManager.GetString("FuellingPointSettingsNbOfHistoricTransDisplayName", resourceCulture);
            }
        }
        
        internal static string FuellingPointSettingsNbTranBufferNotPaidDescription {
            get {
                return ResourceManager.GetString("FuellingPointSettingsNbTranBufferNotPaidDescription", resourceCulture);
            }
        }
        
        internal static string FuellingPointSettingsNbTranBufferNotPaidDisplayName {
            get {
                return ResourceManager.GetString("FuellingPointSettingsNbTranBufferNotPaidDisplayName", resourceCulture);
            }
        }
        
        internal static string InfraLINKSettingsControllerSettingsDescription {
            get {
                return ResourceManager.GetString("InfraLINKSettingsControllerSettingsDescription", resourceCulture);
            }
        }
        
        internal static string InfraLINKSettingsControllerSettingsDisplayName {
            get {
                return ResourceManager.GetString("InfraLINKSettingsControllerSettingsDisplayName", resourceCulture);
            }
        }
        
        internal static string SerialPortPropertyDataBits {
            get {
                return ResourceManager.GetString("SerialPortPropertyDataBits", resourceCulture);
            }
        }
        
        internal static string SerialPortPropertyDataBitsDescription {
            get {
                return ResourceManager.GetString("SerialPortPropertyDataBitsDescription", resourceCulture);
            }
        }
        
        internal static string SerialPortPropertyDtrEnable {
            get {
                return ResourceManager.GetString("SerialPortPropertyDtrEnable", resourceCulture);
            }
        }
        
        internal static string SerialPortPropertyDtrEnableDescription {
            get {
                return ResourceManager.GetString("SerialPortPropertyDtrEnableDescription", resourceCulture);
            }
        }
        
        internal static string SerialPortPropertyParity {
            get {
                return ResourceManager.GetString("SerialPortPropertyParity", resourceCulture);
            }
        }
        
        internal static string SerialPortPropertyParityDescription {
            get {
                return ResourceManager.GetString("SerialPortPropertyParityDescription", resourceCulture);
            }
        }
        
        internal static string SerialPortPropertyRtsEnable {
            get {
                return ResourceManager.GetString("SerialPortPropertyRtsEnable", resourceCulture);
            }
        }
        
        internal static string SerialPortPropertyRtsEnableDescription {
            get {
                return ResourceManager.GetString("SerialPortPropertyRtsEnableDescription", resourceCulture);
            }
        }
        
        internal static string SerialPortPropertyStopBits {
            get {
                return ResourceManager.GetString("SerialPortPropertyStopBits", resourceCulture);
            }
        }
        
        internal static string SerialPortPropertyStopBitsDescription {
            get {
                return ResourceManager.GetString("SerialPortPropertyStopBitsDescription", resourceCulture);
            }
        }
        
        internal static string TopazSettingsPasswordDescription {
            get {
                return ResourceManager.GetString("TopazSettingsPasswordDescription", resourceCulture);
            }
        }
        
        internal static string TopazSettingsPasswordDisplayName {
            get {
                return ResourceManager.GetString("TopazSettingsPasswordDisplayName", resourceCulture);
            }
        }
        
        internal static string TopazSettingsUpdateTimeoutDescription {
            get {
                return ResourceManager.GetString("TopazSettingsUpdateTimeoutDescription", resourceCulture);
            }
        }
        
        internal static string TopazSettingsUpdateTimeoutDisplayName {
            get {
                return ResourceManager.GetString("TopazSettingsUpdateTimeoutDisplayName", resourceCulture);
            }
        }
        
        internal static string VeederRootSettingsCategoryCommon {
            get {
                return ResourceManager.GetString("VeederRootSettingsCategoryCommon", resourceCulture);
            }
        }
        
        internal static string VeederRootSettingsCategoryPort {
            get {
                return ResourceManager.GetString("VeederRootSettingsCategoryPort", resourceCulture);
            }
        }
        
        internal static string VeederRootSettingsCommand {
            get {
                return ResourceManager.GetString("VeederRootSettingsCommand", resourceCulture);
            }
        }
        
        internal static string VeederRootSettingsCommandDescription {
            get {
                return ResourceManager.GetString("VeederRootSettingsCommandDescription", resourceCulture);
            }
        }
        
        internal static string VeederRootSettingsEmulation {
            get {
                return ResourceManager.GetString("VeederRootSettingsEmulation", resourceCulture);
            }
        }
        
        internal static string VeederRootSettingsEmulationDescription {
            get {
                return ResourceManager.GetString("VeederRootSettingsEmulationDescription", resourceCulture);
            }
        }
        
        internal static string VeederRootSettingsMaxTimeResponse {
            get {
                return ResourceManager.GetString("VeederRootSettingsMaxTimeResponse", resourceCulture);
            }
        }
        
        internal static string VeederRootSettingsMaxTimeResponseDescription {
            get {
                return ResourceManager.GetString("VeederRootSettingsMaxTimeResponseDescription", resourceCulture);
            }
        }
        
        internal static string VeederRootSettingsMessageTryCount {
            get {
                return ResourceManager.GetString("VeederRootSettingsMessageTryCount", resourceCulture);
            }
        }
        
        internal static string VeederRootSettingsMessageTryCountDescription {
            get {
                return ResourceManager.GetString("VeederRootSettingsMessageTryCountDescription", resourceCulture);
            }
        }
        
        internal static string VeederRootSettingsPassword {
            get {
                return ResourceManager.GetString("VeederRootSettingsPassword", resourceCulture);
            }
        }
        
        internal static string VeederRootSettingsPasswordDescription {
            get {
                return ResourceManager.GetString("VeederRootSettingsPasswordDescription", resourceCulture);
            }
        }
    }
}
