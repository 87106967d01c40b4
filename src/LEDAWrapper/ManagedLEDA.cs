using System;
using System.Runtime.InteropServices;

namespace LEDAWrapper
{
    public partial class graph : IDisposable
    {
        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization. Passing
        /// false selects the finalizer-side release, Free.
        /// </summary>
        ~graph()
        {
            Dispose(false);
        }

        /// <summary>
        /// Raw native pointer owned by this wrapper. It is internal so the other wrapper types in
        /// this assembly can reach it.
        /// </summary>
        internal unsafe leda.graph* nativeGraph;

        public unsafe graph()
        {
            nativeGraph = leda.graph.create();
        }

        public unsafe node new_node()
        {
            return new node(Module1.WrapperNewNode(nativeGraph));
        }

        public unsafe edge new_edge(node _from, node _to)
        {
            return new edge(Module1.WrapperNewEdge(nativeGraph, _from.nativeNode, _to.nativeNode));
        }

        private void Release()
        {
            Free();
        }

        /// <summary>
        /// Frees the native graph once; a later call finds the pointer cleared and does nothing.
        /// </summary>
        private unsafe void Free()
        {
            if (nativeGraph != null)
            {
                leda.graph.free(nativeGraph);
                nativeGraph = null;
            }
        }

        public unsafe node[] all_nodes()
        {
            var nodeArray = Module1.CollectFrom(Module1.GetFirstNode(nativeGraph));
            return nodeArray;

        }

        public unsafe edge[] all_edges()
        {
            var edgeArray = Module1.CollectFrom(Module1.GetFirstEdge(nativeGraph));
            return edgeArray;

        }

        /// <summary>
        /// disposing is true from Dispose and false from the finalizer. The two paths call
        /// different release routines, Release and Free, so keep that mapping.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Release();
            }
            else
            {
                Free();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }
    }

    public partial class node_array_double : IDisposable
    {
        ~node_array_double()
        {
            Dispose(false);
        }

        internal unsafe AirSupportUnmanaged.leda_node_array_double* nativeArray;
        /// <summary>
        /// This reference keeps the owning graph reachable for as long as this array is. get_graph
        /// returns that same object.
        /// </summary>
        internal graph managed_g;

        public unsafe node_array_double(graph _g)
        {
            managed_g = _g;
            nativeArray = AirSupportUnmanaged.leda_node_array_double.create(_g.nativeGraph);
        }

        public graph get_graph()
        {
            var g = managed_g;
            return g;
        }

        private void Release()
        {
            Free();
        }

        private unsafe void Free()
        {
            if (nativeArray != null)
            {
                Marshal.FreeHGlobal((IntPtr)nativeArray);
                nativeArray = null;
            }
        }

        /// <summary>
        /// Same split as graph: Release on explicit disposal, Free from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Release();
            }
            else
            {
                Free();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }
    }

       public partial class edge_array_double : IDisposable
    {
        ~edge_array_double()
        {
            Dispose(false);
        }

        internal unsafe AirSupportUnmanaged.leda_edge_array_double* nativeArray;
        /// <summary>
        /// As in node_array_double, this keeps the owning graph reachable while the array lives.
        /// </summary>
        internal graph managed_g;

        public unsafe edge_array_double(graph _g)
        {
            managed_g = _g;
            nativeArray = AirSupportUnmanaged.leda_edge_array_double.create(_g.nativeGraph);
        }

        public graph get_graph()
        {
            var g = managed_g;
            return g;
        }

        private void Release()
        {
            Free();
        }

        private unsafe void Free()
        {
            if (nativeArray != null)
            {
                Marshal.FreeHGlobal((IntPtr)nativeArray);
                nativeArray = null;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Release();
            }
            else
            {
                Free();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }
    }
}

namespace AirSupportUnmanaged
{
    /// <summary>
    /// A double for each node of the graph, as the graph was when the array was made. The doubles,
    /// zero at first, follow this header in the same block, so one free releases both.
    /// </summary>
    internal unsafe struct leda_node_array_double
    {
        internal int size;

        internal static leda_node_array_double* create(leda.graph* g)
        {
            leda_node_array_double* array = (leda_node_array_double*)leda.functions.alloc(sizeof(leda_node_array_double) + g->node_count * sizeof(double));
            array->size = g->node_count;
            return array;
        }
    }

    /// <summary>
    /// A double for each edge of the graph, laid out as leda_node_array_double.
    /// </summary>
    internal unsafe struct leda_edge_array_double
    {
        internal int size;

        internal static leda_edge_array_double* create(leda.graph* g)
        {
            leda_edge_array_double* array = (leda_edge_array_double*)leda.functions.alloc(sizeof(leda_edge_array_double) + g->edge_count * sizeof(double));
            array->size = g->edge_count;
            return array;
        }
    }
}
