namespace DASACT.Properties {
    
    
    /// <summary>
    /// The images and help texts of the program, read from Resources.resx.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DASACT.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap editSymbol {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("editSymbol")));
            }
        }
        
        internal static global::System.Drawing.Bitmap deleteAllSymbol {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("deleteAllSymbol")));
            }
        }
        
        internal static global::System.Drawing.Bitmap smallDeleteSymbol {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("smallDeleteSymbol")));
            }
        }
        
        internal static global::System.Drawing.Bitmap saveSymbol {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("saveSymbol")));
            }
        }
        
        internal static global::System.Drawing.Bitmap saveAsSymbol {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("saveAsSymbol")));
            }
        }
        
        internal static global::System.Drawing.Bitmap smallPlusSymbol {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("smallPlusSymbol")));
            }
        }
        
        internal static global::System.Drawing.Bitmap NewickExample {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("NewickExample")));
            }
        }
        
        internal static global::System.Drawing.Bitmap Logo1 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Logo1")));
            }
        }
        
        internal static string DistanceHelpFile {
            get {
                return ResourceManager.GetString("DistanceHelpFile");
            }
        }
        
        internal static string NewickHelpFile {
            get {
                return ResourceManager.GetString("NewickHelpFile");
            }
        }
        
        internal static string AxiomaticPropertiesFile {
            get {
                return ResourceManager.GetString("AxiomaticPropertiesFile");
            }
        }
        
        internal static string ConsensusFunctionsFile {
            get {
                return ResourceManager.GetString("ConsensusFunctionsFile");
            }
        }
        
        internal static string FCAHelpFile {
            get {
                return ResourceManager.GetString("FCAHelpFile");
            }
        }
        
        internal static string TerminologyHelpFile {
            get {
                return ResourceManager.GetString("TerminologyHelpFile");
            }
        }
    }
}
