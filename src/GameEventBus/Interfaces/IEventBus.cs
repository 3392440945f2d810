using System;
using GameEventBus.Events;

namespace GameEventBus.Interfaces
{
    /// <summary>
    /// What an event needs of a bus to publish itself (see EventBusBusExtensions).
    /// </summary>
    public interface IEventBus
    {
        void Publish (EventBase eventBase);

        void PublishAsync (EventBase eventBase);

        void PublishAsync (EventBase eventBase, AsyncCallback asyncCallback);
    }
}
