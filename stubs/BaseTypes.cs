// Plain stand-in for the engine's Microsoft.XLANGs.BaseTypes: the attributes and enums that src/ uses,
// kept as plain data. Not the engine itself.
using System;

namespace Microsoft.XLANGs.BaseTypes {
    public enum EXLangSAccess { ePublic, eInternal }
    public enum EXLangSMessageInfo { eThirdKind }
    public enum EXLangSServiceInfo { eNone }
    public enum EXLangSCallCompensationInfo { eNone }
    public enum Polarity { implements, uses }

    [Flags]
    public enum EXLangSParameter { ePort = 1, eImplements = 2, eUses = 4 }

    public sealed class MessageTypeAttribute : Attribute {
        public MessageTypeAttribute(EXLangSAccess access, EXLangSMessageInfo info, string name, Type[] schemas, string[] partNames, Type[] partTypes, int bodyPartIndex, string documentType) { }
    }

    public sealed class DotNetPartSchemaAttribute : Attribute {
        public DotNetPartSchemaAttribute(string schema, string rootName, string rootNamespace, Type type, string typeName) { }
    }

    public sealed class BPELExportableAttribute : Attribute {
        public BPELExportableAttribute(bool exportable) { }
    }

    public sealed class ServiceCallTreeAttribute : Attribute {
        public ServiceCallTreeAttribute(Type[] called, Type[] invoked, Type[] execed) { }
    }

    public sealed class ServicePortsAttribute : Attribute {
        public ServicePortsAttribute(EXLangSParameter[] kinds, Type[] portTypes, string[] names, Type[] bindings) { }
    }

    public sealed class StaticSubscriptionAttribute : Attribute {
        public StaticSubscriptionAttribute(int index, string port, string operation, int correlationType, int convoySet, bool activating) { }
    }

    public sealed class ServiceAttribute : Attribute {
        public ServiceAttribute(EXLangSAccess access, EXLangSServiceInfo info) { }
    }

    public sealed class LogicalBindingAttribute : Attribute {
    }

    public sealed class PortAttribute : Attribute {
        public PortAttribute(EXLangSParameter kind) { }
    }

    public sealed class CallCompensationAttribute : Attribute {
        public CallCompensationAttribute(EXLangSCallCompensationInfo info, string[] caught, string[] called) { }
    }
}
