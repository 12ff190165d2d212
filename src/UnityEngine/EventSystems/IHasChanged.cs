/*
 * An event handler interface with one parameterless method, haCambiado.
 */
namespace UnityEngine.EventSystems
{
    public interface IHasChanged : IEventSystemHandler
    { void haCambiado(); }
}
