using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StageTests : SceneTest
{
    [Fact]
    public void ExamplePlaysStageOneFromTheMenuToTheFinish()
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Program.Main();
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("At the finish, panel: LevelComplete, LEVEL1 = 1", output.ToString());
        Assert.Contains("stage 2 lock: gone", output.ToString());
    }
}
