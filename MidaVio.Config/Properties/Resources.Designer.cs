namespace MidaVio.Config.Properties {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("MidaVio.Config.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MidaVio Config.
        /// </summary>
        internal static string AppNameString {
            get {
                return ResourceManager.GetString("AppNameString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connect.
        /// </summary>
        internal static string ConnectString {
            get {
                return ResourceManager.GetString("ConnectString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Disconnect.
        /// </summary>
        internal static string DisconnectString {
            get {
                return ResourceManager.GetString("DisconnectString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Firmware version {1} is not supported.{0}Use a tag with firmware 1.10 or later..
        /// </summary>
        internal static string UnsupportedFwVersion {
            get {
                return ResourceManager.GetString("UnsupportedFwVersion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Port {0} is in use by another program.{1}Close that program and try again..
        /// </summary>
        internal static string PortInUsedString {
            get {
                return ResourceManager.GetString("PortInUsedString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The tag on {0} did not answer.{1}Check the cable and that the tag is awake.{2}Then scan and connect to {3} again.{4}.
        /// </summary>
        internal static string ConnectionErrorString {
            get {
                return ResourceManager.GetString("ConnectionErrorString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Could not connect to the tag on {0}.{1}{2}.
        /// </summary>
        internal static string GeneralConnectionErrorString {
            get {
                return ResourceManager.GetString("GeneralConnectionErrorString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The settings were saved to the tag..
        /// </summary>
        internal static string SuccessToSaveString {
            get {
                return ResourceManager.GetString("SuccessToSaveString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The settings could not be saved to the tag.{0}The tag was disconnected..
        /// </summary>
        internal static string FailedToSaveString {
            get {
                return ResourceManager.GetString("FailedToSaveString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No history was found for these dates..
        /// </summary>
        internal static string NoHistoryFoundString {
            get {
                return ResourceManager.GetString("NoHistoryFoundString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The history could not be read from the tag.{0}The tag was disconnected..
        /// </summary>
        internal static string FailedToReadHistoryString {
            get {
                return ResourceManager.GetString("FailedToReadHistoryString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Less than 1 m.
        /// </summary>
        internal static string LessThan1Meter {
            get {
                return ResourceManager.GetString("LessThan1Meter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 1 - 2 m.
        /// </summary>
        internal static string Between1And2Meters {
            get {
                return ResourceManager.GetString("Between1And2Meters", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 2 - 3 m.
        /// </summary>
        internal static string Between2And3Meters {
            get {
                return ResourceManager.GetString("Between2And3Meters", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Go to idle.
        /// </summary>
        internal static string GotoIdle {
            get {
                return ResourceManager.GetString("GotoIdle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Accelerometer on.
        /// </summary>
        internal static string TurnOnAccelerometer {
            get {
                return ResourceManager.GetString("TurnOnAccelerometer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wake up.
        /// </summary>
        internal static string WakeUp {
            get {
                return ResourceManager.GetString("WakeUp", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Go to configuration.
        /// </summary>
        internal static string GotoConfiguration {
            get {
                return ResourceManager.GetString("GotoConfiguration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The PC's time was applied to the tag's clock..
        /// </summary>
        internal static string ClockAppliedString {
            get {
                return ResourceManager.GetString("ClockAppliedString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The tag's clock could not be set.{0}Check the connection and try again..
        /// </summary>
        internal static string FailedToUpdateRTCString {
            get {
                return ResourceManager.GetString("FailedToUpdateRTCString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The tag stopped answering.{0}It was disconnected..
        /// </summary>
        internal static string UnexpectedDisconnection {
            get {
                return ResourceManager.GetString("UnexpectedDisconnection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The start date must not be after the end date..
        /// </summary>
        internal static string FromDateBeforeEndDateString {
            get {
                return ResourceManager.GetString("FromDateBeforeEndDateString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The history was exported to {0}..
        /// </summary>
        internal static string ExportSuccessfulString {
            get {
                return ResourceManager.GetString("ExportSuccessfulString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The export failed: {0}.
        /// </summary>
        internal static string FailedToExportString {
            get {
                return ResourceManager.GetString("FailedToExportString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete all the contact history on the tag?.
        /// </summary>
        internal static string SureToDeleteHistoryString {
            get {
                return ResourceManager.GetString("SureToDeleteHistoryString", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap icons8_settings_24 {
            get {
                object obj = ResourceManager.GetObject("icons8_settings_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
