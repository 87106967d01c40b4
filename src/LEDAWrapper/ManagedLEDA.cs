using System;

namespace LEDAWrapper
{
    public partial class graph : IDisposable
    {
        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization. Passing
        /// false selects the finalizer-side release, aro.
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

        public unsafe node[] all_nodes()
        {
            var nodeArray = Module1.ace(Module1.alo(nativeGraph));
            return nodeArray;

        }

        public unsafe edge[] all_edges()
        {
            var edgeArray = Module1.ace(Module1.alp(nativeGraph));
            return edgeArray;

        }

        /// <summary>
        /// disposing is true from Dispose and false from the finalizer. The two paths call
        /// different release routines, arn and aro, so keep that mapping.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                arn();
            }
            else
            {
                aro();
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

        public graph get_graph()
        {
            var g = managed_g;
            return g;
        }

        /// <summary>
        /// Same split as graph: arp on explicit disposal, arq from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                arp();
            }
            else
            {
                arq();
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

        public graph get_graph()
        {
            var g = managed_g;
            return g;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                arr();
            }
            else
            {
                ars();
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
