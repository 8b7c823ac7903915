namespace XlangOrchestrations {
    /// <summary>
    /// Schema of the documents whose root element is Root in namespace http://XlangOrchestrations.Schema1.
    /// </summary>
    [System.Serializable]
    public sealed class Schema1 {
        public const string XmlContent = "<?xml version='1.0' encoding='utf-16'?>\n<xs:schema targetNamespace='http://XlangOrchestrations.Schema1' xmlns='http://XlangOrchestrations.Schema1' elementFormDefault='qualified' xmlns:xs='http://www.w3.org/2001/XMLSchema'>\n  <xs:element name='Root' />\n</xs:schema>";
    }
}
