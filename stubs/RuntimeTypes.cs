// Plain stand-in for the engine's Microsoft.XLANGs.RuntimeTypes: where a tracking event stands and
// what it carries. Not the engine itself.
using System;
using System.Collections.Generic;
using Microsoft.XLANGs.Core;

namespace Microsoft.XLANGs.RuntimeTypes {
    [Flags]
    public enum Operation { Start = 1, End = 2, Body = 4, Receive = 8, Send = 16 }

    public sealed class Location {
        public Location(int index, string shapeId, int level, bool isStart) {
            ShapeId = shapeId;
        }

        public string ShapeId { get; }
    }

    public sealed class EventData {
        public EventData(Operation operation) {
            Operation = operation;
        }

        public Operation Operation { get; }

        public List<XMessage> Messages { get; } = new List<XMessage>();

        public string PortName { get; set; }
    }
}
