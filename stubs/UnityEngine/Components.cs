// Stand-in for the Unity engine (not the engine itself): the components, assets, attributes and
// imported namespaces the game's scripts use. Physics is not simulated: the host delivers contacts
// by sending OnTriggerEnter / OnTriggerExit / OnCollisionEnter with the other object's collider.
using System;

namespace UnityEngine
{
    public sealed class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public bool freezeRotation { get; set; }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public sealed class BoxCollider : Collider { }

    public sealed class WheelCollider : Collider
    {
        /// <summary>Host hook: the collider this wheel stands on, or null while it is off the ground.</summary>
        public Collider ground;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit { collider = ground };
            return ground != null;
        }
    }

    public struct WheelHit
    {
        public Collider collider;
    }

    /// <summary>A contact with another object, as the host delivers it.</summary>
    public sealed class Collision
    {
        public Collision(GameObject other) => gameObject = other;
        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }

    public sealed class Camera : Behaviour { }

    public sealed class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1;
    }

    public sealed class AudioClip : Object { }
    public sealed class Sprite : Object { }

    public sealed class SpriteRenderer : Component
    {
        public bool enabled { get; set; } = true;
    }

    public struct AnimatorStateInfo { }

    public sealed class Animator : Behaviour
    {
        /// <summary>Host hook: enters a state, calling OnStateEnter on the state's behaviour.</summary>
        public void EnterState(StateMachineBehaviour state) => state.OnStateEnter(this, new AnimatorStateInfo(), 0);
    }

    public class StateMachineBehaviour : Object
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}

namespace UnityEngine.EventSystems { public sealed class EventSystem : MonoBehaviour { } }
namespace UnityEngine.SceneManagement { public static class SceneManager { } }
namespace UnityEngine.SocialPlatforms { public interface ILocalUser { } }
namespace UnityEngine.Advertisements { public static class Advertisement { } }
