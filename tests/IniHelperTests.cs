/*
 * Checks that Common_IniHelper writes a key under a section and reads it back, that a missing key
 * reads as an empty string, and that a second write to the same key replaces the earlier value.
 */
using IPOS_Common;
using Xunit;

namespace Tests
{
    /// <summary>Common_IniHelper through the kernel32 stand-in (stubs/Win32): the file "posdm" beside Tests.dll.</summary>
    public class IniHelperTests
    {
        [Fact]
        public void WriteThenReadValue()
        {
            Common_IniHelper.Write("IniHelperTests", "Skin", "Office 2007 Blue");
            Assert.Equal("Office 2007 Blue", Common_IniHelper.ReadValue("IniHelperTests", "Skin"));
            Assert.Equal("", Common_IniHelper.ReadValue("IniHelperTests", "Missing"));
            Common_IniHelper.Write("IniHelperTests", "Skin", "Caramel");
            Assert.Equal("Caramel", Common_IniHelper.ReadValue("IniHelperTests", "Skin"));
        }
    }
}
