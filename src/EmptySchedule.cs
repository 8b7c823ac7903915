/*
 * Defines the message and port types for a flow that passes one XlangOrchestrations.Schema1
 * document through two one-way ports. The message type builds its single part wrapper when it is
 * constructed, and that part carries the schema document. A separate typed wrapper handles string
 * parts. PortType_1 and PortType_3 each declare a one-way Operation_1 that carries that message
 * type.
 */
namespace EmptySchedule_Baseline1 {
    [System.Serializable]
    [Microsoft.XLANGs.BaseTypes.MessageType(Microsoft.XLANGs.BaseTypes.EXLangSAccess.ePublic, Microsoft.XLANGs.BaseTypes.EXLangSMessageInfo.eThirdKind, "XlangOrchestrations.Schema1", new System.Type[] { typeof(XlangOrchestrations.Schema1) }, new string[] { "part" }, new System.Type[] { typeof(__XlangOrchestrations_Schema1__) }, 0, "http://XlangOrchestrations.Schema1#Root")]
    public sealed class __messagetype_XlangOrchestrations_Schema1 : Microsoft.BizTalk.XLANGs.BTXEngine.BTXMessage {
        // Stays null until __CreatePartWrappers runs in the constructor.
        public __XlangOrchestrations_Schema1__ part;
        // Registers the wrapper under the name "part" at index 0, the same name, type and order
        // listed in the MessageType attribute, so lookups by name or index reach this field's
        // object.
        private void __CreatePartWrappers() {
            part = new __XlangOrchestrations_Schema1__(this, "part", 0);
            AddPart("part", 0, part);
        }
        // The base constructor runs first with the message name and context, and only then is the
        // part created, so a new instance always has its part.
        public __messagetype_XlangOrchestrations_Schema1(string msgName, Microsoft.XLANGs.Core.Context ctx) : 
                base(msgName, ctx) {
            __CreatePartWrappers();
        }
    }
    [System.Serializable]
    [Microsoft.XLANGs.BaseTypes.DotNetPartSchema("<?xml version='1.0' encoding='utf-16'?>\n<xs:schema elementFormDefault='qualified' version='mscorlib_x002C__x0020_Version_x003D_2.0.0.0_x002C__x0020_Culture_x003D_neutral_x002C__x0020_PublicKeyToken_x003D_b77a5c561934e089' id='System.String' xmlns:xs='http://www.w3.org/2001/XMLSchema'>\n  <xs:element name='string' nillable='true' type='xs:string' />\n</xs:schema>", "string", null, typeof(string), "")]
    public sealed class __System_String__ : Microsoft.XLANGs.Core.DotNetPart {
        public __System_String__(Microsoft.XLANGs.Core.XMessage msg, string name, int index) : 
                base(msg, name, index) {
        }
        /// <summary>
        /// Both this and the static PartType report string, so the value is readable with or
        /// without an instance.
        /// </summary>
        public override System.Type Type {
            get {
                return typeof(string);
            }
        }
        public string TypedValue {
            get {
                return ((string)(RetrieveAs(typeof(string))));
            }
            set {
                LoadFrom(value);
            }
        }
        /// <summary>
        /// Differs from TypedValue only in its getter, which calls RetrieveForWriteAs rather than
        /// RetrieveAs; both setters pass the value to LoadFrom.
        /// </summary>
        public string WriteableTypedValue {
            get {
                return ((string)(RetrieveForWriteAs(typeof(string))));
            }
            set {
                LoadFrom(value);
            }
        }
        public static System.Type PartType {
            get {
                return typeof(string);
            }
        }
    }
    /// <summary>
    /// Message part that holds an XlangOrchestrations.Schema1 document as its XML.
    /// </summary>
    [System.Serializable]
    public sealed class __XlangOrchestrations_Schema1__ : Microsoft.XLANGs.Core.Part {
        public __XlangOrchestrations_Schema1__(Microsoft.XLANGs.Core.XMessage msg, string name, int index) : 
                base(msg, name, index) {
        }
        /// <summary>
        /// Reports the schema class as the part's type, while the part itself keeps the document as
        /// XML.
        /// </summary>
        public override System.Type Type {
            get {
                return typeof(XlangOrchestrations.Schema1);
            }
        }
    }
    /// <summary>
    /// Port type of Port_1, on which SimpleSchedule receives its activating document.
    /// </summary>
    public sealed class PortType_1 : Microsoft.BizTalk.XLANGs.BTXEngine.BTXPortBase {
        public PortType_1(int portIndex, Microsoft.BizTalk.XLANGs.BTXEngine.BTXService service) : 
                base(portIndex, service) {
        }
        /// <summary>
        /// OneWay flow means the operation has only the request message type and no response type.
        /// </summary>
        public static Microsoft.XLANGs.Core.OperationInfo Operation_1 = new Microsoft.XLANGs.Core.OperationInfo("Operation_1", System.Web.Services.Description.OperationFlow.OneWay, typeof(__messagetype_XlangOrchestrations_Schema1));
    }
    /// <summary>
    /// Port type of Port_2, on which SimpleSchedule sends the document on.
    /// </summary>
    public sealed class PortType_3 : Microsoft.BizTalk.XLANGs.BTXEngine.BTXPortBase {
        public PortType_3(int portIndex, Microsoft.BizTalk.XLANGs.BTXEngine.BTXService service) : 
                base(portIndex, service) {
        }
        /// <summary>
        /// Declared exactly like PortType_1.Operation_1, so the two port types accept the same
        /// message and differ only in class.
        /// </summary>
        public static Microsoft.XLANGs.Core.OperationInfo Operation_1 = new Microsoft.XLANGs.Core.OperationInfo("Operation_1", System.Web.Services.Description.OperationFlow.OneWay, typeof(__messagetype_XlangOrchestrations_Schema1));
    }
    /// <summary>
    /// Has only an empty constructor, and the attribute marks it as not exportable to BPEL.
    /// </summary>
    [Microsoft.XLANGs.BaseTypes.BPELExportable(false)]
    public sealed class _MODULE_PROXY_ {
        public _MODULE_PROXY_() {
        }
    }
}
