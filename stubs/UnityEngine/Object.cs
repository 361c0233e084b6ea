// Stand-in for the Unity engine: the base of every object in the scene, with the cloning that the scripts call.

namespace UnityEngine
{
    /// <summary>
    /// Anything the scene holds: it has a name, clones into the scene, and a missing one counts as false.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        public static implicit operator bool(Object value) => value != null;

        /// <summary>
        /// Clones the object with its components and children as "name(Clone)" at position, in the scene.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = original.Clone(position - original.transform.position);
            clone.name = original.name + "(Clone)";
            return clone;
        }
    }
}
