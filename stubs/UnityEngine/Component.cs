// Stands in for the Unity engine: a part of a GameObject.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        internal override bool alive
        {
            get { return !destroyed && gameObject.alive; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public bool CompareTag(string tag)
        {
            return gameObject.CompareTag(tag);
        }

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }

        /// <summary>
        /// Called on a fresh clone made by Instantiate, to drop state that belongs to the original.
        /// </summary>
        internal virtual void OnCloned()
        {
        }
    }
}
