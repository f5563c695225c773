// Stands in for the Unity engine's event system namespace, which Hanayo.cs imports and does not use.
namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
    }
}
