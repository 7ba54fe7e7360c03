/*
 * Keeps process-wide license state in static fields and refreshes it from the client-side license
 * library. Check validates a new License against the main form and platform number and records
 * when the check ran. On success it passes that License to ApplyLicense, which copies professional
 * status, install key, trial expiry, customer name, trial state and platform name into the fields.
 * When the check fails with a WebException, Check judges the locally held client license instead.
 * LoadLicenseDetails fills the same fields without validating.
 */
namespace DorvoLor.Lib;

using System;
using System.Net;
using System.Reflection;
using System.Threading;
using ZenvoRix.InstallKey.ClientSide;

public sealed class PsLicense
{

    public PsLicense()
    {
    }

    /// <summary>
    /// These are static and shared by every instance, so a Check on any instance changes what all
    /// property readers see; only the logger belongs to each instance.
    /// </summary>
    private static bool licensed;
    private static bool professional;
    private readonly SimpleLogger logger = new SimpleLogger();
    /// <summary>
    /// DateTime(1,1,1) equals DateTime.MinValue and marks that no check has completed yet.
    /// </summary>
    private static DateTime lastChecked = new DateTime(1, 1, 1);
    /// <summary>
    /// Key, expiry and trial text all start from one looked-up string, and Check puts trialActive
    /// back to that string after a failed validation.
    /// </summary>
    private static string licenseKey = StringLookup.GetString(1776941075);
    private static string expires = StringLookup.GetString(1776941075);
    private static string licenseName = StringLookup.GetString(1776941090);
    private static string trialActive = StringLookup.GetString(1776941075);
    private static string platformName = string.Empty;

    public static bool Licensed
    {
        get
        {
            return licensed;
        }
    }

    public static bool Professional
    {
        get
        {
            return professional;
        }
    }

    public static string Platform
    {
        get
        {
            return platformName;
        }
    }

    public static string Key
    {
        get
        {
            return licenseKey;
        }
    }

    public static string Expires
    {
        get
        {
            return expires;
        }
    }

    public static string LicenseName
    {
        get
        {
            return licenseName;
        }
    }

    public static string TrialActive
    {
        get
        {
            return trialActive;
        }
    }

    public static DateTime LastChecked
    {
        get
        {
            return lastChecked;
        }
    }

    /// <summary>
    /// Returns 0 when validation fails and 1 or 2 when it succeeds; the exception paths fall
    /// through to the final return of -1 or 1.
    /// </summary>
    public int Check(MainForm mainForm, int platform)
    {
        try
        {
            var license = new License();
            var clientLicense = license.GetClientLicense();
            var flag = license.Validate(mainForm, platform);
            lastChecked = clientLicense.TimeProvider.GetUtcNow();
            licensed = flag;
            if (flag)
                ApplyLicense(license);
            else
                trialActive = StringLookup.GetString(1776941075);

            if (!flag)
                return 0;
            // On success, platforms below 11 always give 1: for example, platform 5 returns 1.
            // From 11 upward the result reads platformName, so ApplyLicense must run first.
            // Platform 12 returns 1 only when that name matches the looked-up string, and 2
            // otherwise.
            if (platform < 11)
                return 1;
            return Platform == StringLookup.GetString(1776916396) ? 1 : 2;
        }
        catch (ThreadAbortException)
        {
            logger.AddLog(LogEntryType.Debug, StringLookup.GetString(1776916048));
            return -1;
        }
        catch (WebException)
        {
            var closedTrialLicense = new License();
            var clientLicense = closedTrialLicense.GetClientLicense();
            licensed = false;
            if (clientLicense.IsLicensed)
            {
                if (clientLicense.IsTrial)
                {
                    var trialExpires = clientLicense.TrialExpires;
                    var timeSpan = trialExpires.Subtract(DateTime.UtcNow);
                    if (timeSpan > TimeSpan.FromSeconds(0.0))
                        licensed = true;
                }
                else
                    licensed = true;
            }

            if (licensed)
            {
                logger.AddLog(LogEntryType.Info, StringLookup.GetString(1776941554));
                ApplyLicense(closedTrialLicense);
            }
            else
            {
                logger.AddLog(LogEntryType.Info, StringLookup.GetString(1776941104));
            }
        }
        catch (Exception ex)
        {
            logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
        }
        if (!licensed)
            return -1;
        return 1;
    }

    /// <summary>
    /// Reads the client license without calling Validate, so licensed and lastChecked stay
    /// unchanged.
    /// </summary>
    internal void LoadLicenseDetails()
    {
        try
        {
            var license = new License();
            var clientLicense = license.GetClientLicense();
            var flag = license.IsProfessional(clientLicense);
            professional = flag;
            licenseKey = clientLicense.InstallKey;
            expires = clientLicense.TrialExpires.ToString();
            licenseName = clientLicense.CustomerName;
            trialActive = !clientLicense.IsTrial ? StringLookup.GetString(1776915380) : StringLookup.GetString(1776912566);
            // The as cast leaves platformName null when the property bag value is not a string.
            platformName = clientLicense.PropertyBag[StringLookup.GetString(1776938870)] as string;
        }
        catch (ThreadAbortException)
        {
            logger.AddLog(LogEntryType.Debug, StringLookup.GetString(1776916048));
        }
        catch (Exception ex)
        {
            professional = false;
            licenseKey = StringLookup.GetString(1776941475);
            expires = string.Empty;
            licenseName = string.Empty;
            trialActive = string.Empty;
            platformName = string.Empty;
            logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
        }
    }

    /// <summary>
    /// Does the same copying as LoadLicenseDetails, but uses the License the caller supplies; on
    /// failure its key marker comes from a different lookup.
    /// </summary>
    internal void ApplyLicense(License license)
    {
        try
        {
            var clientLicense = license.GetClientLicense();
            var flag = license.IsProfessional(clientLicense);
            professional = flag;
            var installKey = clientLicense.InstallKey;
            licenseKey = installKey;
            expires = clientLicense.TrialExpires.ToString();
            licenseName = clientLicense.CustomerName;
            trialActive = !clientLicense.IsTrial ? StringLookup.GetString(1776915380) : StringLookup.GetString(1776912566);
            platformName = clientLicense.PropertyBag[StringLookup.GetString(1776938870)] as string;
        }
        catch (ThreadAbortException)
        {
            logger.AddLog(LogEntryType.Debug, StringLookup.GetString(1776916048));
        }
        catch (Exception ex)
        {
            professional = false;
            licenseKey = StringLookup.GetString(1776941502);
            expires = string.Empty;
            licenseName = string.Empty;
            trialActive = string.Empty;
            platformName = string.Empty;
            logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
        }
    }
}
