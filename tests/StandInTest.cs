using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every test class derives from this: each test starts on a freshly reset engine stand-in
// (no objects, time 0, screen 1363x768, empty temporary folders) and sees what is logged.
public abstract class StandInTest
{
    // Each log entry as "Type: message", e.g. "Error: No Instance".
    protected readonly List<string> Logs = new List<string>();

    protected StandInTest()
    {
        Player.Reset();
        Application.logMessageReceived += (condition, stackTrace, type) => Logs.Add(type + ": " + condition);
    }
}
