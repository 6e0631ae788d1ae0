/*
 * Replaces delimited tags in a text with values supplied by event handlers. ParseTags walks the
 * text from each opening delimiter to the next closing delimiter, hands the inner text to
 * AnalyseTag and raises TagFound with a FoundTagEventArgs; when a handler leaves Cancel false, its
 * Text is substituted for the tag. The constructor that takes a value array subscribes an internal
 * handler that treats numeric tag names as indexes into that array. The delimiter fields are read
 * on every call, so they can be changed between parses.
 */
using System;
using System.Text;
using System.IO;
using System.Data.Sql;

using System.Xml.XPath;


namespace TorraVex
{
	public class TagParser
	{
		/// <summary>
		/// With these defaults, tags take the form [=Name,key=value|key=value].
		/// </summary>
		private string _tagOpen="[=";
		private string _tagClose="]";
		private string _tagDiv=",";
		private string _attributeDiv="|";
		private string _attributeEqualsDiv="=";
		private string[] _werte;
		private object _dataObject;


		public string TagOpen {get{return _tagOpen;}set{_tagOpen=value;}}
		public string TagClose {get{return _tagClose;}set{_tagClose=value;}}
		public string TagDiv {get{return _tagDiv;}set{_tagDiv=value;}}
		public string AttributeDiv {get{return _attributeDiv;}set{_attributeDiv=value;}}
		public string AttributeEqualsDiv{get {return _attributeEqualsDiv;}set{_attributeEqualsDiv=value;}}
		public string[] Werte{get{return _werte;}set{_werte=value;}}
		public object DataObject {get{return _dataObject;}set{_dataObject=value;}}

		public TagParser()
		{}
		public TagParser(string TagOpen,string TagClose,string TagDiv, string AttributeDiv)
		{
			_tagOpen=TagOpen;
			_tagClose=TagClose;
			_tagDiv=TagDiv;
			_attributeDiv=AttributeDiv;
		}
		public TagParser(string TagOpen,string TagClose, string TagDiv, string AttributeDiv, string[] Werte)
		{
			_tagOpen=TagOpen;
			_tagClose=TagClose;
			_tagDiv=TagDiv;
			_werte=Werte;
			_attributeDiv=AttributeDiv;
			this.TagFound +=new FoundTagEventHandler(Werte_TagFound);
		}

		private void Werte_TagFound(object sender, FoundTagEventArgs e)
		{
			// Cancel is set first so that a non-numeric name leaves the tag unreplaced. Example:
			// with Werte {"Bob"}, "Hi [=0]!" becomes "Hi Bob!".
			e.Cancel=true;
			if(!Conv.IsInt32(e.TagName))return;
			int Idx=Convert.ToInt32(e.TagName);
			e.Text=_werte[Idx];
			e.Cancel=false;
		}

		public StringReader ParseTagsFromXml(string Text)
		{
			return new StringReader(ParseTags(Text));
		}

		public event FoundTagEventHandler TagFound;
		public string ParseTags(string Text)
		{
			StringBuilder Ergebnis=new StringBuilder();
			int starttag=0,endtag=-1;
			int a=Text.IndexOf(this._tagOpen,starttag);
			if(a>-1)endtag=Text.IndexOf(_tagClose,a);
			while(a>-1 && endtag>-1)
			{
				// Text before the tag is copied unchanged. StartPosition and EndPosition in the
				// event are the offsets of the opening and closing delimiters in the original
				// text.
				Ergebnis.Append(Text.Substring(starttag,a-starttag));
				string Content=Text.Substring(a+_tagOpen.Length, endtag-(a+_tagOpen.Length));
				string tagName="";
				string format="";
				bool isSysTag=false;
				bool isFormatSysTag=false;
				HashRow Attributes=null;
				bool b=AnalyseTag(Content, out tagName, out format, out isSysTag, out isFormatSysTag,out Attributes);
				bool Added=false;
				if(b && TagFound!=null)
				{
					FoundTagEventArgs e=new FoundTagEventArgs(a, endtag, tagName, format, isSysTag,isFormatSysTag, Attributes);
					TagFound(this,e);
					if(!e.Cancel)
					{
						Ergebnis.Append(e.Text);
						Added=true;
					}
				}
				// When no handler replaces the tag, the inner text is kept but the delimiters are
				// dropped, so "[=x]" becomes "x".
				if(!Added)Ergebnis.Append(Content);
				//nächste Startposition
				starttag=endtag+this._tagClose.Length;
				if(starttag==Text.Length)break;			//end was reached.
				a=Text.IndexOf(_tagOpen,starttag);
				if(a<0)break;
				endtag=Text.IndexOf(_tagClose,a);
			}
			// An opening delimiter with no later closing one ends the loop, and everything from
			// starttag onwards is appended literally.
			Ergebnis.Append(Text.Substring(starttag));
			return Ergebnis.ToString();
		}

		//Content: Text innerhalb der eckigen Klammern
		//TagName
		//formatString
		//IsSysTag: innerhalb der eckigen Klammern ist etwas komplett in Großbuchstaben geschrieben
		//tagString und formatString sind möglicherweise trotzdem klein geschrieben
		//Attributes:
		private bool AnalyseTag(string Tag, out string TagName, out string FormatString, out bool IsSysTag, out bool IsFormatSysTag, out HashRow Attributes)
		{
			TagName="";
			FormatString="";
			IsSysTag=false;
			IsFormatSysTag=false;
			Attributes=null;

			// TagDiv is split per character and empty pieces are removed, so ",a" and "a," both
			// give one piece; more than two pieces rejects the tag and its inner text stays as
			// plain text.
			string[] Tags=Tag.Split(_tagDiv.ToCharArray(),StringSplitOptions.RemoveEmptyEntries);
			if(Tags.Length<1 || Tags.Length>2)return false;

			// A name that ToUpper leaves unchanged counts as a system tag, and this includes names
			// with no letters, such as digits.
			if(Tags[0]==Tags[0].ToUpper())IsSysTag=true;
			TagName=Tags[0];

			if(Tags.Length==2)
			{
				FormatString=Tags[1];
				if(Tags[1]==Tags[1].ToUpper())IsFormatSysTag=true;

				// Example: "Name,width=5|align=left" gives TagName "Name" and the attributes
				// width=5 and align=left. Pieces that do not split into exactly a name and a value
				// are ignored, and the first occurrence of a key wins.
				string[] Attribs=Tags[1].Trim().Split(_attributeDiv.ToCharArray(),StringSplitOptions.RemoveEmptyEntries);
				if(Attribs.Length >=1)
				{
					Attributes=new HashRow(false);
					foreach(string s in Attribs)
					{
						string[] Attrib=s.Trim().Split(_attributeEqualsDiv.ToCharArray(),StringSplitOptions.RemoveEmptyEntries);
						if(Attrib.Length==2 && !Attributes.ContainsKey(Attrib[0].Trim()))
						{
							Attributes.Add(Attrib[0].Trim(),Attrib[1].Trim());
						}
					}
					// Attributes stays null rather than empty when no valid pair was found.
					if(Attributes.Count==0)Attributes=null;
				}
			}
			
			return true;
		}
	}

	/// <summary>
	/// Carries one tag's parsed parts to TagFound handlers. Only Text and Cancel are writable, and
	/// ParseTags reads them back after the event returns.
	/// </summary>
	public class FoundTagEventArgs : EventArgs
	{
		private int _startPosition;
		private int _endPosition;
		private string _tagName;
		private string _formatString;
		private bool _isSysTag;
		private bool _isFormatSysTag;
		private HashRow _attributes;
		
		public bool Cancel;
		private string _text;

		public int StartPosition {get {return _startPosition;}}
		public int EndPosition {get {return _endPosition;}}
		public string TagName {get {return _tagName;}}
		public string FormatString {get {return _formatString;}}
		public bool IsSysTag {get {return _isSysTag;}}
		public bool IsFormatSysTag {get{return _isFormatSysTag;}}
		public HashRow Attributes {get{return _attributes;}}
		public string Text{get{return _text;}set{_text=value;}}

		public FoundTagEventArgs(int StartPosition, int EndPosition, string TagName, string FormatString, bool IsSysTag, bool IsFormatSysTag, HashRow Attributes)
		{
			_startPosition=StartPosition;
			_endPosition=EndPosition;
			_tagName=TagName;
			_formatString=FormatString;
			_isSysTag=IsSysTag;
			_isFormatSysTag=IsFormatSysTag;
			_attributes=Attributes;
		}
	}
}
