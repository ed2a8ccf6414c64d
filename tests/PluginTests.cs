using System;
using System.IO;
using System.Reflection;
using Xunit;

// One class, as the tests share the console and the plugin's static settings.
public class PluginTests
{
    // Writes the config file, runs the start as its users do and gives what it printed.
    static string Run(string config)
    {
        Directory.CreateDirectory("BepInEx/config");
        File.WriteAllText("BepInEx/config/nomoresoundcannons.cfg", config);
        var output = new StringWriter();
        Console.SetOut(output);
        Assembly.Load("Example").EntryPoint.Invoke(null, new object[] { new string[0] });
        return output.ToString();
    }

    [Fact]
    public void RemovesCannonsByDefault()
    {
        var output = Run("");
        Assert.Contains("(1/1 hooks). Mode: remove", output);
        Assert.Contains("Cannon removed, charge 0, shots 0.", output);
    }

    [Fact]
    public void KeepsCannonsHarmless()
    {
        var output = Run("[General]\nRemoveCannons = false\n");
        Assert.Contains("Mode: harmless", output);
        Assert.Contains("Cannon in the world, charge 0, shots 0.", output);
    }

    [Fact]
    public void LetsCannonsFireWhenOff()
    {
        var output = Run("Enabled = false\n");
        Assert.Contains("Cannon in the world, charge 1, shots 3.", output);
    }
}
