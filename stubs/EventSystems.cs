// Stand-in for the Unity engine's event system: the host's gaze pointer reaches the scripts'
// pointer handlers through it. Not the engine.
using System.Linq;

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IEventSystemHandler { }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler : IEventSystemHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    /// <summary>Sends nothing while its GameObject is inactive.</summary>
    public class EventSystem : MonoBehaviour
    {
        GameObject pointed;

        /// <summary>The host points at target (null: at nothing): exit to the old one, enter to the new.</summary>
        public void Point(GameObject target)
        {
            if (!gameObject.activeInHierarchy || target == pointed) return;
            if (pointed) foreach (IPointerExitHandler h in Handlers<IPointerExitHandler>(pointed)) h.OnPointerExit(new PointerEventData());
            pointed = target;
            if (target) foreach (IPointerEnterHandler h in Handlers<IPointerEnterHandler>(target)) h.OnPointerEnter(new PointerEventData());
        }

        public void Click()
        {
            if (gameObject.activeInHierarchy && pointed) foreach (IPointerClickHandler h in Handlers<IPointerClickHandler>(pointed)) h.OnPointerClick(new PointerEventData());
        }

        static T[] Handlers<T>(GameObject g) => g.components.OfType<T>().ToArray();
    }
}
