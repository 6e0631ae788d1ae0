/*
 * Represents one entry of a log tree: a text, a hidden flag, a sum, a string tag and a list of
 * comments, with TreeLogNode children. It gives GenericTreeNode a typed child list and per-node
 * XML reading and writing, so the base class can save and reload whole log trees.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace TorraVex.Analyze
{
	public class TreeLogNode : GenericTreeNode<string>
	{
		private List<string> _comments;
		private bool _hidden;
		private string _text;
		private double _sum;

		public new TreeLogNode Parent
		{
			get { return base.Parent as TreeLogNode; }
		}

		public new List<TreeLogNode> Nodes
		{
			// This cast succeeds because the base constructor calls InitNodes, which creates a
			// List<TreeLogNode>.
			get { return base.Nodes as List<TreeLogNode>; }
		}

		public List<string> Comments
		{
			get { return _comments; }
		}

		public bool Hidden
		{
			get { return _hidden; }
			set { _hidden = value; }
		}

		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		public double Sum
		{
			get { return _sum; }
			// The value goes through the same Conv.DoubleToString(…, 4) text that SaveNodeData
			// writes, so an in-memory sum takes the form a reload would give.
			set { _sum = Conv.ToDouble(Conv.DoubleToString(value, 4)); }
		}

		#region Constructor
		public TreeLogNode(TreeLogNode Parent, string Text)
			: base(Parent)
		{
			_text = Text;
			_comments = new List<string>();
		}
		#endregion

		public override string ToString()
		{
			return _text;
		}

		protected override void InitNodes()
		{
			_nodes = new List<TreeLogNode>();
		}

		public void Comment(string Text, params object[] Format)
		{
			_comments.Add(String.Format(Text, Format));
		}

		#region Save & Load
		protected override GenericTreeNode<string> LoadNodeData(GenericTreeNode<string> ParentNode, GenericTreeNode<string> ExistingNode, XmlElement Em)
		{
			TreeLogNode PLog = ParentNode as TreeLogNode;
			TreeLogNode N = ExistingNode as TreeLogNode;

			if (N == null)
				N = new TreeLogNode(PLog, Em.GetAttribute("Tx"));
			else
				N._text = Em.GetAttribute("Tx");

			if (Em.HasAttribute("H"))
				N._hidden = Conv.ToBool(Em.GetAttribute("H"));
			else
				N._hidden = false;

			N._sum = Conv.ToDouble(Em.GetAttribute("S"));
			N.Tag = Em.GetAttribute("Tg");
			N._comments.Clear();
			XmlCDataSection C = Em.FirstChild as XmlCDataSection;
			// SaveNodeData appends the CDATA before the base class adds child elements, so
			// FirstChild is the comment block written with ToText("@"); splitting on '@' turns it
			// back into separate comments.
			N._comments.AddRange(C.Value.Split(new[] { '@' }));
			return N;
		}

		protected override void SaveNodeData(XmlElement em)
		{
			em.SetAttribute("Tx", this._text);
			em.SetAttribute("Tg", Tag);
			em.SetAttribute("S", Conv.DoubleToString(_sum, 4));

			// H is written only when true; LoadNodeData treats a missing H as false.
			if (_hidden)
				em.SetAttribute("H", Conv.BoolToDB(_hidden));

			em.AppendChild(em.OwnerDocument.CreateCDataSection(_comments.ToText("@")));
		}
		#endregion

	}
}
