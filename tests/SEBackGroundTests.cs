/*
 * Runs the built program as its own process under mono and expects it to end with exit code 0
 * within a minute. The other tests write a setup XML file beside the startup path and check what
 * LeseSetup reads from it. Each test gets a new instance, and Dispose deletes that shared file
 * afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class SEBackGroundTests : IDisposable
{
    private static readonly string sXMLPfad = Path.Combine(Application.StartupPath, "SEBackGroundSetUp.xml");

    public void Dispose()
    {
        File.Delete(sXMLPfad);
    }

    [Fact]
    public void Start_EndsWithExitCodeZero()
    {
        // The runner shadow-copies the assemblies, so the program is started from the build folder.
        string sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SEBackGround.exe");
        // Quoting the path keeps a build folder with spaces from being split into several
        // arguments.
        using (var process = Process.Start(new ProcessStartInfo("mono", "\"" + sExe + "\"") { UseShellExecute = false }))
        {
            // WaitForExit returns false after 60000 ms, so a program that hangs fails the test
            // instead of blocking it.
            Assert.True(process.WaitForExit(60000), "SEBackGround did not end within a minute");
            Assert.Equal(0, process.ExitCode);
        }
    }

    // The form is built but never shown: showing it runs the Load handler, which ends the process.
    private static SEBackGround.SEBackGround LeseSetup(string sXML)
    {
        File.WriteAllText(sXMLPfad, sXML);
        // Presetting these to 1 lets the missing-attributes test prove that LeseSetup writes 0
        // rather than keeping earlier values.
        var form = new SEBackGround.SEBackGround { lDrop = 1, lFloor = 1, lHigh = 1 };
        form.LeseSetup();
        return form;
    }

    [Fact]
    public void LeseSetup_ReadsEveryAttribute()
    {
        // The colours are padded with spaces and written in hex, so " ff0000 " must be trimmed and
        // parsed to 0xFF0000.
        var form = LeseSetup("<SEBackGroundSetUp><Background type=\"3\" color1=\" ff0000 \" color2=\" 00ff80 \" drop=\"2\" floor=\"3\" high=\"4\" /><Display smooth=\"7\" sharp=\"9\" /></SEBackGroundSetUp>");

        Assert.Equal(3, form.iType);
        Assert.Equal(0xFF0000L, form.cColor1);
        Assert.Equal(0x00FF80L, form.cColor2);
        Assert.Equal(2L, form.lDrop);
        Assert.Equal(3L, form.lFloor);
        Assert.Equal(4L, form.lHigh);
        Assert.Equal(7, form.iSmooth);
        Assert.Equal(9, form.iSharp);
    }

    [Fact]
    public void LeseSetup_MissingAttributesGiveZero()
    {
        var form = LeseSetup("<SEBackGroundSetUp><Background color1=\"FFFFFF\" color2=\"949494\" /><Display smooth=\"5\" sharp=\"2\" /></SEBackGroundSetUp>");

        // Background has no type, drop, floor or high attribute here, so each reads as 0.
        Assert.Equal(0, form.iType);
        Assert.Equal(0L, form.lDrop);
        Assert.Equal(0L, form.lFloor);
        Assert.Equal(0L, form.lHigh);
    }
}
