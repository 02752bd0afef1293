using System;

namespace GBEditor {
    /// <summary>
    /// Delegate for node added events
    /// </summary>
    public delegate void NodeAddedEventHandler(object sender, NodeAddedEventArgs e);
}
