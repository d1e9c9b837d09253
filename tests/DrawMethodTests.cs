/*
 * Runs the BBT_Y_EQ_R_0 draw method against the printing stub and checks what it prints: Draw
 * sends Console output to a StringWriter, checks the single type name, then calls the send
 * delegate with a color string and the number table.
 */
using MainFormWithIterface;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public class DrawMethodTests
{
    /// <summary>
    /// xUnit makes a new instance for each fact, so removing a key in one fact leaves this table
    /// whole for the other.
    /// </summary>
    readonly Dictionary<string, double> d = new Dictionary<string, double>
    {
        ["EQL"] = 10, ["EQL1"] = 2, ["BQL"] = 3, ["EQH1"] = 1, ["EQH2"] = 2, ["EQH3"] = 4, ["EQW1"] = 6, ["EQW2"] = 2,
        ["P"] = 0, ["W"] = 1, ["a"] = 90, ["x"] = 100, ["y"] = 200, ["z"] = 300, ["北偏角"] = 30,
    };
    readonly StringWriter cad = new StringWriter();

    void Draw()
    {
        IDrawMethod method = new DrawMethod_BBT_Y_EQ_R_0.DrawMethod_BBT_Y_EQ_R_0();
        Console.SetOut(cad);
        var (methodTypes, sendToAcad) = method.DrawMethod();
        Assert.Equal(new[] { "BBT_Y_EQ_R_0" }, methodTypes);
        sendToAcad(new Dictionary<string, string> { ["color"] = "#FF8000" }, d, new List<UInt64>());
    }

    [Fact]
    public void DrawsTheLoftedSolid()
    {
        Draw();
        var lines = cad.ToString();
        Assert.Contains("CreatePline 1 (6, -10, 4) (6, -3, 4) (6, -3, 1) (6, -5, 1) (6, -10, 3) closed=True", lines);
        // Solid 3 is lofted from polylines 1 and 2, the first two ids the stub hands out.
        Assert.Contains("LoftSolid 3 1 2", lines);
        Assert.Contains("ObjectMove 3 (0, 0, 0) (100, 200, 300)", lines);
        Assert.Contains("AddXData 3 color=#FF8000", lines);
        Assert.Contains("AddXData 3 北偏角=30", lines);
        Assert.Contains("SetObjectColor 3 255 128 0", lines);
    }

    [Fact]
    public void MissingNumberDrawsNothing()
    {
        d.Remove("W");
        Assert.Throws<KeyNotFoundException>(Draw);
        // Empty output shows the missing key stops the draw before any object is created.
        Assert.Equal("", cad.ToString());
    }
}
