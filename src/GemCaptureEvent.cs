/*
 * Event published on the bus each time a Gem is captured.
 */
using GameEventBus.Events;

internal class GemCaptureEvent : EventBase
{
}
