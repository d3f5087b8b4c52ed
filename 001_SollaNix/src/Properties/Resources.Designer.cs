namespace SollaNix.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SollaNix.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap Obmevan {
            get {
                object obj = ResourceManager.GetObject("Obmevan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap beltalio {
            get {
                object obj = ResourceManager.GetObject("beltalio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap loading {
            get {
                object obj = ResourceManager.GetObject("loading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logo_calza {
            get {
                object obj = ResourceManager.GetObject("logo_calza", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logo_veldelia {
            get {
                object obj = ResourceManager.GetObject("logo_veldelia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logo_gummy {
            get {
                object obj = ResourceManager.GetObject("logo_gummy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logo_Obmetix {
            get {
                object obj = ResourceManager.GetObject("logo_Obmetix", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logo_sytatia {
            get {
                object obj = ResourceManager.GetObject("logo_sytatia", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logo_WellaBex {
            get {
                object obj = ResourceManager.GetObject("logo_WellaBex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string modificacionSql {
            get {
                return ResourceManager.GetString("modificacionSql", resourceCulture);
            }
        }
        
        internal static string Plantilla {
            get {
                return ResourceManager.GetString("Plantilla", resourceCulture);
            }
        }
        
        internal static string PlantillaNotaCredDeb {
            get {
                return ResourceManager.GetString("PlantillaNotaCredDeb", resourceCulture);
            }
        }
        
        internal static string PlantillaNotaRemision {
            get {
                return ResourceManager.GetString("PlantillaNotaRemision", resourceCulture);
            }
        }
        
        internal static string Procedimientos_almacenados {
            get {
                return ResourceManager.GetString("Procedimientos_almacenados", resourceCulture);
            }
        }
    }
}
