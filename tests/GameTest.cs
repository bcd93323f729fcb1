using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, time 0, empty PlayerPrefs and Random seeded with 0.
public abstract class GameTest
{
    protected GameTest() { Engine.Reset(); }
}
