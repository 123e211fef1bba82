/*
 * Declares the licensing contract: properties that configure application, version, prompting and
 * license source, plus checkout calls that return long handles. The handle taken by the
 * per-license queries and by CheckIn has the same type as a CheckOut result. The CheckOut
 * overloads add version, borrow period and a minutes flag in turn.
 */
using System;

namespace MELVENIX.One.Licensing
{
    public interface ILicensingService
    {
        string Context { get; set; }
        /// <summary>
        /// Write-only: callers can set this text, but the interface gives no way to read it back.
        /// </summary>
        string AdditionalErrorText { set; }
        string ApplicationName { get; set; }
        string ApplicationVersion { get; set; }
        float LicenseVersion { get; set; }
        bool PromptForFile { get; set; }
        bool WaitForLicense { get; set; }
        bool UseNoticeSignature { get; set; }

        string LicenseComponentVersion { get; }
        string FlexLMVersion { get; }
        string FlexLMHostId { get; }

        long CheckLicense(string name, float version);
        long CheckOut(string name);
        long CheckOut(string name, float version);
        long CheckOut(string name, float version, long borrowPeriod);
        long CheckOut(string name, float version, long borrowPeriod, bool useMinutes);
        void CheckIn(long handle);

        /// <summary>
        /// Each query here takes a long handle, the same type a CheckOut overload returns.
        /// </summary>
        long DaysLeft(long handle);
        DateTime GetExpirationDate(long handle);
        void ReturnBorrowedLicence(string feature);
        bool IsDemoVersion(long handle);
        string GetLicenseIssuer(long handle);
        string VendorString(long handle);
        string NoticeString(long handle);
        void FreeAll();
        void SetLicenceText(string licenceText);
        void SetLicenseSearchPath(string licenseSearchPath);
        void ClearLicenceText();
    }
}
