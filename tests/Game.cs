using UnityEngine;
using Xunit;

// The engine is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a scene load through the player's own scene builder.</summary>
static class Game
{
    public static void Load(string scene)
    {
        Engine.SceneBuilder = Scenes.Build;
        Engine.Output.Clear();
        Engine.Load(scene);
    }

    public static GameObject Get(string name) => GameObject.Find(name);
    public static SpriteRenderer Sprite(string name) => Get(name).GetComponent<SpriteRenderer>();
    public static BoxCollider Collider(string name) => Get(name).GetComponent<BoxCollider>();
    public static Vector3 Position(string name) => Get(name).transform.position;
}
