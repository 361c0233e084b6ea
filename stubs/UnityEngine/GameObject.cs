// Stand-in for the Unity engine: a scene object that holds components and joins the scene when it is created.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// An object of the scene: a tag, a layer, a transform, its components, and whether it is active.
    /// </summary>
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// Active when it and every parent above it are active.
        /// </summary>
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        internal IEnumerable<Component> ComponentsInChildren() =>
            components.Concat(transform.children.SelectMany(child => child.gameObject.ComponentsInChildren()));

        internal GameObject Clone(Vector3 offset)
        {
            var clone = new GameObject(name) { tag = tag, layer = layer, activeSelf = activeSelf };
            clone.transform.position = transform.position + offset;
            clone.transform.localScale = transform.localScale;
            foreach (Component component in components.Where(component => component != transform))
                clone.components.Add(component.CloneFor(clone));
            foreach (Transform child in transform.children)
                child.gameObject.Clone(offset).transform.parent = clone.transform;
            return clone;
        }
    }
}
