/*
 * Lets an event publish itself: evt.Publish(bus) forwards to bus.Publish(evt), and the
 * PublishAsync overloads forward the same way, one with a completion callback.
 */
using System;
using GameEventBus.Interfaces;

namespace GameEventBus.Extensions
{
    public static class EventBusBusExtensions
    {
        public static void Publish (this Events.EventBase eventBase, IEventBus eventBus) =>
            eventBus.Publish (eventBase);

        public static void PublishAsync (this Events.EventBase eventBase, IEventBus eventBus) =>
            eventBus.PublishAsync (eventBase);

        public static void PublishAsync (this Events.EventBase eventBase, IEventBus eventBus, AsyncCallback asyncCallback) =>
            eventBus.PublishAsync (eventBase, asyncCallback);
    }
}
