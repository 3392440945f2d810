/*
 * Event type with no payload; subscribers react to its type alone.
 */
using GameEventBus.Events;

internal class RockReleaseEvent : EventBase
{
}
