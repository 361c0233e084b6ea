// Stand-in for the Unity engine: components and the plain ones that the scripts use.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// A part of a GameObject; its tag and name are those of its GameObject.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>() => gameObject.ComponentsInChildren().OfType<T>().FirstOrDefault();

        /// <summary>
        /// The components of this object first, then those of its children in order.
        /// </summary>
        public T[] GetComponentsInChildren<T>() => gameObject.ComponentsInChildren().OfType<T>().ToArray();

        internal Component CloneFor(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    /// <summary>
    /// Where an object stands and how it is scaled, and the parent that the child look-ups follow.
    /// </summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
    }

    /// <summary>
    /// Keeps the velocity that the scripts set; the stand-in has no dynamics and moves nothing.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    /// <summary>
    /// Keeps the animation parameters that the scripts set.
    /// </summary>
    public class Animator : Component
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
    }

    /// <summary>
    /// A shape that the physics queries and the trigger messages test.
    /// </summary>
    public class Collider2D : Component
    {
    }
}
