/*
 * Defines the application's licence record as a subclass of LicenseEntity. Its extra fields are
 * shown under License Options in a property grid and written to the licence file as XML elements
 * of the same name. It overrides DoExtraValidation with an additional check. For full-install
 * licences, that check ties the licence to the UID that LicenseHandler.GenerateUID returns for
 * AppName, so the value the constructor sets for AppName is part of that check.
 */
using HSL_License.Core;
using System.ComponentModel;
using System.Xml.Serialization;

namespace MidaVio.WinForms.License
{
    public class MidaVioLicense : LicenseEntity
    {
        /// <summary>
        /// The three text fields pass true as the first ShowInLicenseInfo argument, unlike the
        /// feature switches below.
        /// </summary>
        [DisplayName("Organization Name")]
        [Category("License Options")]
        [XmlElement("OrgName")]
        [ShowInLicenseInfoAttribute(true, "Organization Name", ShowInLicenseInfoAttribute.FormatType.String)]
        public string OrgName { get; set; }

        [DisplayName("Contact Name")]
        [Category("License Options")]
        [XmlElement("ContactName")]
        [ShowInLicenseInfoAttribute(true, "Contact Name", ShowInLicenseInfoAttribute.FormatType.String)]
        public string ContactName { get; set; }

        [DisplayName("Contact Info")]
        [Category("License Options")]
        [XmlElement("ContactInfo")]
        [ShowInLicenseInfoAttribute(true, "Contact Info", ShowInLicenseInfoAttribute.FormatType.String)]
        public string ContactInfo { get; set; }

        /// <summary>
        /// Feature switches are serialized with the licence like the text fields, but pass false to
        /// ShowInLicenseInfo.
        /// </summary>
        [DisplayName("Enable Feature 01")]
        [Category("License Options")]
        [XmlElement("EnableFeature01")]
        [ShowInLicenseInfoAttribute(false, "Enable Feature 01", ShowInLicenseInfoAttribute.FormatType.String)]
        public bool EnableFeature01 { get; set; }

        [DisplayName("Enable Feature 02")]
        [Category("License Options")]
        [XmlElement("EnableFeature02")]
        [ShowInLicenseInfoAttribute(false, "Enable Feature 02", ShowInLicenseInfoAttribute.FormatType.String)]
        public bool EnableFeature02 { get; set; }

        [DisplayName("Enable Feature 03")]
        [Category("License Options")]
        [XmlElement("EnableFeature03")]
        [ShowInLicenseInfoAttribute(false, "Enable Feature 03", ShowInLicenseInfoAttribute.FormatType.String)]
        public bool EnableFeature03 { get; set; }

        /// <summary>
        /// Constructor: set AppName
        /// </summary>
        public MidaVioLicense()
        {
            // Note: AppName MUST match calling/executing app, else will fail validation
            this.AppName = "quanolia";
        }

        // Extra license validation with this method example
        public override LicenseStatus DoExtraValidation(out string validationMsg)
        {
            // Starts from Invalid, so any licence type the switch below does not handle is
            // rejected with this message.
            validationMsg = "Invalid license";
            LicenseStatus validationStatus = LicenseStatus.Invalid;

            // Validate UID for full installs
            switch (this.Type)
            {
                case LicenseTypes.FullInstall:
                    // A full install is valid only when the stored UID equals the one generated
                    // now for AppName, so a licence carrying a different UID fails here.
                    if (this.UID == LicenseHandler.GenerateUID(this.AppName))
                    {
                        validationStatus = LicenseStatus.Valid;
                        validationMsg = string.Empty;
                    }
                    else
                    {
                        validationStatus = LicenseStatus.Invalid;
                        validationMsg = "The license is invalid for this copy!";
                    }
                    break;
                // Demo licences skip the UID comparison and are accepted as they are.
                case LicenseTypes.Demo:
                    validationStatus = LicenseStatus.Valid;
                    break;
            }
            return validationStatus;
        }
    }
}
