namespace CalviNor.RiskManagement.UI.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CalviNor.RiskManagement.UI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        ///   Looks up a localized string similar to &lt;Seleccionar&gt;.
        /// </summary>
        internal static string DlgSendCustomNotification_JoinGroupsAndPersons_Seleccionar {
            get {
                return ResourceManager.GetString("DlgSendCustomNotification_JoinGroupsAndPersons_Seleccionar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to --- Grupos ---.
        /// </summary>
        internal static string DlgSendCustomNotification_JoinGroupsAndPersons____Grupos_ {
            get {
                return ResourceManager.GetString("DlgSendCustomNotification_JoinGroupsAndPersons____Grupos_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to --- Pessoas ---.
        /// </summary>
        internal static string DlgSendCustomNotification_JoinGroupsAndPersons____Pessoas_ {
            get {
                return ResourceManager.GetString("DlgSendCustomNotification_JoinGroupsAndPersons____Pessoas_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mensagem.
        /// </summary>
        internal static string DlgSendCustomNotification_SendEmailSMSToPerson_Mensagem {
            get {
                return ResourceManager.GetString("DlgSendCustomNotification_SendEmailSMSToPerson_Mensagem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        internal static string DlgSendCustomNotification_kryptonButtonSendNotification_Click_Message {
            get {
                return ResourceManager.GetString("DlgSendCustomNotification_kryptonButtonSendNotification_Click_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message is empty!.
        /// </summary>
        internal static string DlgSendCustomNotification_kryptonButtonSendNotification_Click_Message_is_empty_ {
            get {
                return ResourceManager.GetString("DlgSendCustomNotification_kryptonButtonSendNotification_Click_Message_is_empty_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Messages Sent!.
        /// </summary>
        internal static string DlgSendCustomNotification_kryptonButtonSendNotification_Click_Messages_Sent_ {
            get {
                return ResourceManager.GetString("DlgSendCustomNotification_kryptonButtonSendNotification_Click_Messages_Sent_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The destination must be selected!.
        /// </summary>
        internal static string DlgSendCustomNotification_kryptonButtonSendNotification_Click_The_destination_must_be_selected_ {
            get {
                return ResourceManager.GetString("DlgSendCustomNotification_kryptonButtonSendNotification_Click_The_destination_must_be_selected_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The destination must select Email or SMS!.
        /// </summary>
        internal static string DlgSendCustomNotification_kryptonButtonSendNotification_Click_The_destination_must_select_Email_or_SMS_ {
            get {
                return ResourceManager.GetString("DlgSendCustomNotification_kryptonButtonSendNotification_Click_The_destination_must_select_Email_or_SMS_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARNING.
        /// </summary>
        internal static string DlgSendCustomNotification_kryptonButtonSendNotification_Click_WARNING {
            get {
                return ResourceManager.GetString("DlgSendCustomNotification_kryptonButtonSendNotification_Click_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RiskDisseminationStart {
            get {
                object obj = ResourceManager.GetObject("RiskDisseminationStart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RiskDisseminationStart16 {
            get {
                object obj = ResourceManager.GetObject("RiskDisseminationStart16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RiskLevelPaint {
            get {
                object obj = ResourceManager.GetObject("RiskLevelPaint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RiskLevelPaintFlood {
            get {
                object obj = ResourceManager.GetObject("RiskLevelPaintFlood", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RiskLevelPaintWaterQuality {
            get {
                object obj = ResourceManager.GetObject("RiskLevelPaintWaterQuality", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
