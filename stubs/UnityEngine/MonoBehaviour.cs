// Stand-in for the Unity engine: the base of the scripts, with coroutines and repeated calls counted in simulated time.
using System.Collections;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// A script: the scene sends it Start, Update and the trigger messages by name.
    /// </summary>
    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the routine to its first yield now and the rest when the scene reaches it; an inactive object starts none.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (gameObject.activeInHierarchy)
                SceneManager.Resume(this, routine);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            SceneManager.Repeat(this, methodName, time, repeatRate);
    }

    /// <summary>
    /// Makes a coroutine wait the given simulated seconds.
    /// </summary>
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
