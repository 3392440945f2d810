/*
 * Routes each event to handlers by the event's exact runtime type. Each subscription stores the
 * handler delegate itself, so Unsubscribe can find it again, next to a wrapper that casts the base
 * event back to the handler's type. A single lock on the dictionary guards every change and
 * lookup. Publish copies the matching list under that lock and then calls the handlers outside it,
 * on the caller's thread. PublishAsync runs the same Publish on a thread-pool task and, when given
 * a callback, calls it once that task ends.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GameEventBus.Events;
using GameEventBus.Interfaces;

namespace GameEventBus
{
    /// <summary>
    /// Hands each published event to the handlers subscribed to its own type, in the order they
    /// subscribed. A handler may subscribe, unsubscribe or clear the bus while an event is being
    /// published; that counts from the next publish.
    /// </summary>
    public class EventBus : IEventBus
    {
        private readonly Dictionary<Type, List<(Delegate handler, Action<EventBase> call)>> subscribers =
            new Dictionary<Type, List<(Delegate handler, Action<EventBase> call)>> ();

        public void Subscribe<T> (Action<T> handler) where T : EventBase
        {
            lock (subscribers)
            {
                if (!subscribers.TryGetValue (typeof (T), out var list))
                {
                    subscribers[typeof (T)] = list = new List<(Delegate handler, Action<EventBase> call)> ();
                }
                // The cast can't fail, because Publish only hands this wrapper events whose
                // runtime type is T. Subscribing the same handler twice adds it twice, so it is
                // called twice per event.
                list.Add ((handler, e => handler ((T) e)));
            }
        }

        public void Unsubscribe<T> (Action<T> handler) where T : EventBase
        {
            lock (subscribers)
            {
                if (subscribers.TryGetValue (typeof (T), out var list))
                {
                    // Only the first match is removed. Delegate equality compares target and
                    // method, so an equal method group matches, but a lambda created anew usually
                    // won't.
                    int index = list.FindIndex (s => s.handler.Equals (handler));
                    if (index >= 0)
                    {
                        list.RemoveAt (index);
                    }
                }
            }
        }

        public void UnsubscribeAll ()
        {
            lock (subscribers)
            {
                subscribers.Clear ();
            }
        }

        public void Publish (EventBase eventBase)
        {
            (Delegate handler, Action<EventBase> call)[] targets;
            lock (subscribers)
            {
                // The lookup uses the exact runtime type, so an event of a subclass doesn't reach
                // handlers subscribed to its base type.
                if (!subscribers.TryGetValue (eventBase.GetType (), out var list))
                {
                    return;
                }
                // The copy is what lets handlers change subscriptions mid-publish without breaking
                // this loop. If a handler throws, the handlers after it are skipped.
                targets = list.ToArray ();
            }
            foreach (var target in targets)
            {
                target.call (eventBase);
            }
        }

        public void PublishAsync (EventBase eventBase)
        {
            PublishAsync (eventBase, null);
        }

        public void PublishAsync (EventBase eventBase, AsyncCallback asyncCallback)
        {
            // Handlers run on a thread-pool thread. An exception from one is kept in the task, not
            // thrown here.
            Task publishing = Task.Run (() => Publish (eventBase));
            if (asyncCallback != null)
            {
                // The task is passed as the IAsyncResult. The callback runs whether publishing
                // finished or failed.
                publishing.ContinueWith (done => asyncCallback (done));
            }
        }
    }
}
