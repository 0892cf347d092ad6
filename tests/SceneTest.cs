using UnityEngine;
using Xunit;

// The stand-in's statics and the scripts' own are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene.</summary>
public abstract class SceneTest
{
    protected SceneTest() => Host.Clear();

    protected static T Add<T>(string name = "Object") where T : Component => new GameObject(name).AddComponent<T>();
}
