/*
 * An abstract generic tree in which each node keeps its parent, its list of children and a tag,
 * while subclasses choose the child list type and how one node's data maps to an XML element.
 * Creating a node with a parent appends it to that parent's list, so a tree is built just by
 * constructing nodes. Saving walks the tree depth-first and writes one nested "Node" element per
 * node. Loading reads that nesting back, reusing the calling node as the root and constructing
 * each child under its parent.
 */
using TorraVex;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;

namespace TorraVex
{
	public abstract class GenericTreeNode<T>
	{
		private GenericTreeNode<T> _parent;
		protected IList _nodes;
		private T _tag;

		public GenericTreeNode<T> Parent
		{
			get { return _parent; }
		}

		public IList Nodes
		{
			get { return _nodes; }
		}

		public T Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}

		public GenericTreeNode(GenericTreeNode<T> Parent)
		{
			_parent = Parent;
			InitNodes();

			// The child list is created before the node joins its parent, and the parent's list
			// already exists because its own constructor ran InitNodes.
			if (_parent != null)
				_parent._nodes.Add(this);
		}

		protected abstract void InitNodes();
		protected abstract GenericTreeNode<T> LoadNodeData(GenericTreeNode<T> ParentNode, GenericTreeNode<T> ExistingNode, XmlElement Em);
		protected abstract void SaveNodeData(XmlElement em);

		public GenericTreeNode<T> GetRoot()
		{
			GenericTreeNode<T> R = this;

			while (R._parent != null)
				R = R._parent;

			return R;
		}

		public List<GenericTreeNode<T>> GetNodesToRoot()
		{
			List<GenericTreeNode<T>> L = new List<GenericTreeNode<T>>();
			GenericTreeNode<T> N = this;

			L.Add(this);

			while (N._parent != null)
			{
				N = N._parent;
				L.Add(N);
			}

			// Reversing puts the path in order from the root down to this node, e.g. [root, A, B].
			L.Reverse();
			return L;
		}

		public int GetIndex()
		{
			if (_parent == null)
				return 0;
			else
				return _parent._nodes.IndexOf(this);
		}

		public GenericTreeNode<T> GetFirstSibling()
		{
			if (_parent != null)
				return _parent._nodes[0] as GenericTreeNode<T>;
			else
				return null;
		}

		public GenericTreeNode<T> GetLastSibling()
		{
			if (_parent != null)
				return _parent._nodes[_parent._nodes.Count - 1] as GenericTreeNode<T>;
			else
				return null;
		}

		/// <summary>
		/// Check if the nodes contain the same data
		/// </summary>
		protected virtual bool IsSameAs(GenericTreeNode<T> OtherNode)
		{
			return OtherNode != null && _tag.Equals(OtherNode._tag);
		}

		/// <summary>
		/// Find a node in an other tree which has the exact same structure
		/// </summary>
		public GenericTreeNode<T> FindNodeInIdenticalTree(GenericTreeNode<T> OtherTree)
		{
			// Going to the root first means any node of the other tree can be passed in.
			OtherTree = OtherTree.GetRoot();
			List<GenericTreeNode<T>> L = GetNodesToRoot();
			GenericTreeNode<T> N = OtherTree;

			// Starting at 1 skips the root, and the loop follows the same child index at each
			// level. For the path [root, A, B], with A at index 2 and B at index 0, it takes
			// otherRoot._nodes[2]._nodes[0]; a branch with fewer children throws on the index.
			for (int i = 1; i < L.Count; i++)
				N = N._nodes[L[i].GetIndex()] as GenericTreeNode<T>;

			return N;
		}

		public GenericTreeNode<T> FindFirstRec(GenericTreeNode<T> Search)
		{
			// This is a pre-order depth-first search: the node itself is tested before its
			// children, and the first match stops the search.
			if (IsSameAs(Search))
				return this;

			foreach (GenericTreeNode<T> N in _nodes)
			{
				GenericTreeNode<T> C = N.FindFirstRec(Search);

				if (C != null)
					return C;
			}

			return null;
		}

		public GenericTreeNode<T> FindFirstRec(Predicate<GenericTreeNode<T>> P)
		{
			if (P(this))
				return this;

			foreach (GenericTreeNode<T> N in _nodes)
			{
				GenericTreeNode<T> C = N.FindFirstRec(P);

				if (C != null)
					return C;
			}

			return null;
		}

		public void LoadFromFile(string Filename, bool Compressed)
		{
			XmlDocument Doc = new XmlDocument();

			if (Compressed)
				coFile.Decompress(Filename, Doc.Load);
			else
				Doc.Load(Filename);

			LoadNode(Doc, null, null);
		}

		public void LoadFromXml(string Xml)
		{
			XmlDocument Doc = new XmlDocument();

			Doc.LoadXml(Xml);
			LoadNode(Doc, null, null);
		}

		private void LoadNode(XmlDocument Doc, XmlElement em, GenericTreeNode<T> ParentNode)
		{
			if (em == null)
				em = Doc.DocumentElement;

			GenericTreeNode<T> N;

			// Only the top-level call has no parent. It passes this as ExistingNode so the
			// subclass fills the calling node, while each child element yields a new node that its
			// constructor attaches to N.
			if (ParentNode == null)
				N = LoadNodeData(ParentNode, this, em);
			else
				N = LoadNodeData(ParentNode, null, em);

			foreach (XmlNode C in em.ChildNodes)
			{
				XmlElement Q = C as XmlElement;

				// Non-element children, such as a subclass's CDATA section, are skipped.
				if (Q != null)
					LoadNode(Doc, Q, N);
			}
		}

		public void SaveToFile(string Filename, bool Compressed)
		{
			XmlDocument Doc = SaveToXml();

			if (Compressed)
				using (System.IO.MemoryStream M = new System.IO.MemoryStream())
				{
					Doc.Save(M);
					coFile.Compress(M, Filename);
				}
			else
				Doc.Save(Filename);
		}

		public XmlDocument SaveToXml()
		{
			XmlDocument Doc = new XmlDocument();

			SaveNode(Doc, null);

			return Doc;
		}

		private void SaveNode(XmlDocument Doc, XmlNode PXNode)
		{
			XmlElement em;

			em = Doc.CreateElement("Node");

			if (PXNode != null)
				PXNode.AppendChild(em);
			else
				Doc.AppendChild(em);

			// The node's own data is written before its children are appended, so anything
			// SaveNodeData adds comes first in the element.
			SaveNodeData(em);

			foreach (GenericTreeNode<T> N in _nodes)
				N.SaveNode(Doc, em);
		}
	}
}
