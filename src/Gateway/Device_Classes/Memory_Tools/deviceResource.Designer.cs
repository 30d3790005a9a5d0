namespace Gateway.Device_Classes.Memory_Tools {
    using System;
    
    
    /// <summary>
    ///   Classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes remaniées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class deviceResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal deviceResource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Gateway.Device_Classes.Memory_Tools.deviceResource", typeof(deviceResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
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
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FW-DATE1.
        /// </summary>
        internal static string FW_DATE1 {
            get {
                return ResourceManager.GetString("FW_DATE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 3-24-2016.
        /// </summary>
        internal static string FW_DATE2 {
            get {
                return ResourceManager.GetString("FW_DATE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 04-22-2021.
        /// </summary>
        internal static string FW_DATE3 {
            get {
                return ResourceManager.GetString("FW_DATE3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 09-28-9985.
        /// </summary>
        internal static string FW_DATE4 {
            get {
                return ResourceManager.GetString("FW_DATE4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 5-19-2021.
        /// </summary>
        internal static string FW_DATE5 {
            get {
                return ResourceManager.GetString("FW_DATE5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 06-11-2021.
        /// </summary>
        internal static string FW_DATE6 {
            get {
                return ResourceManager.GetString("FW_DATE6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 07-15-2021.
        /// </summary>
        internal static string FW_DATE7 {
            get {
                return ResourceManager.GetString("FW_DATE7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 03-21-2022.
        /// </summary>
        internal static string FW_DATE8 {
            get {
                return ResourceManager.GetString("FW_DATE8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QM200M.
        /// </summary>
        internal static string hades {
            get {
                return ResourceManager.GetString("hades", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Byte[].
        /// </summary>
        internal static byte[] Hades_Current_Draw {
            get {
                object obj = ResourceManager.GetObject("Hades_Current_Draw", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QM200Saga.
        /// </summary>
        internal static string hades2 {
            get {
                return ResourceManager.GetString("hades2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QM200Saga-212.
        /// </summary>
        internal static string hades2_212 {
            get {
                return ResourceManager.GetString("hades2_212", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QM200Saga-213.
        /// </summary>
        internal static string hades2_213 {
            get {
                return ResourceManager.GetString("hades2_213", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QM200Saga-214.
        /// </summary>
        internal static string hades2_214 {
            get {
                return ResourceManager.GetString("hades2_214", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QM200Saga-215.
        /// </summary>
        internal static string hades2_215 {
            get {
                return ResourceManager.GetString("hades2_215", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Byte[].
        /// </summary>
        internal static byte[] Hades2_Current_Draw {
            get {
                object obj = ResourceManager.GetObject("Hades2_Current_Draw", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HF200Saga.
        /// </summary>
        internal static string halfInch {
            get {
                return ResourceManager.GetString("halfInch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Byte[].
        /// </summary>
        internal static byte[] HalfInch_Current_Draw {
            get {
                object obj = ResourceManager.GetObject("HalfInch_Current_Draw", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LadiesRing.
        /// </summary>
        internal static string ladies {
            get {
                return ResourceManager.GetString("ladies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LAF-MODEL3.
        /// </summary>
        internal static string LAF_MODEL3 {
            get {
                return ResourceManager.GetString("LAF_MODEL3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LAF006.
        /// </summary>
        internal static string LAF_MODEL5 {
            get {
                return ResourceManager.GetString("LAF_MODEL5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CQ200SagaM.
        /// </summary>
        internal static string laf6 {
            get {
                return ResourceManager.GetString("laf6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Byte[].
        /// </summary>
        internal static byte[] Laf6_Current_Draw {
            get {
                object obj = ResourceManager.GetObject("Laf6_Current_Draw", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CQ200SagaML.
        /// </summary>
        internal static string laf8 {
            get {
                return ResourceManager.GetString("laf8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Byte[].
        /// </summary>
        internal static byte[] Laf8_Current_Draw {
            get {
                object obj = ResourceManager.GetObject("Laf8_Current_Draw", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QM200M.
        /// </summary>
        internal static string megaQuartz {
            get {
                return ResourceManager.GetString("megaQuartz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pulse.
        /// </summary>
        internal static string pulse {
            get {
                return ResourceManager.GetString("pulse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Byte[].
        /// </summary>
        internal static byte[] Pulse_Current_Draw {
            get {
                object obj = ResourceManager.GetObject("Pulse_Current_Draw", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QM200P.
        /// </summary>
        internal static string QM200Plus {
            get {
                return ResourceManager.GetString("QM200Plus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QM200M.
        /// </summary>
        internal static string QM200Slim {
            get {
                return ResourceManager.GetString("QM200Slim", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QM200S.
        /// </summary>
        internal static string QM200SPlus {
            get {
                return ResourceManager.GetString("QM200SPlus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Byte[].
        /// </summary>
        internal static byte[] Quartz_200C_Current_Draw {
            get {
                object obj = ResourceManager.GetObject("Quartz_200C_Current_Draw", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CQ200.
        /// </summary>
        internal static string quartz200C {
            get {
                return ResourceManager.GetString("quartz200C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CQ200Saga.
        /// </summary>
        internal static string saga {
            get {
                return ResourceManager.GetString("saga", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SROInterface.
        /// </summary>
        internal static string SROInterfaceDeviceName {
            get {
                return ResourceManager.GetString("SROInterfaceDeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à yy-MM-dd.
        /// </summary>
        internal static string standardCalibrationShortDateFormat {
            get {
                return ResourceManager.GetString("standardCalibrationShortDateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à dddd, MMMM dd, yyyy.
        /// </summary>
        internal static string standardLongDateFormat {
            get {
                return ResourceManager.GetString("standardLongDateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à yy-MM-dd.
        /// </summary>
        internal static string standardShortDateFormat {
            get {
                return ResourceManager.GetString("standardShortDateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HH:mm.
        /// </summary>
        internal static string standardTimeFormat {
            get {
                return ResourceManager.GetString("standardTimeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à .csv.
        /// </summary>
        internal static string str_DotCsv {
            get {
                return ResourceManager.GetString("str_DotCsv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à .rec.
        /// </summary>
        internal static string str_DotRec {
            get {
                return ResourceManager.GetString("str_DotRec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à .txt.
        /// </summary>
        internal static string str_DotTxt {
            get {
                return ResourceManager.GetString("str_DotTxt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualification Genie.
        /// </summary>
        internal static string USBDeviceName {
            get {
                return ResourceManager.GetString("USBDeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à USBSerial JMD.
        /// </summary>
        internal static string USBDeviceNameAlternate {
            get {
                return ResourceManager.GetString("USBDeviceNameAlternate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à USB COM Port 1D6B.
        /// </summary>
        internal static string USBDeviceNameGeneric {
            get {
                return ResourceManager.GetString("USBDeviceNameGeneric", resourceCulture);
            }
        }
    }
}
