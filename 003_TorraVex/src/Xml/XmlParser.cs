/*
 * Loads one XML document and rewrites it in place while notifying handlers about marked elements.
 * Parse first passes every descendant carrying the CO_AttrId attribute to FoundAttribute and
 * strips that attribute, then handles CO_Node elements. An Include node is replaced by copies of
 * another document, loaded from the base folder or supplied through NeedFile and repeated as its
 * Repeat attribute or a FoundNode handler says; each copy is parsed recursively with the chain of
 * enclosing include nodes. A Placeholder node is only reported, and handlers use the event
 * arguments to replace it with text or XML. The edited document can then be written to a file, a
 * reader or a string.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;

namespace TorraVex.Xml
{
    public class XmlParser
    {

        /// <summary>
        /// Character references kept as text for embedding in XML; Space is the fragment content
        /// that ReplaceElementByXml uses when given nothing.
        /// </summary>
        public const string CR = "&#xD;";
        public const string Space = "&#20;";
        /// <summary>
        /// Element and attribute names that drive Parse and ParseAttributes; matching is
        /// case-sensitive, as in XML.
        /// </summary>
        public const string TagNode = "CO_Node";
        public const string AttrNodeId = "Id";
        public const string AttrNodeTyp = "Typ";
        public const string AttrRepeatElement = "Repeat";
        public const string AttrAttrId = "CO_AttrId";
        public const string AttrIncludeFile = "File";

        /// <summary>
        /// Changed in place by Parse; the Save methods write out the edited document.
        /// </summary>
        private XmlDocument _doc;
        /// <summary>
        /// Concatenated directly with include file names, so it needs a trailing separator. When it
        /// is null or empty, include content can come only from NeedFile.
        /// </summary>
        private string _baseFolder;
        private HashRow _cache;
        public HashRow Cache
        {
            get
            {
                return _cache;
            }
        }
        public XmlParser(TextReader Reader, string BaseFolder)
        {
            _doc = new XmlDocument();
            // Setting XmlResolver to null keeps Load from fetching external DTDs or entities.
            _doc.XmlResolver = null;
            _doc.Load(Reader);
            _baseFolder = BaseFolder;
            _cache = new HashRow(false);
        }// Constructor
        public XmlParser(string Filename, string BaseFolder)
        {
            _doc = new XmlDocument();
            _doc.XmlResolver = null;
            _doc.Load(Filename);
            _baseFolder = BaseFolder;
            _cache = new HashRow(false);
        }// Constructor
        /// <summary>
        /// Content is XML text, not a path; with no base folder, includes always go through
        /// NeedFile.
        /// </summary>
        public XmlParser(string Content)
        {
            _doc = new XmlDocument();
            _doc.XmlResolver = null;
            _doc.LoadXml(Content);
            _baseFolder = null;
            _cache = new HashRow(false);
        }// Constructor
        public static string FindAttributeValue(XmlElement Element, string AttributeName)
        {
            return FindAttributeValue(Element, AttributeName, false);
        }
        /// <summary>
        /// With Remove true the attribute is deleted from the element after its value is read. A
        /// missing attribute gives null.
        /// </summary>
        public static string FindAttributeValue(XmlElement Element, string AttributeName, bool Remove)
        {
            XmlAttribute AttrResult = FindAttribute(Element, AttributeName, Remove);
            if (AttrResult == null)
            {
                return null;
            }
            return AttrResult.Value;
        }
        /// <summary>
        /// Three states: null when absent, true for "true" in any case or "1", and false for any
        /// other value.
        /// </summary>
        public static bool? FindAttributeValueBool(XmlElement Element, string AttributeName, bool Remove)
        {
            XmlAttribute AttrResult = FindAttribute(Element, AttributeName, Remove);
            if (AttrResult == null)
            {
                return null;
            }
            return (AttrResult.Value.ToLower() == "true" || AttrResult.Value == "1");
        }
        /// <summary>
        /// Default applies only when the attribute is missing, not when its value is unrecognised.
        /// </summary>
        public static bool FindAttributeValueBool(XmlElement Element, string AttributeName, bool Default, bool Remove)
        {
            bool? AttrResult = FindAttributeValueBool(Element, AttributeName, Remove);
            if (AttrResult.HasValue)
            {
                return AttrResult.Value;
            }
            return Default;
        }
        public static int? FindAttributeValueInt(XmlElement Element, string AttributeName)
        {
            return FindAttributeValueInt(Element, AttributeName, false);
        }
        public static int? FindAttributeValueInt(XmlElement Element, string AttributeName, bool Remove)
        {
            XmlAttribute AttrResult = FindAttribute(Element, AttributeName, Remove);
            if (AttrResult == null)
            {
                return null;
            }
            return Conv.ToNullInt32(AttrResult.Value);
        }
        /// <summary>
        /// The node is fetched before removal, so the returned attribute still carries its Value
        /// though it no longer belongs to the element.
        /// </summary>
        public static XmlAttribute FindAttribute(XmlElement Element, string AttributeName, bool Remove)
        {
            if (Element.HasAttribute(AttributeName))
            {
                XmlAttribute AttrResult = Element.GetAttributeNode(AttributeName);
                if (Remove)
                {
                    Element.RemoveAttribute(AttributeName);
                }
                return AttrResult;
            }
            return null;
        }
        /// <summary>
        /// NodeName is an XPath relative to the root element. Content is appended only when exactly
        /// one node matches, and XmlContent must be well-formed or setting InnerXml throws.
        /// </summary>
        public bool AddContentToRootElement(string NodeName, string XmlContent)
        {
            XmlNodeList list = _doc.DocumentElement.SelectNodes(NodeName);
            if (list.Count == 1)
            {
                list[0].InnerXml = list[0].InnerXml + XmlContent;
                return true;
            }
            return false;
        }
        /// <summary>
        /// FoundNode fires for Include and Placeholder nodes, FoundAttribute for each CO_AttrId
        /// marker, and NeedFile when include content must come from the caller.
        /// </summary>
        public event XmlParserFoundNodeEventHandler FoundNode;
        public event XmlParserFoundAttributeEventHandler FoundAttribute;
        public event XmlParserNeedFileContentEventHandler NeedFile;
        public void Parse()
        {
            // "Root" is only the file label reported in errors and parsed nodes for the main
            // document.
            Parse("Root", _doc.DocumentElement, null);
        }
        private void Parse(string Filename, XmlElement ElementRoot, XmlParsedNodeCollection ParentNodes)
        {
            if (ParentNodes == null)
            {
                ParentNodes = new XmlParsedNodeCollection();
            }
            // Attribute markers below this element are handled before any include is expanded;
            // content inserted by an include gets its own ParseAttributes call in the recursive
            // Parse.
            ParseAttributes(ElementRoot, ParentNodes, Filename);
            // Finds CO_Node elements at any depth below ElementRoot, not ElementRoot itself.
            XmlNodeList nodes = ElementRoot.SelectNodes(".//" + TagNode);
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i] is XmlElement)
                {
                    XmlElement ElementFound = nodes[i] as XmlElement;
                    XmlNode nodeParent = ElementFound.ParentNode;
                    string NodeId = FindAttributeValue(ElementFound, AttrNodeId, false);
                    if (string.IsNullOrEmpty(NodeId))
                    {
                        // Every CO_Node needs an Id; the exception names the current file label.
                        throw new Exception("Für ein Element in " + Filename + " fehlt die Node Id!");
                    }
                    // A missing or unknown Typ maps to None, which the switch ignores, so the
                    // element stays in the document.
                    XmlParserNodeTyp NodeTyp = StringToNodeTyp(FindAttributeValue(ElementFound, AttrNodeTyp, false));
                    XmlParsedNode CurrentNode = new XmlParsedNode(NodeTyp, ElementFound, NodeId, Filename, 0);
                    // zusätzliche Abfrage ob der Typ dem geforderten Typ entspricht
                    switch (NodeTyp)
                    {
                        case XmlParserNodeTyp.Include:
                            {
                                string IncludeFilename = FindAttributeValue(ElementFound, AttrIncludeFile, false);
                                XmlDocument IncludeDoc = new XmlDocument();
                                IncludeDoc.XmlResolver = null;
                                // Without a base folder or a File attribute, the caller must
                                // supply the XML text through NeedFile. If no handler answers or
                                // Content stays empty, IncludeDoc remains empty and nothing is
                                // inserted, but the CO_Node element is still removed below.
                                if (string.IsNullOrEmpty(_baseFolder) || string.IsNullOrEmpty(IncludeFilename))
                                {
                                    // im Client steht nur der Inhalt zur Verfügung, nicht der Include-Name
                                    if (NeedFile != null)
                                    {
                                        XmlParserNeedFileContentEventArgs e = new XmlParserNeedFileContentEventArgs(CurrentNode, IncludeFilename);
                                        NeedFile(this, e);
                                        if (!string.IsNullOrEmpty(e.Content))
                                        {
                                            IncludeDoc.LoadXml(e.Content);
                                            // der Name der Datei kann auch gefüllt sein, wenn von extern Cachedaten reingegeben wurden
                                            IncludeFilename = e.IncludeFilename;
                                        }
                                    }// if <NeedFile assigned>
                                }
                                else
                                {
                                    // auf Server den Namen usw aus dem Verzeichnis holen
                                    IncludeDoc.Load(_baseFolder + IncludeFilename);
                                }
                                // IncludeDoc is never null here; HasChildNodes tells whether
                                // anything was loaded.
                                if (IncludeDoc != null && IncludeDoc.HasChildNodes)
                                {
                                    // ImportNode copies the included root into this document so it
                                    // can be inserted. It is cloned again for each repetition, so
                                    // every copy is a separate subtree.
                                    XmlElement elementImport = (XmlElement)_doc.ImportNode(IncludeDoc.DocumentElement, true);
                                    // Repeat defaults to 1, a FoundNode handler may change
                                    // IncludeCount before the copies are made, and 0 inserts none.
                                    // Example: Repeat="3" puts three copies before the CO_Node
                                    // element, each parsed on its own, with RepeatIndex raised by
                                    // one after each.
                                    int? IncludeCount = FindAttributeValueInt(ElementFound, AttrRepeatElement, false);
                                    if (IncludeCount == null)
                                    {
                                        IncludeCount = 1;
                                    }
                                    XmlParserFoundNodeEventArgs ea = new XmlParserFoundNodeEventArgs(CurrentNode, ParentNodes);
                                    ea.IncludeCount = IncludeCount.Value;
                                    if (FoundNode != null)
                                    {
                                        FoundNode(this, ea);
                                    }
                                    CurrentNode.SetIncludeCount(ea.IncludeCount);
                                    for (int k = 0; k < CurrentNode.IncludeCount; k++)
                                    {
                                        XmlElement elementNewImport = (XmlElement)elementImport.CloneNode(true);
                                        nodeParent.InsertBefore(elementNewImport, ElementFound);
                                        // Parents übergeben
                                        XmlParsedNodeCollection NewParentNodes = new XmlParsedNodeCollection();
                                        NewParentNodes.AddRange(ParentNodes);
                                        NewParentNodes.Add(CurrentNode);
                                        Parse(IncludeFilename, elementNewImport, NewParentNodes);
                                        CurrentNode.RepeatIndex += 1;
                                    }// for <count includes>
                                }// if <doc != null>
                                // The copies were inserted before the CO_Node element, so removing
                                // it leaves them in its place.
                                if (nodeParent != null)
                                {
                                    nodeParent.RemoveChild(ElementFound);
                                }
                                break;
                            }
                        case XmlParserNodeTyp.Placeholder:
                            {
                                // Placeholders are only reported. A handler replaces the element
                                // via ReplaceElementByText or ReplaceElementByXml; otherwise it
                                // stays as it is.
                                XmlParserFoundNodeEventArgs ea = new XmlParserFoundNodeEventArgs(CurrentNode, ParentNodes);
                                if (FoundNode != null)
                                {
                                    FoundNode(this, ea);
                                }
                                break;
                            }
                    }// switch (TagTyp)
                }// for <i>
            }
        }
        /// <summary>
        /// Covers descendants of Element, not Element itself. Each marker's value is read and
        /// removed from its element, so the final document carries no CO_AttrId attributes, and
        /// CO_Node elements also pass on their Id and Typ. The same ParentNodes object goes to
        /// every handler call.
        /// </summary>
        private void ParseAttributes(XmlElement Element, XmlParsedNodeCollection ParentNodes, string FileName)
        {
            if (ParentNodes == null)
            {
                ParentNodes = new XmlParsedNodeCollection();
            }
            XmlNodeList nodes = Element.SelectNodes(string.Format(".//*[@{0}]", AttrAttrId));
            foreach (XmlNode node in nodes)
            {
                if (node is XmlElement)
                {
                    XmlElement ElementFound = node as XmlElement;
                    XmlParserNodeTyp NodeTyp = XmlParserNodeTyp.None;
                    string NodeId = null;
                    if (node.Name == TagNode)
                    {
                        NodeId = FindAttributeValue(ElementFound, AttrNodeId, false);
                        NodeTyp = StringToNodeTyp(FindAttributeValue(ElementFound, AttrNodeTyp, false));
                    }
                    string AttrId = FindAttributeValue(ElementFound, AttrAttrId, true);
                    XmlParsedNode CurrentNode = new XmlParsedNode(NodeTyp, ElementFound, NodeId, FileName, 0);
                    // ParentNodes können geändert werden in der Aktion
                    XmlParserFoundAttributeEventArgs ea = new XmlParserFoundAttributeEventArgs(CurrentNode, ParentNodes, AttrId);
                    if (FoundAttribute != null)
                    {
                        FoundAttribute(this, ea);
                    }
                    ElementFound.RemoveAttribute(AttrAttrId);
                }
            }// foreach
        }
        /// <summary>
        /// Inverse of StringToNodeTyp; None has no text and gives null.
        /// </summary>
        private string NodeTypToString(XmlParserNodeTyp Typ)
        {
            switch (Typ)
            {
                case XmlParserNodeTyp.Include:
                    return "Include";
                case XmlParserNodeTyp.Placeholder:
                    return "Placeholder";
                default:
                    return null;
            }
        }
        /// <summary>
        /// Case-sensitive; anything else, including null, maps to None.
        /// </summary>
        private XmlParserNodeTyp StringToNodeTyp(string Typ)
        {
            switch (Typ)
            {
                case "Include":
                    return XmlParserNodeTyp.Include;
                case "Placeholder":
                    return XmlParserNodeTyp.Placeholder;
                default:
                    return XmlParserNodeTyp.None;
            }
        }
        public void SaveToFile(string Filename)
        {
            _doc.Save(Filename);
        }
        /// <summary>
        /// Serialises the whole document into memory and returns a reader over that text; the
        /// caller owns the reader.
        /// </summary>
        public StringReader SaveToReader()
        {
            StringWriter sw = new StringWriter();
            _doc.Save(sw);
            StringReader Result = new StringReader(sw.GetStringBuilder().ToString());
            sw.Close();
            return Result;
        }
        public string SaveToString()
        {
            StringWriter sw = new StringWriter();
            _doc.Save(sw);
            string Result = sw.GetStringBuilder().ToString();
            sw.Close();
            return Result;
        }
    }
    /// <summary>
    /// Passed to FoundNode; Parse reads IncludeCount back only for Include nodes.
    /// </summary>
    public class XmlParserFoundNodeEventArgs : EventArgs
    {
        private XmlParsedNode _node;
        private XmlParsedNodeCollection _parentNodes;
        private int _includeCount;
        public XmlParsedNode Node
        {
            get
            {
                return _node;
            }
        }
        public XmlParsedNodeCollection ParentNodes
        {
            get
            {
                return _parentNodes;
            }
        }
        public int IncludeCount
        {
            get
            {
                return _includeCount;
            }
            set
            {
                _includeCount = value;
            }
        }
        public XmlParserFoundNodeEventArgs(XmlParsedNode Node, XmlParsedNodeCollection ParentNodes)
        {
            _node = Node;
            _parentNodes = ParentNodes;
        }
        /// <summary>
        /// Text is inserted as a text node, so any markup in it is escaped on save. Empty text
        /// becomes a single space so the element still leaves something behind. Does nothing when
        /// the element is already detached, for example after an earlier replacement.
        /// </summary>
        public void ReplaceElementByText(string Text)
        {
            if (_node.Element == null || _node.Element.ParentNode == null)
            {
                return;
            }
            XmlNode nodeParent = _node.Element.ParentNode;
            XmlNode nodeNew;
            if (!string.IsNullOrEmpty(Text))
            {
                nodeNew = _node.Element.OwnerDocument.CreateTextNode(Text);
            }
            else
            {
                nodeNew = _node.Element.OwnerDocument.CreateWhitespace(" ");
            }
            nodeParent.ReplaceChild(nodeNew, _node.Element);
        }
        /// <summary>
        /// XmlText is parsed as a fragment, and its nodes take the element's place; malformed text
        /// throws from InnerXml. Empty text uses the Space reference instead.
        /// </summary>
        public void ReplaceElementByXml(string XmlText)
        {
            if (_node.Element == null || _node.Element.ParentNode == null)
                return;
            XmlNode nodeParent = _node.Element.ParentNode;
            XmlDocumentFragment fragment = _node.Element.OwnerDocument.CreateDocumentFragment();
            if (string.IsNullOrEmpty(XmlText))
            {
                fragment.InnerXml = XmlParser.Space;
            }
            else
            {
                fragment.InnerXml = XmlText;
            }
            nodeParent.ReplaceChild(fragment, _node.Element);
        }
    }
    /// <summary>
    /// Passed to FoundAttribute; AttrId is the marker value, already removed from the element.
    /// </summary>
    public class XmlParserFoundAttributeEventArgs : EventArgs
    {
        private XmlParsedNode _node;
        private XmlParsedNodeCollection _parentNodes;
        private string _attrId;
        public XmlParsedNode Node
        {
            get
            {
                return _node;
            }
        }
        public XmlParsedNodeCollection ParentNodes
        {
            get
            {
                return _parentNodes;
            }
        }
        public string AttrId
        {
            get
            {
                return _attrId;
            }
        }
        public XmlParserFoundAttributeEventArgs(XmlParsedNode Node, XmlParsedNodeCollection ParentNodes, string AttrId)
        {
            _node = Node;
            _parentNodes = ParentNodes;
            _attrId = AttrId;
        }
        /// <summary>
        /// Writes onto the marked element in the parsed document, so the change appears when the
        /// document is saved.
        /// </summary>
        public void SetAttribute(string AttributeName, string Value)
        {
            if (_node.Element == null)
            {
                return;
            }
            _node.Element.SetAttribute(AttributeName, Value);
        }
    }
    /// <summary>
    /// Lets a NeedFile handler supply include content. The handler sets Content to XML text and may
    /// replace IncludeFilename, which Parse then uses as the file label for the included part.
    /// </summary>
    public class XmlParserNeedFileContentEventArgs : EventArgs
    {
        private XmlParsedNode _node;
        private string _includeFilename;
        private string _content;
        public XmlParsedNode Node
        {
            get
            {
                return _node;
            }
        }
        public string IncludeFilename
        {
            get
            {
                return _includeFilename;
            }
            set
            {
                _includeFilename = value;
            }
        }
        public string Content
        {
            get
            {
                return _content;
            }
            set
            {
                _content = value;
            }
        }
        public XmlParserNeedFileContentEventArgs(XmlParsedNode Node, string IncludeFilename)
        {
            _node = Node;
            _includeFilename = IncludeFilename;
        }
    }// class XmlParserNeedFileContentEventArgs
    public class XmlElementCollection : List<XmlElement>
    {
    }
    public class XmlParsedNodeCollection : List<XmlParsedNode>
    {
        /// <summary>
        /// Returns the last entry, or null on an empty list; in Parse's chains this is the nearest
        /// enclosing include node.
        /// </summary>
        public XmlParsedNode GetLastNode()
        {
            if (Count == 0)
            {
                return null;
            }
            return this[Count - 1];
        }
        /// <summary>
        /// Returns the entry just before Node. Example: for [A, B, C] the parent of C is B, while A
        /// and a node not in the list give null.
        /// </summary>
        public XmlParsedNode GetParentNode(XmlParsedNode Node)
        {
            int Index = IndexOf(Node);
            if (Index > 0)
            {
                // index 0 -> könnte etwas anderes sein, das zu root bereits vorhanden war
                return this[Index - 1];
            }
            return null;
        }
    }// class XmlParserNodeCollection
}
