/*
 * Checks that a button's actions run by execution order, each waiting for the previous one, and
 * rerun on every click.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SequenceTests
{
    [Fact]
    public void RunsActionsInExecutionOrderEachWaitingForTheOneBefore()
    {
        GameObject button = Stage.Button();
        button.Add<MarkerActionFireLog>("actionExecutionOrder", 2, "message", "second");
        button.Add<MarkerActionFireLogAndWait>("actionExecutionOrder", 1, "message", "first", "time", 1f);
        StringWriter log = Stage.Log();

        // Three 0.25 s frames fall short of the one-second wait, so only first has logged.
        button.Click(limit: 3);
        Assert.Equal("first\n", log.ToString());

        Stage.Steps(3);
        Assert.Equal("first\nsecond\n", log.ToString());

        // A second click runs the whole sequence again.
        button.Click();
        Assert.Equal("first\nsecond\nfirst\nsecond\n", log.ToString());
    }
}
