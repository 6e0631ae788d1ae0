/*
 * Holds one XML element found by a parser, together with its XmlParserNodeTyp, node id, file name
 * and repeat index, plus a Tag the caller may fill. Type, element, id and file name are fixed at
 * construction. RepeatIndex and Tag stay writable. IncludeCount starts at 0 and changes only
 * through the assembly-internal SetIncludeCount.
 */
using System.Xml;

namespace TorraVex.Xml
{
    public class XmlParsedNode
    {
        private XmlElement _element;
        private XmlParserNodeTyp _typ;
        private string _nodeId;
        private int _repeatIndex = 0;
        private int _includeCount = 0;
        private string _filename;

        private object _tag;

        public XmlElement Element { get { return this._element; }  }
        public XmlParserNodeTyp Typ { get { return this._typ; } }
        public string NodeId { get { return this._nodeId; } }
        public int RepeatIndex { get { return this._repeatIndex; } set { this._repeatIndex = value; } }
        public int IncludeCount { get { return this._includeCount; } }
        public string Filename { get { return this._filename; } }
        public object Tag{get {return this._tag;} set {this._tag = value;} }

        public XmlParsedNode(XmlParserNodeTyp Typ, XmlElement Element, string NodeId, string Filename, int RepeatIndex)
        {
            this._typ = Typ;
            this._element = Element;
            this._nodeId = NodeId;
            this._filename = Filename;
            this._repeatIndex = RepeatIndex;
        }

        /// <summary>
        /// Internal, so code outside the assembly can read IncludeCount but cannot change it.
        /// </summary>
        internal void SetIncludeCount(int IncludeCount)
        {
            this._includeCount = IncludeCount;
        }
    }
}
