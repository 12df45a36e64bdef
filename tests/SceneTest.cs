using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine stand-in's state is static: tests run one at a time, each on a new scene, unpaid.
public abstract class SceneTest
{
    protected SceneTest()
    {
        Billing.Paid = false;
    }

    protected static string Text(string name) => GameScene.Find(name).GetComponent<Text>().text;

    protected static bool On(string name) => GameScene.Find(name).activeSelf;

    protected static int Saved(string key) => PlayerPrefs.GetInt(key);

    protected static Vector3 Position(string name) => GameScene.Find(name).transform.position;
}
