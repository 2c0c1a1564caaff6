using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every test class derives from this: each test starts on a freshly reset engine stand-in
// (no objects, time 0, screen 1363x768, empty temporary folders).
public abstract class StandInTest
{
    protected StandInTest()
    {
        Player.Reset();
    }
}
