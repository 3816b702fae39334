namespace LC3.Globalization.Resources
{
    /// <summary>
    /// Strongly typed access to the interface texts in TextResources.resx, in the form the resource
    /// designer generates: each property looks its text up for the current UI culture.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class TextResources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal TextResources() {}

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LC3.Globalization.Resources.TextResources", typeof(TextResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string AddressLayersInvalidWarning {
            get {
                return ResourceManager.GetString("AddressLayersInvalidWarning", resourceCulture);
            }
        }

        public static string AlarmCurrentErrorMessage {
            get {
                return ResourceManager.GetString("AlarmCurrentErrorMessage", resourceCulture);
            }
        }

        public static string CurrentUnitsInmA {
            get {
                return ResourceManager.GetString("CurrentUnitsInmA", resourceCulture);
            }
        }

        public static string DeviceProperties {
            get {
                return ResourceManager.GetString("DeviceProperties", resourceCulture);
            }
        }

        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        public static string FailedToLoad {
            get {
                return ResourceManager.GetString("FailedToLoad", resourceCulture);
            }
        }

        public static string ImpedanceUnitFeet {
            get {
                return ResourceManager.GetString("ImpedanceUnitFeet", resourceCulture);
            }
        }

        public static string ImpedanceUnitMetric {
            get {
                return ResourceManager.GetString("ImpedanceUnitMetric", resourceCulture);
            }
        }

        public static string JsonReadFail {
            get {
                return ResourceManager.GetString("JsonReadFail", resourceCulture);
            }
        }

        public static string LoadFailBrandIdNotSame {
            get {
                return ResourceManager.GetString("LoadFailBrandIdNotSame", resourceCulture);
            }
        }

        public static string LoadFailMessage {
            get {
                return ResourceManager.GetString("LoadFailMessage", resourceCulture);
            }
        }

        public static string LoadFailTitle {
            get {
                return ResourceManager.GetString("LoadFailTitle", resourceCulture);
            }
        }

        public static string LoadFailVersionHigher {
            get {
                return ResourceManager.GetString("LoadFailVersionHigher", resourceCulture);
            }
        }

        public static string Loop {
            get {
                return ResourceManager.GetString("Loop", resourceCulture);
            }
        }

        public static string LoopFaults {
            get {
                return ResourceManager.GetString("LoopFaults", resourceCulture);
            }
        }

        public static string LoopProperties {
            get {
                return ResourceManager.GetString("LoopProperties", resourceCulture);
            }
        }

        public static string MetricAbbr {
            get {
                return ResourceManager.GetString("MetricAbbr", resourceCulture);
            }
        }

        public static string MixedSystem {
            get {
                return ResourceManager.GetString("MixedSystem", resourceCulture);
            }
        }

        public static string NoUpdateAvailable {
            get {
                return ResourceManager.GetString("NoUpdateAvailable", resourceCulture);
            }
        }

        public static string NonMetricAbbr {
            get {
                return ResourceManager.GetString("NonMetricAbbr", resourceCulture);
            }
        }

        public static string Overloaded {
            get {
                return ResourceManager.GetString("Overloaded", resourceCulture);
            }
        }

        public static string PanelProperties {
            get {
                return ResourceManager.GetString("PanelProperties", resourceCulture);
            }
        }

        public static string Properties {
            get {
                return ResourceManager.GetString("Properties", resourceCulture);
            }
        }

        public static string ReadFail {
            get {
                return ResourceManager.GetString("ReadFail", resourceCulture);
            }
        }

        public static string SkuIncompatible {
            get {
                return ResourceManager.GetString("SkuIncompatible", resourceCulture);
            }
        }

        public static string StatusOk {
            get {
                return ResourceManager.GetString("StatusOk", resourceCulture);
            }
        }

        public static string TotalAddresses80PercentWarning {
            get {
                return ResourceManager.GetString("TotalAddresses80PercentWarning", resourceCulture);
            }
        }

        public static string TotalCableLengthToolTip {
            get {
                return ResourceManager.GetString("TotalCableLengthToolTip", resourceCulture);
            }
        }

        public static string UpdateCheckFailed {
            get {
                return ResourceManager.GetString("UpdateCheckFailed", resourceCulture);
            }
        }

        public static string UpdateTitle {
            get {
                return ResourceManager.GetString("UpdateTitle", resourceCulture);
            }
        }

        public static string UserDefinedPanels {
            get {
                return ResourceManager.GetString("UserDefinedPanels", resourceCulture);
            }
        }

        public static string ValueRange {
            get {
                return ResourceManager.GetString("ValueRange", resourceCulture);
            }
        }

        public static string VoltageDropErrorMessage {
            get {
                return ResourceManager.GetString("VoltageDropErrorMessage", resourceCulture);
            }
        }

        public static string VoltageUnitsInV {
            get {
                return ResourceManager.GetString("VoltageUnitsInV", resourceCulture);
            }
        }
    }
}
