// Stand-in for the core types of the maker's licence library, which cannot be had. It holds no key and makes
// none: no licence it is given is ever found valid (see AboutControl.CheckLicense).
using System;
using System.Security.Cryptography;
using System.Text;

namespace HSL_License.Core
{
    public enum LicenseStatus
    {
        Valid,
        Invalid
    }

    public enum LicenseTypes
    {
        FullInstall,
        Demo
    }

    /// <summary>
    /// The licence a program defines by deriving from this class.
    /// </summary>
    public abstract class LicenseEntity
    {
        public string AppName { get; protected set; }

        public string UID { get; set; }

        public LicenseTypes Type { get; set; }

        public virtual LicenseStatus DoExtraValidation(out string validationMsg)
        {
            validationMsg = "Invalid license";
            return LicenseStatus.Invalid;
        }
    }

    public static class LicenseHandler
    {
        /// <summary>
        /// An identifier of this copy: the application's name hashed with this machine's name.
        /// </summary>
        public static string GenerateUID(string appName)
        {
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(appName + "|" + Environment.MachineName));
                return BitConverter.ToString(hash, 0, 12).Replace("-", "");
            }
        }
    }

    /// <summary>
    /// Marks a licence field that the licence information shows, with its label and format.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ShowInLicenseInfoAttribute : Attribute
    {
        public enum FormatType
        {
            String
        }

        public bool ShowInLicenseInfo { get; }
        public string DisplayAs { get; }
        public FormatType Format { get; }

        public ShowInLicenseInfoAttribute(bool showInLicenseInfo, string displayAs, FormatType format)
        {
            ShowInLicenseInfo = showInLicenseInfo;
            DisplayAs = displayAs;
            Format = format;
        }
    }
}
