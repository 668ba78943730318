/*
 * Checks that `DetailAppCapabilities` applies the entry restrictions only to the Entry edition.
 * Also checks that `HasUserModeBits` is true only when every requested bit is set in the profile's
 * user mode.
 */
using PrideZa.Common.AppProfile;
using PrideZa.Detail.AppProfile;
using Xunit;

namespace Backend.Tests;

public class Part057DetailAppProfileTests
{
    private sealed class Profile(LicenseEdition edition) : IAppRunningProfile
    {
        public LicenseEdition LicenseEdition => edition;
        /// <summary>
        /// Fixed at 0b101 so the bit rows can test subsets against it.
        /// </summary>
        public uint UserMode => 0b101;
        public bool IsDeveloperModeOn => false;
        public bool IsPreviewEntitled => false;
        public ReleaseChannel ReleaseChannel => ReleaseChannel.Production;
        public bool IsPreviewOn(PreviewToggle toggle) => false;
        public bool IsFlagOn(string flagKey) => false;
    }

    [Theory]
    [InlineData(LicenseEdition.Entry, true)]
    [InlineData(LicenseEdition.Paid, false)]
    public void Entry_edition_gets_the_backend_restrictions(LicenseEdition edition, bool restricted)
    {
        Assert.Equal(restricted, new DetailAppCapabilities(new Profile(edition)).AppliesEntryBackendRestrictions);
    }

    /// <summary>
    /// The profile holds 0b101. 0b100 is contained in it, so true. 0b110 also needs 0b010, which is
    /// not set, so false. 0 asks for no bits, so true.
    /// </summary>
    [Theory]
    [InlineData(0b100u, true)]
    [InlineData(0b110u, false)]
    [InlineData(0u, true)]
    public void User_mode_bits_must_all_be_set(uint bits, bool expected)
    {
        Assert.Equal(expected, new Profile(LicenseEdition.Paid).HasUserModeBits(bits));
    }
}
