/*
 * A tree node that adds a section type, a node kind, a numeric ID and a modified flag to the
 * standard Text and Tag. Both constructors throw for a section other than Header or Graphics, or a
 * kind other than Node, VertexModel or VertexMotion. A modified mark spreads upward to every
 * ancestor, while clearing spreads downward to all descendants.
 */
using System;
using System.Windows.Forms;

namespace GBEditor {
	public class GBTreeNode : TreeNode {

		GBSectionType		_secType;
		GBNodeType			_nodeType;
		uint				_id;
		bool				_modified;

		public GBTreeNode(GBSectionType secType, GBNodeType nodeType, string text, object tag) {
			CheckValidSecType(secType);
			CheckValidNodeType(nodeType);
			_secType = secType;
			_nodeType = nodeType;
			Text = text;
			Tag = tag;
			_modified = false;
		}
		public GBTreeNode(GBSectionType secType, GBNodeType nodeType, string text) {
			CheckValidSecType(secType);
			CheckValidNodeType(nodeType);
			_secType = secType;
			_nodeType = nodeType;
			Text = text;
			Tag = null;
			_modified = false;
		}

		private void CheckValidSecType(GBSectionType secType){
			switch(secType) {
				case GBSectionType.Header:
				case GBSectionType.Graphics:
					break;
				default:
					throw new Exception("Invalid GBSectionType");
			}
		}
		private void CheckValidNodeType(GBNodeType nodeType){
			switch(nodeType) {
				case GBNodeType.Node:
				case GBNodeType.VertexModel:
				case GBNodeType.VertexMotion:
					break;
				default:
					throw new Exception("Invalid GBNodeType");
			}
		}

		/// <summary>
		/// Set this node as modified and set all the parents as modified
		/// </summary>
		public void SetModified() {
			_modified = true;
			// Recursion stops at a root, whose Parent is null, so one call marks the whole chain
			// up to the top.
			if (GBParent != null)
				GBParent.SetModified();
		}
		/// <summary>
		/// Set children as unmodified
		/// </summary>
		public void SetUnmodified() {
			// Children are cleared before this node, but ancestors keep their flag; parents are
			// reset separately through IsModified.
			foreach(GBTreeNode node in Nodes)
				node.SetUnmodified();
			_modified = false;
		}

		public GBSectionType SectionType	{ get { return _secType; }		}
		public GBNodeType	 NodeType		{ get { return _nodeType; }		}
		public uint			 ID				{ get { return _id; }			set { _id = value; }	}
		/// <summary>
		/// This is a hard cast, so a parent that is not a GBTreeNode throws InvalidCastException.
		/// </summary>
		public GBTreeNode	 GBParent		{ get { return (GBTreeNode)Parent; }					}
		public bool			 IsModified		{ get { return _modified; }		set { _modified = value; }	}
	}
}
