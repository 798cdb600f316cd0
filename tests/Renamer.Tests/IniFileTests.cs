using System.IO;
using Xunit;

public class IniFileTests
{
    [Fact]
    public void WrittenValueIsReadBackAndMissingKeyIsEmpty()
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
        IniFile ini = new IniFile(path);
        ini.WriteValue("trim", "_Count", "3");
        ini.WriteValue("trim", "_Count", "4");

        Assert.Equal("4", new IniFile(path).ReadValue("TRIM", "_count"));
        Assert.Equal(string.Empty, ini.ReadValue("trim", "_Side"));
        File.Delete(path);
    }
}
