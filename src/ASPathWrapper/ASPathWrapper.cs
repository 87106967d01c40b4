using LEDAWrapper;
using System;
using System.Runtime.InteropServices;

namespace ASPathWrapper
{
    public partial class ASCostMap : IDisposable
    {
        ~ASCostMap()
        {
            Dispose(false);
        }

        /// <summary>
        /// Native cost map pointer. Explicit disposal releases it through Release, and finalization
        /// through Free.
        /// </summary>
        internal unsafe AirSupportUnmanaged.EdgeCostMap* nativeCostMap;

        public unsafe ASCostMap(ASGraph _g, ExperimentalCostFunction _costFunction)
        {
            nativeCostMap = (AirSupportUnmanaged.EdgeCostMap*)Marshal.AllocHGlobal(sizeof(AirSupportUnmanaged.EdgeCostMap));
            Module1.CreateAsGraphHandle(&nativeCostMap->asGraph, _g);
            Module1.CreateCostFunctionHandle(&nativeCostMap->costFunction, _costFunction);
        }

        private void Release()
        {
            Free();
        }

        /// <summary>
        /// Frees both handles and the native block once; a later call does nothing.
        /// </summary>
        private unsafe void Free()
        {
            if (nativeCostMap != null)
            {
                Module1.FreeAsGraphHandle(&nativeCostMap->asGraph);
                Module1.FreeCostFunctionHandle(&nativeCostMap->costFunction);
                Marshal.FreeHGlobal((IntPtr)nativeCostMap);
                nativeCostMap = null;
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
        /// Runs Dijkstra from the source with the map's edge costs. When the sink is reached the
        /// routes run from source to sink; otherwise they stay empty and the error message is set.
        /// </summary>
        public unsafe AShortestPathCalculator(ASGraph _g, node _source, node _sink, ASCostMap _costMap)
        {
            edge_route = new EdgeRoute();
            node_route = new NodeRoute();
            AirSupportUnmanaged.EdgeCostMap* costMap = _costMap.nativeCostMap;
            leda.node_array_edge* predecessor = leda.node_array_edge.create(_g.nativeGraph);
            leda.node_array_double* dist = leda.node_array_double.create(_g.nativeGraph);
            leda.functions.DIJKSTRA(_g.nativeGraph, _source.nativeNode, e => AirSupportUnmanaged.EdgeCostMap.Cost(costMap, e), dist, predecessor);
            if (_sink.nativeNode == _source.nativeNode || *Module1.GetPredecessorSlot(predecessor, _sink.nativeNode) != null)
            {
                Module1.BuildShortestPathRoute(_g.nativeGraph, _source.nativeNode, _sink.nativeNode, predecessor, dist, edge_route, node_route);
            }
            else
            {
                errorMessage = "The sink is not reachable from the source.";
            }
            leda.node_array_edge.free(predecessor);
            leda.node_array_double.free(dist);
        }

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

        /// <summary>
        /// The same calculation as AShortestPathCalculator, with the edge costs from the given
        /// function.
        /// </summary>
        public ExperimentalPathCalculator(ASGraph _g, node _source, node _sink, ExperimentalCostFunction _costFunction)
        {
            using (ASCostMap costMap = new ASCostMap(_g, _costFunction))
            using (AShortestPathCalculator calculator = new AShortestPathCalculator(_g, _source, _sink, costMap))
            {
                edge_route = calculator.get_edge_route();
                node_route = calculator.get_node_route();
                errorMessage = calculator.ErrorMessage();
            }
        }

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

namespace AirSupportUnmanaged
{
    /// <summary>
    /// The native cost map: handles to the AS graph and to the cost function, so that native code
    /// can ask the managed function for an edge's cost.
    /// </summary>
    internal unsafe struct EdgeCostMap
    {
        internal GcHandleSlot asGraph;
        internal CostFunctionHandleSlot costFunction;

        internal static double Cost(EdgeCostMap* map, leda.edge_struct* e)
        {
            ASPathWrapper.ASGraph g = Module1.GetAsGraph(&map->asGraph);
            return Module1.GetCostFunction(&map->costFunction).Cost(g, new LEDAWrapper.edge(e), g.get_edge_info(e));
        }
    }
}
