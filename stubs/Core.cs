// Plain stand-in for the engine's Microsoft.XLANGs.Core, written from what src/ calls: it runs a
// service's segments, keeps its contexts, messages and parts, and describes its ports. Not the engine itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Web.Services.Description;
using Microsoft.BizTalk.XLANGs.BTXEngine;
using Microsoft.XLANGs.BaseTypes;
using Microsoft.XLANGs.RuntimeTypes;

namespace Microsoft.XLANGs.Core {
    [Flags]
    public enum StopConditions { Completed = 1, Paused = 2, Blocked = 4, Initialized = 8, OutgoingRqst = 16, InBreakpoint = 32 }

    public enum ActivityFlags { NextActivityPersists }

    public sealed class UserVariableAttribute : Attribute {
        public UserVariableAttribute(string name) { }
    }

    public sealed class CorrelationType {
    }

    public static class HashHelper {
        public static Guid HashServiceType(Type serviceType) {
            return Hash(serviceType.FullName);
        }

        public static Guid HashPort(Type serviceType, string portName) {
            return Hash(serviceType.FullName + "/" + portName);
        }

        private static Guid Hash(string text) {
            return new Guid(MD5.HashData(Encoding.UTF8.GetBytes(text)));
        }
    }

    public sealed class OperationInfo {
        public OperationInfo(string name, OperationFlow flow, Type messageType) { }
    }

    public sealed class PortInfo {
        public PortInfo(OperationInfo[] operations, FieldInfo field, Polarity polarity, bool isDynamic, Guid id, object binding) {
            Name = field.Name;
            Id = id;
        }

        public string Name { get; }

        public Guid Id { get; }
    }

    public interface IStateManager {
        object TrackDataStream { get; }
    }

    public abstract class Service {
        public Segment[] _segments;
        protected IStateManager[] _stateMgrs;
        protected int _Locks;
        protected Context _rootContext;
        private readonly List<Segment> _ready = new List<Segment>();

        public abstract Guid ServiceId { get; }
        protected abstract Guid[] ActivationSubGuids { get; set; }
        protected abstract object StaleStateLock { get; }
        protected abstract bool HasActivation { get; }
        public abstract string odXml { get; }
        public abstract CorrelationType[] CorrelationTypes { get; }
        public abstract Guid[] ConvoySetGuids { get; set; }
        public abstract PortInfo[] PortInformation { get; }
        public abstract Location[] EventLocations { get; }
        public abstract int[][] ProgressLocations { get; }

        public bool IsDebugged { get; set; }

        // Asks the instance to pause: the next progress step is not recorded and its segment stops Paused.
        public bool PauseRequested { get; set; }

        public bool IsComplete { get; private set; }

        // The subscriptions that activate serviceType: the port id of each activating entry of its
        // StaticSubscriptionsInformation. The host publishes documents for that port under this id.
        public static Guid[] ActivationSubscriptions(Type serviceType) {
            object[] subscriptions = (object[])serviceType.GetProperty("StaticSubscriptionsInformation").GetValue(null);
            return subscriptions.Cast<object[]>().Where(s => (bool)s[4]).Select(s => ((PortInfo)s[0]).Id).ToArray();
        }

        protected void FinalConstruct() {
            ActivationSubGuids = ActivationSubscriptions(GetType());
            MakeReady(_rootContext.InitialSegment);
        }

        internal void MakeReady(Segment segment) {
            _ready.Add(segment);
        }

        // Runs the ready segments in turn, each with stopOn, until none is ready, and returns the last
        // stop. A segment that stops short of Completed or Blocked stays first in line for the next run.
        public StopConditions Run(StopConditions stopOn) {
            StopConditions stop = IsComplete ? StopConditions.Completed : StopConditions.Blocked;
            while (_ready.Count > 0) {
                Segment segment = _ready[0];
                _ready.RemoveAt(0);
                try {
                    stop = segment.Code(stopOn);
                } catch (Exception) {
                    if (!((Context)_stateMgrs[segment.ContextIndex]).OnError()) {
                        throw;
                    }
                }
                if (stop != StopConditions.Completed && stop != StopConditions.Blocked) {
                    _ready.Insert(0, segment);
                    return stop;
                }
            }
            return stop;
        }

        public bool PreProgressInc(Segment segment, Context context, int progress) {
            return ProgressInc(segment, progress);
        }

        public bool PostProgressInc(Segment segment, Context context, int progress) {
            return ProgressInc(segment, progress);
        }

        private bool ProgressInc(Segment segment, int progress) {
            if (PauseRequested) {
                PauseRequested = false;
                return false;
            }
            segment.Progress = progress;
            return true;
        }

        public void ServiceDone(Segment segment, Context context) {
            segment.SegmentDone();
            IsComplete = true;
        }
    }

    public sealed class Segment {
        public delegate StopConditions SegmentCode(StopConditions stopOn);

        public Segment(SegmentCode code, int index, int contextIndex, int level) {
            Code = code;
            ContextIndex = contextIndex;
        }

        internal SegmentCode Code { get; }

        internal int ContextIndex { get; }

        public int Progress { get; internal set; }

        // A done segment's progress lies before every step, so entering it again takes the guard at
        // the top of its code and reports Completed.
        public void SegmentDone() {
            Progress = -1;
        }

        public void PredecessorDone(Service service) {
            service.MakeReady(this);
        }
    }

    public abstract class Context : IStateManager {
        protected Service _service;
        private readonly List<Context> _children = new List<Context>();
        private readonly List<XMessage> _messages = new List<XMessage>();

        protected Context(Service svc, string name) {
            _service = svc;
        }

        public abstract int Index { get; }
        public abstract Segment InitialSegment { get; }
        public abstract Segment FinalSegment { get; }
        public abstract int CompensationSegment { get; }
        public abstract bool OnError();

        public virtual bool CombineParentCommit {
            get {
                return false;
            }
        }

        public bool PrologueCompleted { get; set; }

        internal bool Committed { get; private set; }

        public object TrackDataStream {
            get {
                return this;
            }
        }

        public void StartContext(Segment segment, Context child) {
            _children.Add(child);
            _service.MakeReady(child.InitialSegment);
        }

        // False while a context started here has not committed.
        public bool CleanupAndPrepareToCommit(Segment segment) {
            return _children.All(child => child.Committed);
        }

        public bool PrepareToPendingCommit(Segment segment) {
            return true;
        }

        public void OnCommit() {
            Committed = true;
        }

        public void Finally() {
            _messages.Clear();
        }

        public void RefMessage(XMessage message) {
            _messages.Add(message);
        }

        public void UnrefMessage(XMessage message) {
            _messages.Remove(message);
        }
    }

    public abstract class ServiceContext : Context {
        protected ServiceContext(Service svc, string name) : base(svc, name) { }
    }

    public abstract class ExceptionHandlingContext : Context {
        protected ExceptionHandlingContext(Service svc, string name) : base(svc, name) { }
    }

    public abstract class XMessage {
        private readonly Dictionary<int, Part> _parts = new Dictionary<int, Part>();

        protected XMessage(string name) {
            Name = name;
        }

        public string Name { get; }

        internal Part this[int index] {
            get {
                return _parts[index];
            }
        }

        protected void AddPart(string name, int index, Part part) {
            _parts[index] = part;
        }
    }

    // A message part: it keeps the value loaded into it and hands it back.
    public abstract class Part {
        private object _value;

        protected Part(XMessage msg, string name, int index) { }

        public abstract Type Type { get; }

        public void LoadFrom(object value) {
            _value = value;
        }

        /// <summary>
        /// RetrieveAs and RetrieveForWriteAs ignore the requested type and return the loaded object
        /// as it is, whereas the engine's parts convert their content to the type asked for.
        /// </summary>
        public object RetrieveAs(Type type) {
            return _value;
        }

        public object RetrieveForWriteAs(Type type) {
            return _value;
        }
    }

    // A part that holds a .NET value.
    public abstract class DotNetPart : Part {
        protected DotNetPart(XMessage msg, string name, int index) : base(msg, name, index) { }
    }

    public sealed class Envelope {
        internal Envelope(string document) {
            Document = document;
        }

        internal string Document { get; }
    }

    public sealed class SubscriptionWrapper {
        private readonly Guid _id;

        public SubscriptionWrapper(Guid id, BTXPortBase port, Service service) {
            _id = id;
        }

        public Guid getSubscription(Service service) {
            return _id;
        }
    }
}
