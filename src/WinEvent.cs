/*
 * Event that Card publishes once the CardsAlive count reaches zero.
 */
using GameEventBus.Events;

internal class WinEvent : EventBase
{
}
