// Stand-in for Unity's UI Text, its SceneManager and Standard Assets' CrossPlatformInputManager. Not the engine.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public class Scene
    {
        public int buildIndex;
        internal List<GameObject> roots = new();
        public GameObject[] GetRootGameObjects() => roots.ToArray();
    }

    public static class SceneManager
    {
        // The scenes in build order, each the code that makes its objects.
        public static Action[] buildScenes;
        static Scene activeScene = new();

        public static Scene GetActiveScene() => activeScene;

        public static void LoadScene(int sceneBuildIndex)
        {
            activeScene = new Scene { buildIndex = sceneBuildIndex };
            Time.timeSinceLevelLoad = 0;
            buildScenes[sceneBuildIndex]();
        }
    }
}

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name) => Input.GetAxis(name);
    }
}
