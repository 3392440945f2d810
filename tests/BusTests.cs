/*
 * Pins down the event bus: delivery by event type, removing one handler or all, clearing during a
 * publish, and asynchronous publishing with a completion callback.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using GameEventBus;
using GameEventBus.Extensions;
using Xunit;

public class BusTests {
    [Fact]
    public void PublishReachesSubscribersOfThatTypeUntilUnsubscribed () {
        var bus = new EventBus();
        var heard = new List<string>();
        // Kept in a variable so this same delegate can be removed later; the inline lambdas can't
        // be singled out.
        Action<WinEvent> first = e => heard.Add("win");
        bus.Subscribe(first);
        bus.Subscribe<WinEvent>(e => heard.Add("win again"));
        bus.Subscribe<LoseEvent>(e => heard.Add("lose"));
        new WinEvent().Publish(bus);
        bus.Unsubscribe(first);
        bus.Publish(new WinEvent());
        bus.UnsubscribeAll();
        bus.Publish(new WinEvent());
        bus.Publish(new LoseEvent());
        // The first publish reaches both win handlers, the second only the one left, the third
        // none; the lose handler is gone before any lose is published.
        Assert.Equal(new[] { "win", "win again", "win again" }, heard);
    }

    [Fact]
    public void ClearingInsideAHandlerCountsFromTheNextPublish () {
        var bus = new EventBus();
        var heard = new List<int>();
        bus.Subscribe<LoseEvent>(e => {
            heard.Add(1);
            bus.UnsubscribeAll();
        });
        bus.Subscribe<LoseEvent>(e => heard.Add(2));
        bus.Publish(new LoseEvent());
        bus.Publish(new LoseEvent());
        // The publish under way still reaches handler 2; only the next publish finds nothing.
        Assert.Equal(new[] { 1, 2 }, heard);
    }

    [Fact]
    public void PublishAsyncRunsOffTheCallersThreadThenCallsBack () {
        var bus = new EventBus();
        int handlerThread = 0;
        IAsyncResult result = null;
        var done = new ManualResetEventSlim();
        bus.Subscribe<WinEvent>(e => handlerThread = Environment.CurrentManagedThreadId);
        new WinEvent().PublishAsync(bus, r => {
            result = r;
            done.Set();
        });
        // Waits up to five seconds for the callback, then checks the result and that the handler
        // ran on another thread.
        Assert.True(done.Wait(5000));
        Assert.True(result.IsCompleted);
        Assert.NotEqual(Environment.CurrentManagedThreadId, handlerThread);
    }
}
