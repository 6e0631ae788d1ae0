using System;
using System.Xml;

namespace TorraVex.Xml
{
    /// <summary>
    /// Contains Information about a node which has to be Processed in NodeFoundEvent (See also <see cref="TorraVex.Xml.XmlParserFoundNodeEventHandler"/>
    /// </summary>
    public delegate void XmlParserFoundNodeEventHandler(object sender, XmlParserFoundNodeEventArgs e);
    
    /// <summary>
    /// Contains Information about a node which has to been inserted in the Header (See also <see cref="TorraVex.Xml.XmlParserNeedFileContentEventArgs"/>
    /// </summary>
    public delegate void XmlParserNeedFileContentEventHandler(object sender, XmlParserNeedFileContentEventArgs e);

    /// <summary>
    /// Contains Information about a attribute which has to been evaluate and (optional) replce the Value with other Content
    /// </summary>
    public delegate void XmlParserFoundAttributeEventHandler(object sender, XmlParserFoundAttributeEventArgs e);

    /// <summary>
    /// Type of a NodeElement
    /// </summary>
    public enum XmlParserNodeTyp : int
    {
        /// <summary>
        /// No Type (e.g. not defined or supported in this Version)
        /// </summary>
        None = 0,
        /// <summary>
        /// Element should be inclued
        /// </summary>
        Include = 1,
        /// <summary>
        /// Element should be Placehoder
        /// </summary>
        Placeholder = 2
    }
}
