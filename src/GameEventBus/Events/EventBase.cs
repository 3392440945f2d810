/*
 * Base type for the events published on the game's bus.
 */
namespace GameEventBus.Events
{
    public abstract class EventBase
    {
        protected EventBase () { }
    }
}
