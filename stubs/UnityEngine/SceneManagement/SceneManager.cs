// Stand-in for the Unity engine: the one scene, which every GameObject joins when it is created, and its frame loop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Holds the scene's objects and runs it a step at a time in simulated seconds.
    /// </summary>
    public static class SceneManager
    {
        /// <summary>
        /// A coroutine waiting for its time.
        /// </summary>
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double wake;
        }

        /// <summary>
        /// A method called again every repeatRate seconds.
        /// </summary>
        class Repeating
        {
            public MonoBehaviour owner;
            public string methodName;
            public double next;
            public float repeatRate;
        }

        // Times this close count as reached, so that float steps add up to a wait.
        const double Tolerance = 1e-6;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<Repeating> repeating = new List<Repeating>();
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
        static List<Routine> routines = new List<Routine>();
        static double now;

        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>
        /// Empties the scene and sets its clock back to zero.
        /// </summary>
        public static void Clear()
        {
            objects.Clear();
            started.Clear();
            repeating.Clear();
            touching.Clear();
            routines.Clear();
            now = 0;
        }

        /// <summary>
        /// One step: Start where it is due, the trigger messages, Update, then the coroutines and repeated calls that are due.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            now += deltaTime;
            foreach (MonoBehaviour behaviour in Behaviours())
                if (behaviour.gameObject.activeInHierarchy && started.Add(behaviour))
                    Send(behaviour, "Start");

            List<BoxCollider2D> boxes = Boxes(~0).ToList();
            var overlapping = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (boxes[i].Overlaps(boxes[j]))
                        overlapping.Add((boxes[i], boxes[j]));
            foreach (var pair in overlapping)
                Touch(pair, touching.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
            foreach (var pair in touching.Except(overlapping))
                Touch(pair, "OnTriggerExit2D");
            touching = overlapping;

            foreach (MonoBehaviour behaviour in Behaviours())
                if (started.Contains(behaviour))
                    Send(behaviour, "Update");

            List<Routine> waiting = routines;
            routines = new List<Routine>();
            foreach (Routine routine in waiting)
                if (routine.wake <= now + Tolerance && routine.owner.gameObject.activeInHierarchy)
                    Resume(routine.owner, routine.body);
                else
                    routines.Add(routine);
            foreach (Repeating call in repeating.ToList())
                if (call.next <= now + Tolerance && call.owner.gameObject.activeInHierarchy)
                {
                    call.next += call.repeatRate;
                    Send(call.owner, call.methodName);
                }
        }

        internal static void Add(GameObject gameObject) => objects.Add(gameObject);

        internal static IEnumerable<BoxCollider2D> Boxes(int layerMask) =>
            objects.Where(gameObject => gameObject.activeInHierarchy && (layerMask & (1 << gameObject.layer)) != 0)
                .SelectMany(gameObject => gameObject.components.OfType<BoxCollider2D>());

        internal static void Resume(MonoBehaviour owner, IEnumerator body)
        {
            if (body.MoveNext())
                routines.Add(new Routine { owner = owner, body = body, wake = now + ((body.Current as WaitForSeconds)?.seconds ?? 0) });
        }

        internal static void Repeat(MonoBehaviour owner, string methodName, float time, float repeatRate) =>
            repeating.Add(new Repeating { owner = owner, methodName = methodName, next = now + time, repeatRate = repeatRate });

        static List<MonoBehaviour> Behaviours() =>
            objects.SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>
        /// Sends the message to the scripts of both objects, each with the other's collider.
        /// </summary>
        static void Touch((BoxCollider2D first, BoxCollider2D second) pair, string message)
        {
            foreach (MonoBehaviour behaviour in pair.first.gameObject.components.OfType<MonoBehaviour>().ToList())
                Send(behaviour, message, pair.second);
            foreach (MonoBehaviour behaviour in pair.second.gameObject.components.OfType<MonoBehaviour>().ToList())
                Send(behaviour, message, pair.first);
        }

        /// <summary>
        /// Calls the script's method of that name, private ones included, while its object is active.
        /// </summary>
        static void Send(MonoBehaviour behaviour, string message, params object[] arguments)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null && behaviour.gameObject.activeInHierarchy)
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }
    }
}
