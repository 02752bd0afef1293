/*
 * A TreeView that adds GBTreeNodes under a given parent, or at the root when the parent is null,
 * then raises NodeAdded for each insertion.
 */
using System;
using System.Windows.Forms;

namespace GBEditor {

	public class NodeAddedEventArgs : EventArgs {
		private GBTreeNode _node;
		public NodeAddedEventArgs(GBTreeNode node) {
			_node = node;
		}
		public GBTreeNode Node {get { return _node; }}
	}

	public class GBTreeView : TreeView {
		public event NodeAddedEventHandler NodeAdded;
		public GBTreeView() {
		}
		public void AddNode(GBTreeNode parent, GBTreeNode node) {
			TreeNodeCollection nodeList;
			if (parent == null)	nodeList = base.Nodes;
			else nodeList = parent.Nodes;
			// The node is already in the tree when NodeAdded fires, so a handler can still remove
			// it.
			nodeList.Add(node);
			// Notify App
			OnNodeAdded(node);
		}
		private void OnNodeAdded(GBTreeNode node) {
			if (NodeAdded != null) {
				NodeAddedEventArgs ae = new NodeAddedEventArgs(node);
				NodeAdded(this, ae);
			}
		}
		public GBTreeNode GBSelectedNode {
			get { return (GBTreeNode)SelectedNode; }
		}
	}
}
