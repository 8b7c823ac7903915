// Plain stand-in for the engine's Microsoft.BizTalk.XLANGs.BTXEngine: the service and message bases,
// the ports, a session that stands for the message box, and the tracker. Not the engine itself.
using System;
using System.Collections.Generic;
using Microsoft.XLANGs.Core;
using Microsoft.XLANGs.RuntimeTypes;

namespace Microsoft.BizTalk.XLANGs.BTXEngine {
    public abstract class BTXService : Service {
        private static readonly HashSet<Guid> _cachedServiceIds = new HashSet<Guid>();

        protected BTXService(Guid instanceId, BTXSession session, string name, BTXEvents tracker) {
            InstanceId = instanceId;
            Session = session;
            Tracker = tracker;
        }

        protected BTXService(int callIndex, Guid instanceId, BTXService parent, string name) :
                this(instanceId, parent.Session, name, parent.Tracker) { }

        public Guid InstanceId { get; }

        internal BTXSession Session { get; }

        public BTXEvents Tracker { get; }

        public static void CacheStaticState(Guid serviceId) {
            lock (_cachedServiceIds) {
                _cachedServiceIds.Add(serviceId);
            }
        }
    }

    public abstract class BTXMessage : XMessage {
        protected BTXMessage(string msgName, Context ctx) : base(msgName) { }
    }

    // Stands for the message box: published documents wait under their subscription until an instance
    // takes them, and sent documents land in an outbox by port name.
    public sealed class BTXSession {
        private readonly Dictionary<Guid, Queue<Envelope>> _published = new Dictionary<Guid, Queue<Envelope>>();
        private readonly Dictionary<Guid, List<(Service, Segment)>> _waiting = new Dictionary<Guid, List<(Service, Segment)>>();
        private readonly Dictionary<string, List<string>> _outbox = new Dictionary<string, List<string>>();

        // Publishes a document under a subscription, and makes ready again each segment that waits on it.
        public void Publish(Guid subscription, string document) {
            if (!_published.TryGetValue(subscription, out Queue<Envelope> queue)) {
                _published[subscription] = queue = new Queue<Envelope>();
            }
            queue.Enqueue(new Envelope(document));
            if (_waiting.Remove(subscription, out List<(Service, Segment)> waiters)) {
                foreach ((Service service, Segment segment) in waiters) {
                    service.MakeReady(segment);
                }
            }
        }

        public List<string> Outbox(string portName) {
            if (!_outbox.TryGetValue(portName, out List<string> documents)) {
                _outbox[portName] = documents = new List<string>();
            }
            return documents;
        }

        // Takes the first document waiting under the subscription; with none, the segment waits for one.
        internal bool TryTake(Guid subscription, Service service, Segment segment, out Envelope envelope) {
            if (_published.TryGetValue(subscription, out Queue<Envelope> queue) && queue.TryDequeue(out envelope)) {
                return true;
            }
            if (!_waiting.TryGetValue(subscription, out List<(Service, Segment)> waiters)) {
                _waiting[subscription] = waiters = new List<(Service, Segment)>();
            }
            waiters.Add((service, segment));
            envelope = null;
            return false;
        }
    }

    // A port of a service, bound to the service's PortInformation entry at its index.
    public abstract class BTXPortBase {
        private readonly BTXService _service;
        private readonly string _name;

        protected BTXPortBase(int portIndex, BTXService service) {
            _service = service;
            _name = service.PortInformation[portIndex].Name;
        }

        public bool GetMessageId(Guid subscription, Segment segment, Context context, out Envelope envelope) {
            return _service.Session.TryTake(subscription, _service, segment, out envelope);
        }

        public void ReceiveMessage(int operation, Envelope envelope, XMessage message, object correlations, Context context, Segment segment) {
            message[0].LoadFrom(envelope.Document);
        }

        public void SendMessage(int operation, XMessage message, object correlations, object initializing, Context context, Segment segment, ActivityFlags flags) {
            _service.Session.Outbox(_name).Add((string)message[0].RetrieveAs(typeof(string)));
        }

        // The stand-in holds nothing open for a port, so closing one has nothing to release.
        public void Close(Context context, Segment segment) { }
    }

    // Records each tracking event in the order it is fired.
    public sealed class BTXEvents {
        public List<(Location Location, EventData Data)> Events { get; } = new List<(Location Location, EventData Data)>();

        public void FireEvent(Location location, EventData data, object stream) {
            Events.Add((location, data));
        }
    }
}
