using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using System.Web.Services.Protocols;
using Stubs;
using Xunit;
using ZenvoRix.InstallKey.ClientSide;
using ZenvoRix.InstallKey.Common;

public class ZenvoRixTests
{
    [Fact]
    public void HashWithSaltMatchesOnlyItsOwnText()
    {
        var hasher = new Hasher(EnumHashSize.SHA256);
        // The four bytes are the salt; the hash carries it, so the match call needs only text and
        // hash.
        string hash = hasher.ComputeHash("PS", new byte[] { 1, 2, 3, 4 });

        Assert.True(hasher.IsHashWithSaltMatch("PS", hash));
        Assert.False(hasher.IsHashWithSaltMatch("PT", hash));
        // The same text with a different salt gives a different hash.
        Assert.NotEqual(hash, hasher.ComputeHash("PS", new byte[] { 1, 2, 3, 5 }));
    }

    [Fact]
    public void ServerTimeEncryptedWithAnotherPasswordIsRefused()
    {
        // The object is encrypted with the given password; only the same password reads it back,
        // another throws TransferObjectException.
        string xml = DateTimeTransferObject.Serialize(new DateTimeTransferObject { Keyset = "PS", Value = new DateTime(2026, 12, 14) }, "server");

        Assert.Equal(new DateTime(2026, 12, 14), DateTimeTransferObject.Deserialize(xml, "server").Value);
        Assert.Throws<TransferObjectException>(() => DateTimeTransferObject.Deserialize(xml, "client"));
    }

    [Fact]
    public void SuretyRoundTripsWithItsSalt()
    {
        var surety = new Surety { ValidationStatus = EnumValidationStatus.OK, IsTrial = true, TrialExpires = new DateTime(2027, 1, 1),
            InstallGuid = Guid.NewGuid(), InstallCount = 2, MaxInstalls = 3, CustomerName = "A", Keyset = "PS" };
        surety.PropertyBag.Add("Platform", "NT8");
        surety.InstallIdentifiers.Add(new InstallIdentifier("DISK", "sda"));

        Surety back = Surety.DeserializeSurety(Surety.SerializeSurety(surety, "salt"), "salt");

        Assert.Equal(new object[] { EnumValidationStatus.OK, true, surety.TrialExpires, surety.InstallGuid, 2, 3, "A", "PS", "NT8" },
            new object[] { back.ValidationStatus, back.IsTrial, back.TrialExpires, back.InstallGuid, back.InstallCount, back.MaxInstalls,
                back.CustomerName, back.Keyset, back.PropertyBag["Platform"] });
        // Identifiers are compared by their hash; the raw value is not checked.
        Assert.Equal(surety.InstallIdentifiers[0].HashedValue, back.InstallIdentifiers[0].HashedValue);
    }

    [Fact]
    public void IdentifierMatchesCountTheStoredHashes()
    {
        var stored = Identifiers("a", "b", "c");

        // At least two of the three stored hashes must be present: c and a match, while c alone
        // does not.
        Assert.True(new MinCountClientIdentifierMatch(2).IsMatch(stored, Identifiers("c", "x", "a")));
        Assert.False(new MinCountClientIdentifierMatch(2).IsMatch(stored, Identifiers("c", "x", "y")));
        Assert.True(new ExactClientIdentifierMatch().IsMatch(stored, Identifiers("c", "b", "a")));
        Assert.False(new ExactClientIdentifierMatch().IsMatch(stored, Identifiers("c", "b", "x")));
        // Exact matching needs every stored identifier, in any order; one missing or different
        // fails.
        Assert.False(new ExactClientIdentifierMatch().IsMatch(stored, Identifiers("c", "b")));
    }

    [Fact]
    public void TrialCheckIsRefusedByTheLicenceServer()
    {
        LicenseServer server = new LicenseServer().Start();
        // The client takes the validator address from this variable; it is cleared in finally so
        // later tests do not reach this server.
        Environment.SetEnvironmentVariable("ZENVORIX_VALIDATOR_URL", server.Url);
        try
        {
            // Behind the constructor's check (its keyset and password are placeholders): the state a
            // validated trial licence would hold.
            var license = (ClientLicense)FormatterServices.GetUninitializedObject(typeof(ClientLicense));
            typeof(ClientLicense).GetField("_TrialExpiresChecker", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(license, new LicenseStateTracker(license));
            typeof(ClientLicense).GetField("_Surety", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(license,
                new Surety { ValidationStatus = EnumValidationStatus.OK, IsTrial = true, TrialExpires = DateTime.MaxValue });
            license.Timeout = 10000;

            Assert.ThrowsAny<SoapException>(() => license.IsTrialExpired());
            // Exactly one request reached the server: the trial check asked online rather than
            // trusting the expiry of MaxValue.
            Assert.Equal(1, server.Requests);
        }
        finally
        {
            Environment.SetEnvironmentVariable("ZENVORIX_VALIDATOR_URL", null);
            server.Stop();
        }
    }

    private static List<InstallIdentifier> Identifiers(params string[] values)
    {
        return new List<string>(values).ConvertAll(v => new InstallIdentifier("DISK", v));
    }
}
