using LEDAWrapper;
using System;

namespace ASPathWrapper
{
    public partial class ASCostMap : IDisposable
    {
        ~ASCostMap()
        {
            Dispose(false);
        }

        /// <summary>
        /// Native cost map pointer. Explicit disposal releases it through arv, and finalization
        /// through arw.
        /// </summary>
        internal unsafe AirSupportUnmanaged.EdgeCostMap* nativeCostMap;

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                arv();
            }
            else
            {
                arw();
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
    /// <summary>
    /// Exposes one calculation result: an edge route, a node route and an error message, read
    /// through ok() and ErrorMessage().
    /// </summary>
    public class AShortestPathCalculator : IDisposable
    {

        ~AShortestPathCalculator()
        {
            Dispose(false);
        }

        private EdgeRoute edge_route;
        private NodeRoute node_route;
        private string errorMessage;

        /// <summary>
        /// Success means only that no message is set. Any non-null errorMessage makes this false,
        /// whatever the routes hold.
        /// </summary>
        public bool ok()
        {
            bool rc = errorMessage == null;
            return rc;
        }

        public string ErrorMessage()
        {
            string result = errorMessage;
            return result;

        }

        /// <summary>
        /// Returns the stored field as it is, with no check of ok(), so callers should test ok()
        /// first.
        /// </summary>
        public EdgeRoute get_edge_route()
        {
            EdgeRoute result = edge_route;
            return result;
        }

        public NodeRoute get_node_route()
        {
            NodeRoute result = node_route;
            return result;
        }

        private void Release()
        {
        }

        private void Free()
        {
        }

        /// <summary>
        /// Explicit disposal runs Release and finalization runs Free. Anything touching other
        /// managed objects belongs in Release, since on the finalizer path those may already be
        /// finalized.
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
    /// <summary>
    /// Same result surface as AShortestPathCalculator: ok() is true only while errorMessage is
    /// null.
    /// </summary>
    public class ExperimentalPathCalculator : IDisposable
    {
        ~ExperimentalPathCalculator()
        {
            Dispose(false);
        }

        private EdgeRoute edge_route;
        private NodeRoute node_route;
        private string errorMessage;

        public bool ok()
        {
            bool rc = errorMessage == null;
            return rc;
        }

        public string ErrorMessage()
        {
            string result = errorMessage;
            return result;

        }

        public EdgeRoute get_edge_route()
        {
            EdgeRoute result = edge_route;
            return result;
        }

        public NodeRoute get_node_route()
        {
            NodeRoute result = node_route;
            return result;
        }

        private void Release()
        {
        }

        private void Free()
        {
        }

        /// <summary>
        /// Same split as AShortestPathCalculator: Release on explicit disposal, Free from the
        /// finalizer.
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
}
