// Not part of Unity's API: the frame that Unity's player runs, for the example to run.
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Player
    {
        // Opens an empty scene of that name, as the editor does before it fills it.
        public static void Open(string sceneName)
        {
            SceneManager.LoadScene(sceneName);
            SceneManager.EndFrame();
        }

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            var components = GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();
            foreach (var component in components.Where(c => !c.started))
            {
                component.started = true;
                component.Call("Start");
            }
            foreach (var component in components.Where(c => c.gameObject.activeSelf))
            {
                component.Call("Update");
            }
            Input.EndFrame();
            foreach (var obj in Object.destroyed)
            {
                GameObject.scene.Remove(obj);
                obj.transform.parent = null;
            }
            Object.destroyed.Clear();
            SceneManager.EndFrame();
        }
    }
}
