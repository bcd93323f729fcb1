using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, time 0, empty PlayerPrefs and Random seeded with 0.
public abstract class GameTest
{
    /// <summary>
    /// Engine, scene and PlayerPrefs are static and shared. Tests therefore run one at a time, and
    /// each one resets first.
    /// </summary>
    protected GameTest() { Engine.Reset(); }

    // The main camera: orthographic, looking along +z, 5 world units from its centre to the top of the screen.
    protected static Camera MainCamera(Vector3 position)
    {
        var go = new GameObject("Main Camera") { tag = "MainCamera" };
        go.transform.position = position;
        return go.AddComponent<Camera>();
    }

    // A clickable scene object (a button): a renderer, a collider and the two AudioSources that the buttons play.
    protected static T Clickable<T>(string name, Vector3 position) where T : Component
    {
        var go = new GameObject(name);
        go.transform.position = position;
        go.AddComponent<Renderer>();
        go.AddComponent<Collider>();
        go.AddComponent<AudioSource>();
        // A button needs both AudioSources, so two are added.
        go.AddComponent<AudioSource>();
        return go.AddComponent<T>();
    }
}
