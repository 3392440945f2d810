/*
 * Event whose publication makes Card reload a level not yet won.
 */
using GameEventBus.Events;

internal class LoseEvent : EventBase
{
}
