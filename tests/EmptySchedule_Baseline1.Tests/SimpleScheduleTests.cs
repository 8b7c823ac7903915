/*
 * These tests drive SimpleSchedule through the in-memory session: a document is published under
 * the activation subscription, an instance is built with a fresh id, that session and a tracker,
 * and Run is called with a stop condition. Each call to Instance gets its own session, so outboxes
 * and events never mix between tests. SimpleScheduleTests checks full runs: what is sent on
 * Port_2, the six tracking events, and the port, subscription and progress tables.
 * StopAndResumeTests stops a run early at each condition and checks that a later Run finishes and
 * the document is sent once only.
 */
using System.Collections;
using System.Runtime.Loader;
using EmptySchedule_Baseline1;
using Microsoft.BizTalk.XLANGs.BTXEngine;
using Microsoft.XLANGs.Core;
using Microsoft.XLANGs.RuntimeTypes;
using Xunit;
using static SimpleScheduleTests;

public class SimpleScheduleTests {
    const string One = "<Root xmlns=\"http://XlangOrchestrations.Schema1\">one</Root>";
    const string Two = "<Root xmlns=\"http://XlangOrchestrations.Schema1\"><a>two</a></Root>";
    /// <summary>
    /// The port id of the single activating entry of StaticSubscriptionsInformation, which the
    /// third test shows belongs to Port_1; a document published under it is what the instance's
    /// receive takes.
    /// </summary>
    internal static readonly Guid Activation = BTXService.ActivationSubscriptions(typeof(SimpleSchedule))[0];

    /// <summary>
    /// With a null document nothing is published, so the receive finds nothing waiting and the
    /// first Run stops Blocked.
    /// </summary>
    internal static (SimpleSchedule, BTXSession, BTXEvents) Instance(string document) {
        var session = new BTXSession();
        if (document != null) {
            session.Publish(Activation, document);
        }
        var tracker = new BTXEvents();
        return (new SimpleSchedule(Guid.NewGuid(), session, tracker), session, tracker);
    }

    [Fact]
    public void EachDocumentActivatesAnInstanceThatSendsItOnPort2() {
        // One session is shared on purpose: each new instance takes the document published just
        // before it, because TryTake dequeues the first one waiting, and the outbox keeps both in
        // order.
        var session = new BTXSession();
        foreach (string document in new[] { One, Two }) {
            session.Publish(Activation, document);
            var instance = new SimpleSchedule(Guid.NewGuid(), session, new BTXEvents());
            Assert.Equal(StopConditions.Completed, instance.Run(StopConditions.Completed));
            Assert.True(instance.IsComplete);
        }
        Assert.Equal(new[] { One, Two }, session.Outbox("Port_2"));
    }

    [Fact]
    public void OneRunTracksSixEventsInOrder() {
        var (instance, _, tracker) = Instance(One);
        instance.Run(StopConditions.Completed);
        // The body start and end frame the run, and each receive and send fires a start and an end
        // event.
        Assert.Equal(new[] {
            Operation.Start | Operation.Body, Operation.Start | Operation.Receive, Operation.End | Operation.Receive,
            Operation.Start | Operation.Send, Operation.End | Operation.Send, Operation.End | Operation.Body },
            tracker.Events.Select(e => e.Data.Operation));
        // The body events carry the empty Guid as shape id, and each receive or send pair shares
        // one shape id.
        string body = Guid.Empty.ToString(), receive = "e42f07e0-ff3b-49e1-b7bd-11c08fab1a8f", send = "aae1a4a6-29f4-4ca1-a363-61935d7daacc";
        Assert.Equal(new[] { body, receive, receive, send, send, body }, tracker.Events.Select(e => e.Location.ShapeId));
        // The port name is set only on the end event of the receive and of the send.
        Assert.Equal(new[] { null, null, "Port_1", null, "Port_2", null }, tracker.Events.Select(e => e.Data.PortName));
        Assert.Equal("Message_1", Assert.Single(tracker.Events[2].Data.Messages).Name);
        // Assert.Same shows that the send passes on the very message object the receive filled,
        // not a copy.
        Assert.Same(tracker.Events[2].Data.Messages[0], Assert.Single(tracker.Events[4].Data.Messages));
    }

    [Fact]
    public void DescribesItsPortsSubscriptionIdAndProgressToTheEngine() {
        Hashtable ports = SimpleSchedule.PortsInformation;
        Assert.Equal(2, ports.Count);
        // The name-keyed table must hold the same PortInfo objects as _portInfo, not equal copies.
        Assert.Same(SimpleSchedule._portInfo[0], ports["Port_1"]);
        Assert.Same(SimpleSchedule._portInfo[1], ports["Port_2"]);
        var subscription = (object[])Assert.Single(SimpleSchedule.StaticSubscriptionsInformation);
        Assert.Same(ports["Port_1"], subscription[0]);
        // Entry 4 is the activating flag that ActivationSubscriptions filters on.
        Assert.Equal(0, subscription[1]);
        Assert.True((bool)subscription[4]);

        var (instance, _, _) = Instance(null);
        Assert.Equal(SimpleSchedule.UUID, instance.ServiceId);
        // Loading the assembly again in a collectible context yields a distinct Type, yet UUID is
        // the same, so the service id does not depend on which load of the type is used.
        var load = new AssemblyLoadContext("again", isCollectible: true);
        Type again = load.LoadFromAssemblyPath(typeof(SimpleSchedule).Assembly.Location).GetType(typeof(SimpleSchedule).FullName);
        Assert.NotSame(typeof(SimpleSchedule), again);
        Assert.Equal(SimpleSchedule.UUID, again.GetProperty("UUID").GetValue(null));
        load.Unload();

        // Two segments, with 5 and 13 progress steps; every step must index into EventLocations.
        Assert.Equal(new[] { 5, 13 }, instance.ProgressLocations.Select(steps => steps.Length));
        Assert.All(instance.ProgressLocations.SelectMany(steps => steps), i => Assert.InRange(i, 0, instance.EventLocations.Length - 1));
    }

    [Fact]
    public void StringPartGivesBackTheStringSetThroughTypedValue() {
        var message = new __messagetype_XlangOrchestrations_Schema1("Message_1", null);
        var part = new __System_String__(message, "text", 1) { TypedValue = "hello" };
        Assert.Equal("hello", part.TypedValue);
        Assert.Equal("hello", part.WriteableTypedValue);
        Assert.Equal(typeof(string), part.Type);
        Assert.Equal(typeof(string), __System_String__.PartType);
    }
}

public class StopAndResumeTests {
    const string Doc = "<Root xmlns=\"http://XlangOrchestrations.Schema1\">x</Root>";

    [Fact]
    public void InitializedStopsSegment0ThenALaterRunCompletes() {
        var (instance, session, tracker) = Instance(Doc);
        // Segment 0 stops before firing any event; Run keeps it first in line, so the next Run
        // resumes it.
        Assert.Equal(StopConditions.Initialized, instance.Run(StopConditions.Initialized));
        Assert.Empty(tracker.Events);
        Assert.Equal(StopConditions.Completed, instance.Run(StopConditions.Completed));
        Assert.Equal(new[] { Doc }, session.Outbox("Port_2"));
    }

    [Fact]
    public void OutgoingRqstReturnsAfterTheSendAndResumesWithoutSendingAgain() {
        var (instance, session, tracker) = Instance(Doc);
        // The run returns after the document is in the outbox but with only 4 events, before the
        // send's end event is tracked.
        Assert.Equal(StopConditions.OutgoingRqst, instance.Run(StopConditions.OutgoingRqst));
        Assert.Equal(new[] { Doc }, session.Outbox("Port_2"));
        Assert.Equal(4, tracker.Events.Count);
        // Resuming with the same condition finishes without a second send, because the segment's
        // recorded progress skips the send step.
        Assert.Equal(StopConditions.Completed, instance.Run(StopConditions.OutgoingRqst));
        Assert.Equal(new[] { Doc }, session.Outbox("Port_2"));
        Assert.Equal(6, tracker.Events.Count);
    }

    [Fact]
    public void DebuggedStopsInBreakpointAfterEachEvent() {
        var (instance, session, tracker) = Instance(Doc);
        instance.IsDebugged = true;
        // Each Run adds exactly one event and stops InBreakpoint, six times over; the seventh Run
        // completes.
        for (int events = 1; events <= 6; events++) {
            Assert.Equal(StopConditions.InBreakpoint, instance.Run(StopConditions.Completed));
            Assert.Equal(events, tracker.Events.Count);
        }
        Assert.Equal(StopConditions.Completed, instance.Run(StopConditions.Completed));
        Assert.Equal(new[] { Doc }, session.Outbox("Port_2"));
    }

    [Fact]
    public void PauseStopsPausedAndTheResumedRunCompletes() {
        var (instance, session, tracker) = Instance(Doc);
        // ProgressInc clears the request and refuses the step, so only the first Run pauses, and
        // the total of 6 events shows nothing is tracked twice.
        instance.PauseRequested = true;
        Assert.Equal(StopConditions.Paused, instance.Run(StopConditions.Completed));
        Assert.False(instance.IsComplete);
        Assert.Equal(StopConditions.Completed, instance.Run(StopConditions.Completed));
        Assert.Equal(new[] { Doc }, session.Outbox("Port_2"));
        Assert.Equal(6, tracker.Events.Count);
    }

    [Fact]
    public void WithNoDocumentItBlocksUntilOneIsPublished() {
        var (instance, session, _) = Instance(null);
        // The segment is left waiting on the subscription and Run returns Blocked; Publish makes
        // it ready again, so the next Run resumes it.
        Assert.Equal(StopConditions.Blocked, instance.Run(StopConditions.Completed));
        Assert.Empty(session.Outbox("Port_2"));
        Assert.False(instance.IsComplete);
        session.Publish(Activation, Doc);
        Assert.Equal(StopConditions.Completed, instance.Run(StopConditions.Completed));
        Assert.Equal(new[] { Doc }, session.Outbox("Port_2"));
    }

    [Fact]
    public void SegmentsOfACompletedInstanceReportCompletedAndSendNothingMore() {
        var (instance, session, tracker) = Instance(Doc);
        instance.Run(StopConditions.Completed);
        // SegmentDone set progress to -1, so calling the segments directly again hits their guard
        // and reports Completed; Run, with nothing ready, returns Completed because IsComplete is
        // set.
        Assert.Equal(StopConditions.Completed, instance.segment0(StopConditions.Completed));
        Assert.Equal(StopConditions.Completed, instance.segment1(StopConditions.Completed));
        Assert.Equal(StopConditions.Completed, instance.Run(StopConditions.Completed));
        Assert.Equal(new[] { Doc }, session.Outbox("Port_2"));
        Assert.Equal(6, tracker.Events.Count);
    }
}
