/*
 * Runs a one-shot pass-through on the XLANG engine: a message arriving on Port_1 starts a new
 * instance, and that same message is sent on, unchanged, through Port_2. The work is split into
 * two resumable segments. segment0 runs in the root context: it creates the ports, the activation
 * subscription and the child context, starts segment1 and returns Blocked. segment1 does the
 * receive, the send and the tracking events, then signals segment0 to finish and commit. Each
 * segment reads its stored progress on entry and skips every block below it, so a call resumes
 * where the last one stopped.
 */
namespace EmptySchedule_Baseline1 {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System.Reflection;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using Microsoft.XLANGs.Core;
    using Microsoft.XLANGs.BaseTypes;
    using Microsoft.XLANGs.RuntimeTypes;
    using Microsoft.BizTalk.XLANGs.BTXEngine;
    
    
    /// <summary>
    /// These ports match the two port fields below in order and polarity: Port_1 of PortType_1 is
    /// implemented, and Port_2 of PortType_3 is used. The static subscription names Port_1 and
    /// Operation_1, the pair the activating receive in segment1 reads from. The three empty type
    /// arrays in the call-tree attribute agree with the three properties below that each return an
    /// empty type array.
    /// </summary>
    [Microsoft.XLANGs.BaseTypes.ServiceCallTreeAttribute(new System.Type[0], new System.Type[0], new System.Type[0])]
    [Microsoft.XLANGs.BaseTypes.ServicePortsAttribute(new Microsoft.XLANGs.BaseTypes.EXLangSParameter[] {
            Microsoft.XLANGs.BaseTypes.EXLangSParameter.ePort | Microsoft.XLANGs.BaseTypes.EXLangSParameter.eImplements, Microsoft.XLANGs.BaseTypes.EXLangSParameter.ePort | Microsoft.XLANGs.BaseTypes.EXLangSParameter.eUses}, new System.Type[] {
            typeof(PortType_1), typeof(PortType_3)}, new string[] {
            "Port_1", "Port_2"}, new System.Type[] {
            null, null})]
    [Microsoft.XLANGs.BaseTypes.StaticSubscriptionAttribute(0, "Port_1", "Operation_1", -1, -1, true)]
    [Microsoft.XLANGs.BaseTypes.ServiceAttribute(Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal, Microsoft.XLANGs.BaseTypes.EXLangSServiceInfo.eNone)]
    [Serializable()]
    [Microsoft.XLANGs.BaseTypes.BPELExportableAttribute(false)]
    internal sealed class SimpleSchedule : BTXService {
        
        internal bool IsExeced = false;
        
        private const string _symInfo = "\n" +
            "<XsymFile>\n" +
            "<ProcessFlow xmlns:om=\'http://schemas.microsoft.com/BizTalk/2003/DesignerData\'>" +
            "      <shapeType>RootShape</shapeType>" +
            "      <ShapeID>90078bb8-2f81-47ae-a8dc-0e099b859d10</ShapeID>      " +
            "\n" +
            "<children>                          \n" +
            "<ShapeInfo>" +
            "      <shapeType>ReceiveShape</shapeType>" +
            "      <ShapeID>e42f07e0-ff3b-49e1-b7bd-11c08fab1a8f</ShapeID>      <ParentLink>ServiceBody_" +
            "Statement</ParentLink>                <shapeText>Receive_1</shapeText>                  \n" +
            "<children>                </children>\n" +
            "  </ShapeInfo>\n" +
            "                            \n" +
            "<ShapeInfo>" +
            "      <shapeType>SendShape</shapeType>" +
            "      <ShapeID>aae1a4a6-29f4-4ca1-a363-61935d7daacc</ShapeID>      <ParentLink>ServiceBody_" +
            "Statement</ParentLink>                <shapeText>Send_1</shapeText>                  \n" +
            "<children>                </children>\n" +
            "  </ShapeInfo>\n" +
            "                  </children>\n" +
            "  </ProcessFlow>" +
            "<Metadata>\n" +
            "\n" +
            "<TrkMetadata>\n" +
            "<ActionName>\'SimpleSchedule\'</ActionName><IsAtomic>0</IsAtomic><Line>163</Line><Position>14</" +
            "Position><ShapeID>\'e211a116-cb8b-44e7-a052-0de295aa0001\'</ShapeID>\n" +
            "</TrkMetadata>\n" +
            "\n" +
            "<TrkMetadata>\n" +
            "<Line>173</Line><Position>22</Position><ShapeID>\'e42f07e0-ff3b-49e1-b7bd-11c08fab1a8f\'</Shap" +
            "eID>\n" +
            "<Messages>\n" +
            "\t<MsgInfo><name>Message_1</name><part>part</part><schema>XlangOrchestrations.Schema1</schema>" +
            "<direction>Out</direction></MsgInfo>\n" +
            "</Messages>\n" +
            "</TrkMetadata>\n" +
            "\n" +
            "<TrkMetadata>\n" +
            "<Line>175</Line><Position>13</Position><ShapeID>\'aae1a4a6-29f4-4ca1-a363-61935d7daacc\'</Shap" +
            "eID>\n" +
            "<Messages>\n" +
            "\t<MsgInfo><name>Message_1</name><part>part</part><schema>XlangOrchestrations.Schema1</schema>" +
            "<direction>Out</direction></MsgInfo>\n" +
            "</Messages>\n" +
            "</TrkMetadata>\n" +
            "</Metadata>\n" +
            "</XsymFile>";
        
        // Returned as-is by odXml. It models this module: three one-way port types, the service
        // with its Message_1 declaration, two port declarations, and a body of one activating
        // receive followed by one send. Port_1 is declared with PortType_1 and Port_2 with
        // PortType_3. PortType_2, whose message is a System.String, is declared in the model, but
        // neither port field of this class has that type.
        private const string _symODXML = "\n" +
            "<?xml version=\'1.0\' encoding=\'utf-8\' standalone=\'yes\'?>\n" +
            "<om:MetaModel MajorVersion=\'1\' MinorVersion=\'3\' Core=\'2b131234-7959-458d-834f-2dc0769ce683\' Sch" +
            "eduleModel=\'66366196-361d-448d-976f-cab5e87496d2\' xmlns:om=\'http://schemas.microsoft.com/BizTalk/" +
            "2003/DesignerData\'>\n" +
            "    <om:Element Type=\'Module\' OID=\'8873279b-9ccb-49db-9160-3a43cd27e7d9\' LowerBound=\'1.1\' HigherBo" +
            "und=\'42.1\'>\n" +
            "        <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
            "        <om:Property Name=\'Name\' Value=\'EmptySchedule_Baseline1\' />\n" +
            "        <om:Property Name=\'Signal\' Value=\'False\' />\n" +
            "        <om:Element Type=\'PortType\' OID=\'d065ad26-5ec5-4064-8f3b-b3a088d17b2f\' ParentLink=\'Modul" +
            "e_PortType\' LowerBound=\'4.1\' HigherBound=\'11.1\'>\n" +
            "            <om:Property Name=\'Synchronous\' Value=\'False\' />\n" +
            "            <om:Property Name=\'TypeModifier\' Value=\'Public\' />\n" +
            "            <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
            "            <om:Property Name=\'Name\' Value=\'PortType_1\' />\n" +
            "            <om:Property Name=\'Signal\' Value=\'False\' />\n" +
            "            <om:Element Type=\'OperationDeclaration\' OID=\'b944fa1c-a7da-4e3b-bfbb-b32fa462826e\' Par" +
            "entLink=\'PortType_OperationDeclaration\' LowerBound=\'6.1\' HigherBound=\'10.1\'>\n" +
            "                <om:Property Name=\'OperationType\' Value=\'OneWay\' />\n" +
            "                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
            "                <om:Property Name=\'Name\' Value=\'Operation_1\' />\n" +
            "                <om:Property Name=\'Signal\' Value=\'False\' />\n" +
            "                <om:Element Type=\'MessageRef\' OID=\'39b63b8f-a165-4768-ba8a-212f3bf6d2a9\' ParentLink" +
            "=\'OperationDeclaration_RequestMessageRef\' LowerBound=\'8.13\' HigherBound=\'8.40\'>\n" +
            "                    <om:Property Name=\'Ref\' Value=\'XlangOrchestrations.Schema1\' />\n" +
            "                    <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
            "                    <om:Property Name=\'Name\' Value=\'Request\' />\n" +
            "                    <om:Property Name=\'Signal\' Value=\'True\' />\n" +
            "                </om:Element>\n" +
            "            </om:Element>\n" +
            "        </om:Element>\n" +
            "        <om:Element Type=\'PortType\' OID=\'3f424050-ef2a-4df0-a056-22f5504454bd\' ParentLink=\'Modul" +
            "e_PortType\' LowerBound=\'11.1\' HigherBound=\'18.1\'>\n" +
            "            <om:Property Name=\'Synchronous\' Value=\'False\' />\n" +
            "            <om:Property Name=\'TypeModifier\' Value=\'Public\' />\n" +
            "            <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
            "            <om:Property Name=\'Name\' Value=\'PortType_2\' />\n" +
            "            <om:Property Name=\'Signal\' Value=\'False\' />\n" +
            "            <om:Element Type=\'OperationDeclaration\' OID=\'51dcb9b0-afae-4f68-8791-97951f8f0fda\' Par" +
            "entLink=\'PortType_OperationDeclaration\' LowerBound=\'13.1\' HigherBound=\'17.1\'>\n" +
            "                <om:Property Name=\'OperationType\' Value=\'OneWay\' />\n" +
            "                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
            "                <om:Property Name=\'Name\' Value=\'Operation_1\' />\n" +
            "                <om:Property Name=\'Signal\' Value=\'False\' />\n" +
            "                <om:Element Type=\'MessageRef\' OID=\'6b0ddf66-8ad2-46e9-a4fb-f3b7749b2936\' ParentLink" +
            "=\'OperationDeclaration_RequestMessageRef\' LowerBound=\'15.13\' HigherBound=\'15.26\'>\n" +
            "                    <om:Property Name=\'Ref\' Value=\'System.String\' />\n" +
            "                    <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
            "                    <om:Property Name=\'Name\' Value=\'Request\' />\n" +
            "                    <om:Property Name=\'Signal\' Value=\'True\' />\n" +
            "                </om:Element>\n" +
            "            </om:Element>\n" +
            "        </om:Element>\n" +
            "        <om:Element Type=\'PortType\' OID=\'70f23979-b223-4652-ae17-61ec4a8ac009\' ParentLink=\'Modul" +
            "e_PortType\' LowerBound=\'18.1\' HigherBound=\'25.1\'>\n" +
            "            <om:Property Name=\'Synchronous\' Value=\'False\' />\n" +
            "            <om:Property Name=\'TypeModifier\' Value=\'Internal\' />\n" +
            "            <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
            "            <om:Property Name=\'Name\' Value=\'PortType_3\' />\n" +
            "            <om:Property Name=\'Signal\' Value=\'False\' />\n" +
            "            <om:Element Type=\'OperationDeclaration\' OID=\'fea4b194-11a6-4da2-b8fe-9111e44f1f41\' Par" +
            "entLink=\'PortType_OperationDeclaration\' LowerBound=\'20.1\' HigherBound=\'24.1\'>\n" +
            "                <om:Property Name=\'OperationType\' Value=\'OneWay\' />\n" +
            "                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
            "                <om:Property Name=\'Name\' Value=\'Operation_1\' />\n" +
            "                <om:Property Name=\'Signal\' Value=\'False\' />\n" +
            "                <om:Element Type=\'MessageRef\' OID=\'060d3393-4126-471c-b8d9-1c3a194179cb\' ParentLink" +
            "=\'OperationDeclaration_RequestMessageRef\' LowerBound=\'22.13\' HigherBound=\'22.40\'>\n" +
            "                    <om:Property Name=\'Ref\' Value=\'XlangOrchestrations.Schema1\' />\n" +
            "                    <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
            "                    <om:Property Name=\'Name\' Value=\'Response\' />\n" +
            "                    <om:Property Name=\'Signal\' Value=\'True\' />\n" +
            "                </om:Element>\n" +
            "            </om:Element>\n" +
            "        </om:Element>\n" +
            "        <om:Element Type=\'ServiceDeclaration\' OID=\'3be04c89-8b54-44bc-b06a-05e1d2e450b8\' ParentLin" +
            "k=\'Module_ServiceDeclaration\' LowerBound=\'25.1\' HigherBound=\'41.1\'>\n" +
            "            <om:Property Name=\'InitializedTransactionType\' Value=\'False\' />\n" +
            "            <om:Property Name=\'IsInvokable\' Value=\'False\' />\n" +
            "            <om:Property Name=\'TypeModifier\' Value=\'Internal\' />\n" +
            "            <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
            "            <om:Property Name=\'Name\' Value=\'SimpleSchedule\' />\n" +
            "            <om:Property Name=\'Signal\' Value=\'True\' />\n" +
            "            <om:Element Type=\'MessageDeclaration\' OID=\'0573c5e2-9e11-4b46-bde5-93c31b55dfc3\' Parent" +
            "Link=\'ServiceDeclaration_MessageDeclaration\' LowerBound=\'32.1\' HigherBound=\'33.1\'>\n" +
            "                <om:Property Name=\'Type\' Value=\'XlangOrchestrations.Schema1\' />\n" +
            "                <om:Property Name=\'ParamDirection\' Value=\'In\' />\n" +
            "                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
            "                <om:Property Name=\'Name\' Value=\'Message_1\' />\n" +
            "                <om:Property Name=\'Signal\' Value=\'True\' />\n" +
            "            </om:Element>\n" +
            "            <om:Element Type=\'ServiceBody\' OID=\'90078bb8-2f81-47ae-a8dc-0e099b859d10\' ParentLink=" +
            "\'ServiceDeclaration_ServiceBody\'>\n" +
            "                <om:Property Name=\'Signal\' Value=\'False\' />\n" +
            "                <om:Element Type=\'Receive\' OID=\'e42f07e0-ff3b-49e1-b7bd-11c08fab1a8f\' ParentLink=" +
            "\'ServiceBody_Statement\' LowerBound=\'35.1\' HigherBound=\'37.1\'>\n" +
            "                    <om:Property Name=\'Activate\' Value=\'True\' />\n" +
            "                    <om:Property Name=\'PortName\' Value=\'Port_1\' />\n" +
            "                    <om:Property Name=\'MessageName\' Value=\'Message_1\' />\n" +
            "                    <om:Property Name=\'OperationName\' Value=\'Operation_1\' />\n" +
            "                    <om:Property Name=\'OperationMessageName\' Value=\'Request\' />\n" +
            "                    <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
            "                    <om:Property Name=\'Name\' Value=\'Receive_1\' />\n" +
            "                    <om:Property Name=\'Signal\' Value=\'True\' />\n" +
            "                </om:Element>\n" +
            "                <om:Element Type=\'Send\' OID=\'aae1a4a6-29f4-4ca1-a363-61935d7daacc\' ParentLink=\'Se" +
            "rviceBody_Statement\' LowerBound=\'37.1\' HigherBound=\'39.1\'>\n" +
            "                    <om:Property Name=\'PortName\' Value=\'Port_2\' />\n" +
            "                    <om:Property Name=\'MessageName\' Value=\'Message_1\' />\n" +
            "                    <om:Property Name=\'OperationName\' Value=\'Operation_1\' />\n" +
            "                    <om:Property Name=\'OperationMessageName\' Value=\'Response\' />\n" +
            "                    <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
            "                    <om:Property Name=\'Name\' Value=\'Send_1\' />\n" +
            "                    <om:Property Name=\'Signal\' Value=\'True\' />\n" +
            "                </om:Element>\n" +
            "            </om:Element>\n" +
            "            <om:Element Type=\'PortDeclaration\' OID=\'589430a6-a5b0-48c7-a236-9266a1f7ea07\' ParentLin" +
            "k=\'ServiceDeclaration_PortDeclaration\' LowerBound=\'28.1\' HigherBound=\'30.1\'>\n" +
            "                <om:Property Name=\'PortModifier\' Value=\'Implements\' />\n" +
            "                <om:Property Name=\'Orientation\' Value=\'Left\' />\n" +
            "                <om:Property Name=\'PortIndex\' Value=\'0\' />\n" +
            "                <om:Property Name=\'IsWebPort\' Value=\'False\' />\n" +
            "                <om:Property Name=\'OrderedDelivery\' Value=\'False\' />\n" +
            "                <om:Property Name=\'DeliveryNotification\' Value=\'None\' />\n" +
            "                <om:Property Name=\'Type\' Value=\'EmptySchedule_Baseline1.PortType_1\' />\n" +
            "                <om:Property Name=\'ParamDirection\' Value=\'In\' />\n" +
            "                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
            "                <om:Property Name=\'Name\' Value=\'Port_1\' />\n" +
            "                <om:Property Name=\'Signal\' Value=\'False\' />\n" +
            "                <om:Element Type=\'LogicalBindingAttribute\' OID=\'0b5b1bc6-b26a-4d6c-8495-da494370a811" +
            "\' ParentLink=\'PortDeclaration_CLRAttribute\' LowerBound=\'28.1\' HigherBound=\'29.1\'>\n" +
            "                    <om:Property Name=\'Signal\' Value=\'False\' />\n" +
            "                </om:Element>\n" +
            "            </om:Element>\n" +
            "            <om:Element Type=\'PortDeclaration\' OID=\'0b0d4dbf-b005-4e33-bbc5-962e05ade339\' ParentLin" +
            "k=\'ServiceDeclaration_PortDeclaration\' LowerBound=\'30.1\' HigherBound=\'32.1\'>\n" +
            "                <om:Property Name=\'PortModifier\' Value=\'Uses\' />\n" +
            "                <om:Property Name=\'Orientation\' Value=\'Left\' />\n" +
            "                <om:Property Name=\'PortIndex\' Value=\'3\' />\n" +
            "                <om:Property Name=\'IsWebPort\' Value=\'False\' />\n" +
            "                <om:Property Name=\'OrderedDelivery\' Value=\'False\' />\n" +
            "                <om:Property Name=\'DeliveryNotification\' Value=\'None\' />\n" +
            "                <om:Property Name=\'Type\' Value=\'EmptySchedule_Baseline1.PortType_3\' />\n" +
            "                <om:Property Name=\'ParamDirection\' Value=\'In\' />\n" +
            "                <om:Property Name=\'ReportToAnalyst\' Value=\'True\' />\n" +
            "                <om:Property Name=\'Name\' Value=\'Port_2\' />\n" +
            "                <om:Property Name=\'Signal\' Value=\'False\' />\n" +
            "                <om:Element Type=\'LogicalBindingAttribute\' OID=\'673bd20f-018b-47fa-bdb7-d3c93121dc70" +
            "\' ParentLink=\'PortDeclaration_CLRAttribute\' LowerBound=\'30.1\' HigherBound=\'31.1\'>\n" +
            "                    <om:Property Name=\'Signal\' Value=\'False\' />\n" +
            "                </om:Element>\n" +
            "            </om:Element>\n" +
            "        </om:Element>\n" +
            "    </om:Element>\n" +
            "</om:MetaModel>\n" +
            "";
        
        // Created in segment0 at progress 0 with port index 0, the same position it holds in
        // _portInfo. segment1 reads the activating message through it, then closes it and sets it
        // to null, so it stays null for the rest of the instance. _portInfo finds this field by
        // name through reflection, so renaming it makes that lookup return null.
        [Microsoft.XLANGs.BaseTypes.LogicalBindingAttribute()]
        [Microsoft.XLANGs.BaseTypes.PortAttribute(Microsoft.XLANGs.BaseTypes.EXLangSParameter.eImplements)]
        [Microsoft.XLANGs.Core.UserVariableAttribute("Port_1")]
        internal PortType_1 Port_1;
        
        // Created in segment0 at progress 0 with port index 1, which matches its slot in
        // _portInfo. segment1 sends Message_1 through it at progress 7, then closes it and sets it
        // to null. Like Port_1, it is looked up by name when _portInfo is built.
        [Microsoft.XLANGs.Core.UserVariableAttribute("Port_2")]
        [Microsoft.XLANGs.BaseTypes.LogicalBindingAttribute()]
        [Microsoft.XLANGs.BaseTypes.PortAttribute(Microsoft.XLANGs.BaseTypes.EXLangSParameter.eUses)]
        internal PortType_3 Port_2;
        
        // Has an empty body. Its attribute records no compensation calls, which agrees with both
        // contexts returning -1 from CompensationSegment.
        [Microsoft.XLANGs.BaseTypes.CallCompensationAttribute(Microsoft.XLANGs.BaseTypes.EXLangSCallCompensationInfo.eNone, new string[0], new string[0])]
        public static void __bodyProxy() {
        }
        
        // Exposes _serviceId, which is computed once per type from a hash of the SimpleSchedule
        // type, so every instance reports the same id. ServiceId returns this same value.
        public static System.Guid UUID {
            get {
                return _serviceId;
            }
        }
        
        public override System.Guid ServiceId {
            get {
                return UUID;
            }
        }
        
        // Backed by a static field, so the setter replaces the activation subscription ids for
        // every instance at once. segment0 reads element 0 at progress 0 to build the activation
        // subscription, so the array must hold at least one id before an instance first runs.
        protected override System.Guid[] ActivationSubGuids {
            get {
                return _activationSubIds;
            }
            set {
                _activationSubIds = value;
            }
        }
        
        // Returns one static object, so all instances of this service share the same lock.
        protected override object StaleStateLock {
            get {
                return _lockIdentity;
            }
        }
        
        // True because the first receive starts new instances, as both the Activate property of
        // Receive_1 in the model and the static subscription attribute on the class show.
        protected override bool HasActivation {
            get {
                return true;
            }
        }
        // Static field initializers run in textual order before the static constructor body, so
        // this id is already set when CacheStaticState receives it.
        private static System.Guid _serviceId = Microsoft.XLANGs.Core.HashHelper.HashServiceType(typeof(SimpleSchedule));
        
        public static readonly Microsoft.XLANGs.BaseTypes.EXLangSAccess __access = Microsoft.XLANGs.BaseTypes.EXLangSAccess.eInternal;
        
        public static readonly bool __execable = false;
        
        // Marked volatile so that a replacement array written through the ActivationSubGuids
        // setter is seen by threads that read it later. It starts as null.
        private static volatile System.Guid[] _activationSubIds;
        
        private static object _lockIdentity = new object();
        
        // Stays null. The model declares no correlation set, and CorrelationTypes passes this null
        // straight to callers rather than an empty array.
        private static Microsoft.XLANGs.Core.CorrelationType[] _correlationTypes = null;
        
        // Shared by all instances. It is null until the ConvoySetGuids setter assigns it, and
        // StaticConvoySetInformation returns null regardless.
        private static System.Guid[] _convoySetIds;
        
        // Order matters here. PortsInformation and StaticSubscriptionsInformation index this array
        // directly, and the port indices passed to the PortType constructors in segment0 (0 and 1)
        // match these positions. Each entry pairs the port's single operation with the instance
        // field found by reflection, the port polarity, and a hash of the service type and port
        // name. The fields are internal, so the lookup needs Instance | NonPublic.
        public static Microsoft.XLANGs.Core.PortInfo[] _portInfo = new Microsoft.XLANGs.Core.PortInfo[] {
                new Microsoft.XLANGs.Core.PortInfo(new Microsoft.XLANGs.Core.OperationInfo[] {
                            PortType_1.Operation_1}, typeof(SimpleSchedule).GetField("Port_1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic), Microsoft.XLANGs.BaseTypes.Polarity.implements, false, Microsoft.XLANGs.Core.HashHelper.HashPort(typeof(SimpleSchedule), "Port_1"), null), 
                new Microsoft.XLANGs.Core.PortInfo(new Microsoft.XLANGs.Core.OperationInfo[] {
                            PortType_3.Operation_1}, typeof(SimpleSchedule).GetField("Port_2", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic), Microsoft.XLANGs.BaseTypes.Polarity.uses, false, Microsoft.XLANGs.Core.HashHelper.HashPort(typeof(SimpleSchedule), "Port_2"), null)};
        
        // Six locations, indexed 0 to 5 by the FireEvent calls in segment1. Entries 0 and 5
        // bracket the body, 1 and 2 bracket the receive, and 3 and 4 bracket the send. The two
        // entries of each pair share one shape id and differ only in the last flag: true on the
        // start entry, false on the end entry.
        public static Microsoft.XLANGs.RuntimeTypes.Location[] __eventLocations = new Microsoft.XLANGs.RuntimeTypes.Location[] {
                new Microsoft.XLANGs.RuntimeTypes.Location(0, "00000000-0000-0000-0000-000000000000", 1, true), 
                new Microsoft.XLANGs.RuntimeTypes.Location(1, "e42f07e0-ff3b-49e1-b7bd-11c08fab1a8f", 1, true), 
                new Microsoft.XLANGs.RuntimeTypes.Location(2, "e42f07e0-ff3b-49e1-b7bd-11c08fab1a8f", 1, false), 
                new Microsoft.XLANGs.RuntimeTypes.Location(3, "aae1a4a6-29f4-4ca1-a363-61935d7daacc", 1, true), 
                new Microsoft.XLANGs.RuntimeTypes.Location(4, "aae1a4a6-29f4-4ca1-a363-61935d7daacc", 1, false), 
                new Microsoft.XLANGs.RuntimeTypes.Location(5, "00000000-0000-0000-0000-000000000000", 1, false)};
        
        // Shared event data for the four tracking events that carry no message: body start,
        // receive start, send start and body end. The receive-end and send-end events are built
        // per call in segment1, because they carry Message_1 and a port name.
        public static Microsoft.XLANGs.RuntimeTypes.EventData[] __eventData = new Microsoft.XLANGs.RuntimeTypes.EventData[] {
                new Microsoft.XLANGs.RuntimeTypes.EventData(Operation.Start | Operation.Body), 
                new Microsoft.XLANGs.RuntimeTypes.EventData(Operation.Start | Operation.Receive), 
                new Microsoft.XLANGs.RuntimeTypes.EventData(Operation.Start | Operation.Send), 
                new Microsoft.XLANGs.RuntimeTypes.EventData(Operation.End | Operation.Body)};
        
        // Has one entry for each progress value segment0 accepts (0 to 4), and each entry is an
        // index into __eventLocations. For example, progress 3 and 4, the cleanup and commit steps
        // after segment1 has finished, map to 5, the body-end location.
        public static int[] __progressLocation0 = new int[] {
                0, 
                0, 
                0, 
                5, 
                5};
        
        // Has one entry for each progress value segment1 accepts (0 to 12), each an index into
        // __eventLocations. Traced against segment1: progress 2 and 3, receive start and the
        // receive itself, map to 1. Progress 4, the receive-end event, maps to 2. Progress 7, the
        // send, maps to 3. Progress 8, the send-end event, maps to 4. Progress 9 and above map to
        // 5, body end.
        public static int[] __progressLocation1 = new int[] {
                0, 
                0, 
                1, 
                1, 
                2, 
                3, 
                3, 
                3, 
                4, 
                5, 
                5, 
                5, 
                5};
        
        // The outer index is the segment number, matching _segments[0] and _segments[1].
        // ProgressLocations returns this array.
        public static int[][] __progressLocations = new int[][] {
                __progressLocation0, 
                __progressLocation1};
        
        // Runs once per type, before any instance is built, and hands the service id to the
        // engine's static-state cache.
        static SimpleSchedule() {
            Microsoft.BizTalk.XLANGs.BTXEngine.BTXService.CacheStaticState(_serviceId);
        }
        
        // Shared by both constructors. Segment 0 runs segment0 and segment 1 runs segment1. Slot 0
        // of _stateMgrs holds the root context at once, while slot 1 stays null until segment0
        // creates the child context at progress 1. FinalConstruct is called last, after the
        // segments and the root context are in place.
        private void ConstructorHelper() {
            _segments = new Microsoft.XLANGs.Core.Segment[] {
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment0), 0, 0, 0), 
                    new Microsoft.XLANGs.Core.Segment(new Microsoft.XLANGs.Core.Segment.SegmentCode(this.segment1), 1, 1, 1)};
            _Locks = 0;
            _rootContext = new __SimpleSchedule_root_0(this);
            _stateMgrs = new Microsoft.XLANGs.Core.IStateManager[2];
            _stateMgrs[0] = _rootContext;
            this.FinalConstruct();
        }
        
        // Builds an instance from a session and an event tracker.
        public SimpleSchedule(System.Guid instanceId, BTXSession session, BTXEvents tracker) : 
                base(instanceId, session, "SimpleSchedule", tracker) {
            ConstructorHelper();
        }
        
        // Builds an instance under a parent service at the given call index.
        public SimpleSchedule(int callIndex, System.Guid instanceId, BTXService parent) : 
                base(callIndex, instanceId, parent, "SimpleSchedule") {
            ConstructorHelper();
        }
        
        // The root context, held in _stateMgrs slot 0 to match its Index of 0. It starts and ends
        // on segment 0 and has no compensation segment (-1). On error it runs Finally and returns
        // false. It also carries the activation subscription wrapper from segment0 to segment1.
        [System.Serializable()]
        public class __SimpleSchedule_root_0 : Microsoft.XLANGs.Core.ServiceContext {
            
            /// <summary>
            /// Set by segment0 at progress 0 from ActivationSubGuids[0] and Port_1. segment1 reads
            /// the subscription from it to fetch the activating message.
            /// </summary>
            internal Microsoft.XLANGs.Core.SubscriptionWrapper __subWrapper0;
            
            public __SimpleSchedule_root_0(Microsoft.XLANGs.Core.Service svc) : 
                    base(svc, "SimpleSchedule") {
            }
            
            public override int Index {
                get {
                    return 0;
                }
            }
            
            public override Microsoft.XLANGs.Core.Segment InitialSegment {
                get {
                    return _service._segments[0];
                }
            }
            
            public override Microsoft.XLANGs.Core.Segment FinalSegment {
                get {
                    return _service._segments[0];
                }
            }
            
            public override int CompensationSegment {
                get {
                    return -1;
                }
            }
            
            public override bool OnError() {
                Finally();
                return false;
            }
        }
        
        // The child context for the service body, held in _stateMgrs slot 1 to match its Index of
        // 1, and run on segment 1. It owns Message_1 and keeps that message's reference count
        // through RefMessage and UnrefMessage. Its OnError handling matches the root context's.
        [System.Serializable()]
        public class __SimpleSchedule_1 : Microsoft.XLANGs.Core.ExceptionHandlingContext {
            
            /// <summary>
            /// Null until the receive at progress 3. It is released and set back to null after the
            /// send-end event at progress 8.
            /// </summary>
            [Microsoft.XLANGs.Core.UserVariableAttribute("Message_1")]
            public __messagetype_XlangOrchestrations_Schema1 __Message_1;
            
            public __SimpleSchedule_1(Microsoft.XLANGs.Core.Service svc) : 
                    base(svc, "SimpleSchedule") {
            }
            
            public override int Index {
                get {
                    return 1;
                }
            }
            
            public override bool CombineParentCommit {
                get {
                    return true;
                }
            }
            
            public override Microsoft.XLANGs.Core.Segment InitialSegment {
                get {
                    return _service._segments[1];
                }
            }
            
            public override Microsoft.XLANGs.Core.Segment FinalSegment {
                get {
                    return _service._segments[1];
                }
            }
            
            public override int CompensationSegment {
                get {
                    return -1;
                }
            }
            
            public override bool OnError() {
                Finally();
                return false;
            }
        }
        
        public override string odXml {
            get {
                return _symODXML;
            }
        }
        
        // Returns the static null, so callers get null rather than an empty array.
        public override Microsoft.XLANGs.Core.CorrelationType[] CorrelationTypes {
            get {
                return _correlationTypes;
            }
        }
        
        // Backed by a static field shared by all instances. Reads return null until the setter has
        // run.
        public override System.Guid[] ConvoySetGuids {
            get {
                return _convoySetIds;
            }
            set {
                _convoySetIds = value;
            }
        }
        
        public static object[] StaticConvoySetInformation {
            get {
                return null;
            }
        }
        
        public override Microsoft.XLANGs.Core.PortInfo[] PortInformation {
            get {
                return _portInfo;
            }
        }
        
        // Builds a new table on each call, keyed by port name. The two names differ, so neither
        // entry overwrites the other.
        public static System.Collections.Hashtable PortsInformation {
            get {
                System.Collections.Hashtable res = new System.Collections.Hashtable();
                res[_portInfo[0].Name] = _portInfo[0];
                res[_portInfo[1].Name] = _portInfo[1];
                return res;
            }
        }
        
        // Returns a new empty array on each call. Neither segment invokes, calls or starts another
        // service.
        public static System.Type[] InvokedServicesTypes {
            get {
                return new Type[0];
            }
        }
        
        public static System.Type[] CalledServicesTypes {
            get {
                return new Type[0];
            }
        }
        
        public static System.Type[] ExecedServicesTypes {
            get {
                return new Type[0];
            }
        }
        
        // Returns a single activation subscription entry, built on _portInfo[0], which is Port_1.
        public static object[] StaticSubscriptionsInformation {
            get {
                return new object[] {
                        new object[] {
                                _portInfo[0], 0, null, -1, true}};
            }
        }
        
        public override Microsoft.XLANGs.RuntimeTypes.Location[] EventLocations {
            get {
                return __eventLocations;
            }
        }
        
        public override int[][] ProgressLocations {
            get {
                return __progressLocations;
            }
        }
        
        // The root segment, entered more than once. On first entry it builds the ports, the
        // activation subscription and the child context, then starts segment1 and returns Blocked
        // with progress 3 recorded. segment1 ends by calling PredecessorDone on this segment. On
        // the following entry, the stored progress of 3 skips every earlier block and goes
        // straight to cleanup and commit.
        public StopConditions segment0(StopConditions stopOn) {
            Segment __Segment = _segments[0];
            Context __currentContext = ((Context)(_stateMgrs[0]));
            // At progress 0 slot 1 is still null, so this local stays null until the progress-1
            // block assigns it. On later entries it picks up the child context stored there.
            __SimpleSchedule_1 __SimpleSchedule_ = ((__SimpleSchedule_1)(_stateMgrs[1]));
            __SimpleSchedule_root_0 __SimpleSchedule_root = ((__SimpleSchedule_root_0)(_stateMgrs[0]));
            int progress = __Segment.Progress;
            // Any progress outside 0 to 4 returns Completed without running any block.
            if (progress < 0 || progress > 4) {
                return StopConditions.Completed;
            }
            if (progress == 0) {
                Port_1 = new PortType_1(0, this);
                Port_2 = new PortType_3(1, this);
                __currentContext.PrologueCompleted = true;
                // Needs ActivationSubGuids[0] to be set and Port_1 to exist, which is why the
                // ports are created first in this block.
                __SimpleSchedule_root.__subWrapper0 = new Microsoft.XLANGs.Core.SubscriptionWrapper(ActivationSubGuids[0], Port_1, this);
                if (this.PostProgressInc(__Segment, __currentContext, 1) == false) {
                    return StopConditions.Paused;
                }
                // Stops here only when the caller's stopOn includes Initialized. Otherwise the
                // call falls through into the next block in the same call.
                if (((StopConditions.Initialized & stopOn) != 0)) {
                    return StopConditions.Initialized;
                }
            }
            if (progress <= 1) {
                // Stored in slot 1 before segment1 can run, because segment1 and later entries
                // here read the child context from _stateMgrs[1].
                __SimpleSchedule_ = new __SimpleSchedule_1(this);
                _stateMgrs[1] = __SimpleSchedule_;
                if (this.PostProgressInc(__Segment, __currentContext, 2) == false) {
                    return StopConditions.Paused;
                }
            }
            if (progress <= 2) {
                // Starts the child context, records progress 3 and returns Blocked. Cleanup is
                // left for the next entry, after segment1 has called PredecessorDone.
                __SimpleSchedule_root.StartContext(__Segment, __SimpleSchedule_);
                if (this.PostProgressInc(__Segment, __currentContext, 3) == false) {
                    return StopConditions.Paused;
                }
                return StopConditions.Blocked;
            }
            if (progress <= 3) {
                // If cleanup cannot finish, Blocked is returned with progress still 3, so the next
                // entry retries this step.
                if (__SimpleSchedule_root.CleanupAndPrepareToCommit(__Segment) == false) {
                    return StopConditions.Blocked;
                }
                if (this.PostProgressInc(__Segment, __currentContext, 4) == false) {
                    return StopConditions.Paused;
                }
            }
            // Reached at progress 4, or by falling through from the block above. The child context
            // is finished, the service is marked done and the root is committed, in that order.
            __SimpleSchedule_.Finally();
            this.ServiceDone(__Segment, __currentContext);
            __SimpleSchedule_root.OnCommit();
            return StopConditions.Completed;
        }
        
        // The body segment, run in the child context from _stateMgrs[1]. The blocks, by the
        // progress at which they run: 1 body-start event, 2 receive-start event, 3 receive, 4
        // receive-end event, 5 send-start event, 6 pending commit, 7 send, 8 send-end event and
        // message release, 9 body-end event, 10 cleanup, 11 commit. A call that stops early
        // resumes at the matching block on its next entry.
        public StopConditions segment1(StopConditions stopOn) {
            // Filled by GetMessageId's out parameter in the receive block, and used only there.
            Envelope __pEnvelope = null;
            Segment __Segment = _segments[1];
            Context __currentContext = ((Context)(_stateMgrs[1]));
            __SimpleSchedule_1 __SimpleSchedule_ = ((__SimpleSchedule_1)(_stateMgrs[1]));
            __SimpleSchedule_root_0 __SimpleSchedule_root = ((__SimpleSchedule_root_0)(_stateMgrs[0]));
            int progress = __Segment.Progress;
            // Any progress outside 0 to 12 returns Completed, and no block runs.
            if (progress < 0 || progress > 12) {
                return StopConditions.Completed;
            }
            if (progress == 0) {
                __currentContext.PrologueCompleted = true;
                if (this.PostProgressInc(__Segment, __currentContext, 1) == false) {
                    return StopConditions.Paused;
                }
            }
            
            if (progress <= 1) {
                // PreProgressInc is given the next block's number before the event fires. If the
                // call then stops at a breakpoint, the next entry starts with the following block,
                // and the event is not fired twice.
                if (this.PreProgressInc(__Segment, __currentContext, 2) == false) {
                    return StopConditions.Paused;
                }
                this.Tracker.FireEvent(__eventLocations[0], __eventData[0], _stateMgrs[1].TrackDataStream);
                // Under a debugger, each tracking event ends the call with InBreakpoint. Without
                // one, control falls through to the next block.
                if (IsDebugged) {
                    return StopConditions.InBreakpoint;
                }
            }
            
            if (progress <= 2) {
                if (this.PreProgressInc(__Segment, __currentContext, 3) == false) {
                    return StopConditions.Paused;
                }
                this.Tracker.FireEvent(__eventLocations[1], __eventData[1], _stateMgrs[1].TrackDataStream);
                if (IsDebugged) {
                    return StopConditions.InBreakpoint;
                }
            }
            
            if (progress <= 3) {
                // Returns Blocked when no message is available yet. Progress is not advanced on
                // that path, so the next entry tries the receive again.
                if (Port_1.GetMessageId(__SimpleSchedule_root.__subWrapper0.getSubscription(this), __Segment, __SimpleSchedule_, out __pEnvelope) == false) {
                    return StopConditions.Blocked;
                }
                // Releases any message already held before a new one replaces it, so each
                // RefMessage is matched by an UnrefMessage.
                if ((__SimpleSchedule_.__Message_1 != null)) {
                    __SimpleSchedule_.UnrefMessage(__SimpleSchedule_.__Message_1);
                }
                // The new message belongs to the child context, and its name matches the user
                // variable attribute on the field.
                __SimpleSchedule_.__Message_1 = new __messagetype_XlangOrchestrations_Schema1("Message_1", __SimpleSchedule_);
                __SimpleSchedule_.RefMessage(__SimpleSchedule_.__Message_1);
                Port_1.ReceiveMessage(0, __pEnvelope, __SimpleSchedule_.__Message_1, null, __currentContext, __Segment);
                // Port_1 is needed only for this one receive, so it is closed and cleared at once.
                // The null check skips the close if the field is already null.
                if ((Port_1 != null)) {
                    Port_1.Close(__SimpleSchedule_, __Segment);
                    Port_1 = null;
                }
                if (this.PostProgressInc(__Segment, __currentContext, 4) == false) {
                    return StopConditions.Paused;
                }
            }
            
            if (progress <= 4) {
                if (this.PreProgressInc(__Segment, __currentContext, 5) == false) {
                    return StopConditions.Paused;
                }
                // Built per call rather than taken from __eventData, because this event carries
                // the received message and the port name.
                Microsoft.XLANGs.RuntimeTypes.EventData receiveEndEvent = new Microsoft.XLANGs.RuntimeTypes.EventData(Operation.End | Operation.Receive);
                receiveEndEvent.Messages.Add(__SimpleSchedule_.__Message_1);
                receiveEndEvent.PortName = "Port_1";
                this.Tracker.FireEvent(__eventLocations[2], receiveEndEvent, _stateMgrs[1].TrackDataStream);
                if (IsDebugged) {
                    return StopConditions.InBreakpoint;
                }
            }
            
            if (progress <= 5) {
                if (this.PreProgressInc(__Segment, __currentContext, 6) == false) {
                    return StopConditions.Paused;
                }
                this.Tracker.FireEvent(__eventLocations[3], __eventData[2], _stateMgrs[1].TrackDataStream);
                if (IsDebugged) {
                    return StopConditions.InBreakpoint;
                }
            }
            
            if (progress <= 6) {
                // Pending commit is prepared before the send. If it cannot be, Blocked is returned
                // with progress still 6, and the next entry retries.
                if (__SimpleSchedule_.PrepareToPendingCommit(__Segment) == false) {
                    return StopConditions.Blocked;
                }
                if (this.PostProgressInc(__Segment, __currentContext, 7) == false) {
                    return StopConditions.Paused;
                }
            }
            
            if (progress <= 7) {
                if (this.PreProgressInc(__Segment, __currentContext, 8) == false) {
                    return StopConditions.Paused;
                }
                // Forwards the same Message_1 object that was received on Port_1; no new message
                // is built between the receive and the send.
                Port_2.SendMessage(0, __SimpleSchedule_.__Message_1, null, null, __SimpleSchedule_, __Segment, ActivityFlags.NextActivityPersists);
                if ((Port_2 != null)) {
                    Port_2.Close(__SimpleSchedule_, __Segment);
                    Port_2 = null;
                }
                // No PostProgressInc follows the send before returning here. The PreProgressInc
                // call above has already recorded progress 8.
                if (((StopConditions.OutgoingRqst & stopOn) != 0)) {
                    // OutgoingRqst is returned only when the caller's stopOn asks for it.
                    // Otherwise the call continues straight into the send-end block.
                    return StopConditions.OutgoingRqst;
                }
            }
            
            if (progress <= 8) {
                if (this.PreProgressInc(__Segment, __currentContext, 9) == false) {
                    return StopConditions.Paused;
                }
                Microsoft.XLANGs.RuntimeTypes.EventData sendEndEvent = new Microsoft.XLANGs.RuntimeTypes.EventData(Operation.End | Operation.Send);
                sendEndEvent.Messages.Add(__SimpleSchedule_.__Message_1);
                sendEndEvent.PortName = "Port_2";
                this.Tracker.FireEvent(__eventLocations[4], sendEndEvent, _stateMgrs[1].TrackDataStream);
                // Once the send-end event has recorded the message, Message_1 is released and
                // cleared, so the context holds no message during the remaining steps.
                if (((__SimpleSchedule_ != null) 
                            && (__SimpleSchedule_.__Message_1 != null))) {
                    __SimpleSchedule_.UnrefMessage(__SimpleSchedule_.__Message_1);
                    __SimpleSchedule_.__Message_1 = null;
                }
                if (IsDebugged) {
                    return StopConditions.InBreakpoint;
                }
            }
            
            if (progress <= 9) {
                if (this.PreProgressInc(__Segment, __currentContext, 10) == false) {
                    return StopConditions.Paused;
                }
                // Uses location 5 with the shared body-end event data, closing the bracket that
                // location 0 opened at progress 1.
                this.Tracker.FireEvent(__eventLocations[5], __eventData[3], _stateMgrs[1].TrackDataStream);
                if (IsDebugged) {
                    return StopConditions.InBreakpoint;
                }
            }
            
            if (progress <= 10) {
                // Blocked here keeps progress at 10, so cleanup is retried on the next entry.
                if (__SimpleSchedule_.CleanupAndPrepareToCommit(__Segment) == false) {
                    return StopConditions.Blocked;
                }
                if (this.PostProgressInc(__Segment, __currentContext, 11) == false) {
                    return StopConditions.Paused;
                }
            }
            
            if (progress <= 11) {
                if (this.PreProgressInc(__Segment, __currentContext, 12) == false) {
                    return StopConditions.Paused;
                }
                // Commits the child context. Progress was already moved to 12, so a later entry
                // skips every block and goes to the segment-done steps.
                __SimpleSchedule_.OnCommit();
            }
            
            // Marks this segment finished and tells segment 0 that its predecessor is done.
            // segment0 was left Blocked at progress 3, and it runs its cleanup and commit on its
            // next entry.
            __Segment.SegmentDone();
            _segments[0].PredecessorDone(this);
            return StopConditions.Completed;
        }
    }
}
