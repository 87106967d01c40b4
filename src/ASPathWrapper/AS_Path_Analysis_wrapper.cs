/*
 * Attaches managed info objects to native graph elements. ASGraph's creation overloads ask native
 * code for a new node or edge, wrap the returned pointer, and store the caller's info under that
 * handle. Lookups by handle or by raw pointer read the same dictionaries, and graph-wide info sits
 * in one replaceable field.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

using LEDAWrapper;

namespace ASPathWrapper {
    public class ASNodeInfo {
    }

    public class ASEdgeInfo {
    }

    public class ASGraphInfo {
    }

    public class ASGraph : graph {
        /// <summary>
        /// Keyed by the node struct itself, which overrides neither Equals nor GetHashCode, so keys
        /// compare by the wrapped native pointer and two wrappers of one pointer find the same
        /// entry.
        /// </summary>
        internal Dictionary<node, ASNodeInfo> nodeInfoMap = new Dictionary<node, ASNodeInfo>();
        internal Dictionary<edge, ASEdgeInfo> edgeInfoMap = new Dictionary<edge, ASEdgeInfo>();
        internal ASGraphInfo graphInfo = new ASGraphInfo();

        public ASGraph() {
        }

        private void ReleaseManaged() {
        }

        /// <summary>
        /// Overloads the base new_node rather than overriding it. A call made through a graph-typed
        /// reference reaches the base method and leaves no entry in the map.
        /// </summary>
        public node new_node(ASNodeInfo _nodeInfo) {
            node newNode;
            unsafe {
                newNode = new node(Module1.WrapperNewNode(nativeGraph));
            }
            // Indexer assignment replaces any entry already stored under the same pointer instead
            // of throwing as Add would.
            nodeInfoMap[newNode] = _nodeInfo;
            return newNode;
        }

        public edge new_edge(node _from, node _to, ASEdgeInfo _edgeInfo) {
            edge newEdge;
            unsafe {
                newEdge = new edge(Module1.WrapperNewEdge(nativeGraph, _from.nativeNode, _to.nativeNode));
            }
            edgeInfoMap[newEdge] = _edgeInfo;
            return newEdge;
        }

        public ASNodeInfo get_node_info(node _node) {
            // Throws KeyNotFoundException when the node was never stored in the map.
            return nodeInfoMap[_node];
        }

        public unsafe ASNodeInfo get_node_info(leda.node_struct* _node) {
            // Wraps the raw pointer in a temporary node so the lookup matches the key that
            // new_node stored; a pointer with no entry throws the same way.
            return nodeInfoMap[new node(_node)];
        }


        public ASEdgeInfo get_edge_info(edge _edge) {
            return edgeInfoMap[_edge];
        }

        public unsafe ASEdgeInfo get_edge_info(leda.edge_struct* _edge) {
            return edgeInfoMap[new edge(_edge)];
        }

        public void SetGraphInfo(ASGraphInfo _graphInfo) {
            graphInfo = _graphInfo;
        }

        public ASGraphInfo GetGraphInfo() {
            return graphInfo;
        }

        private void ReleaseNative() {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                // The finally block makes the base disposal run even when the derived release step
                // throws.
                try { ReleaseManaged(); }
                finally { base.Dispose(true); }
            } else {
                try { ReleaseNative(); }
                finally { base.Dispose(false); }
            }
        }
    }

    [System.Reflection.DefaultMember("Item")]
    public class EdgeRoute : List<edge> {
    }

    /// <summary>
    /// One entry of a node route: the node and its distance from the route's source.
    /// </summary>
    public struct NodeAndDistance {
        public node n;
        public double distance;
    }

    [System.Reflection.DefaultMember("Item")]
    public class NodeRoute : List<NodeAndDistance> {
    }

    public class ExperimentalCostFunction {
        /// <summary>
        /// Reads none of its arguments and returns the same value for every edge.
        /// </summary>
        public double Cost(ASGraph _g, edge _edge, ASEdgeInfo _edgeInfo) {
            return 17;
        }
    }
}
