using System;
using System.Runtime.InteropServices;

internal static unsafe partial class Module1
{
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern leda.node_struct* GetOppositeNode(leda.graph* graph, leda.node_struct* node, leda.edge_struct* edge);

    /// <summary>
    /// The first argument only selects this overload and is never read; the slot itself holds the
    /// address of the distance.
    /// </summary>
    internal static double* ReadDoublePointerAlt(double* unused, void** slot)
    {
        double* value = *(double**)slot;
        return value;
    }

    internal static void BuildShortestPathRoute(leda.graph* _g, leda.node_struct* _sourceNode, leda.node_struct* _sinkNode, leda.dw* _predecessor, leda.dx* _dist, ASPathWrapper.EdgeRoute _edge_route, ASPathWrapper.NodeRoute _node_route)
    {
        leda.node_struct* current = _sinkNode;
        ASPathWrapper.NodeAndDistance sinkEntry = default(ASPathWrapper.NodeAndDistance);
        sinkEntry.n = new LEDAWrapper.node(current);
        sinkEntry.distance = *GetNodeDistance(_dist, current);
        // Entries are inserted at the front, so the finished lists run from source to sink; the
        // node list always holds one entry more than the edge list.
        _node_route.Insert(0, sinkEntry);
        // The walk stops only on reaching the source, so the sink must be reachable from it
        // through the predecessor map; otherwise the loop reads a predecessor slot with no edge
        // and never ends.
        while (current != _sourceNode)
        {
            leda.edge_struct* predecessorEdge = *GetPredecessorSlot(_predecessor, current);
            _edge_route.Insert(0, new LEDAWrapper.edge(predecessorEdge));
            // Stepping across the predecessor edge to its other end moves one hop back toward the
            // source.
            current = GetOppositeNode(_g, current, predecessorEdge);
            ASPathWrapper.NodeAndDistance entry = default(ASPathWrapper.NodeAndDistance);
            entry.n = new LEDAWrapper.node(current);
            entry.distance = *GetNodeDistance(_dist, current);
            _node_route.Insert(0, entry);
        }
    }

    internal static double* GetNodeDistance(leda.dx* distances, leda.node_struct* v)
    {
        double* value = ReadDoublePointerAlt(null, GetDsNodeSlot((leda.ds*)distances, v));
        return value;
    }

    internal static leda.edge_struct** GetPredecessorSlot(leda.dw* predecessors, leda.node_struct* v)
    {
        leda.edge_struct** slot = CastEdgeSlot(null, GetDsNodeSlot((leda.ds*)predecessors, v));
        return slot;
    }

    internal static void** GetDsNodeSlot(leda.ds* map, leda.node_struct* v)
    {
        void** slot = LookupDsSlot(map, v);
        return slot;
    }

    internal static leda.edge_struct** CastEdgeSlot(leda.edge_struct** unused, void** slot)
    {
        leda.edge_struct** edgeSlot = (leda.edge_struct**)slot;
        return edgeSlot;
    }

    /// <summary>
    /// The handle keeps the graph alive and unmoved for native code until FreeAsGraphHandle runs;
    /// every allocation must be freed exactly once or the object leaks.
    /// </summary>
    internal static GcHandleSlot* CreateAsGraphHandle(GcHandleSlot* slot, ASPathWrapper.ASGraph target)
    {
        IntPtr handlePointer = (IntPtr)GCHandle.Alloc((object)target);
        *(void**)slot = handlePointer.ToPointer();
        return slot;
    }

    /// <summary>
    /// Clearing the slot after freeing stops a later lookup from reusing the released handle.
    /// </summary>
    internal static void FreeAsGraphHandle(GcHandleSlot* slot)
    {
        IntPtr handlePointer = new IntPtr(*(void**)slot);
        GCHandle handle = (GCHandle)handlePointer;
        handle.Free();
        *(void**)slot = null;
    }

    internal static ASPathWrapper.ASGraph GetAsGraph(GcHandleSlot* slot)
    {
        IntPtr handlePointer = new IntPtr(*(void**)slot);
        GCHandle handle = (GCHandle)handlePointer;
        return (ASPathWrapper.ASGraph)handle.Target;
    }

    internal static ASPathWrapper.ASGraph GetAsGraphAlt(GcHandleSlot* slot)
    {
        IntPtr handlePointer = new IntPtr(*(void**)slot);
        GCHandle handle = (GCHandle)handlePointer;
        return (ASPathWrapper.ASGraph)handle.Target;
    }

    /// <summary>
    /// Same ownership rule as for graphs: each handle made here must be released through
    /// FreeCostFunctionHandle.
    /// </summary>
    internal static CostFunctionHandleSlot* CreateCostFunctionHandle(CostFunctionHandleSlot* slot, ASPathWrapper.ExperimentalCostFunction target)
    {
        IntPtr handlePointer = (IntPtr)GCHandle.Alloc((object)target);
        *(void**)slot = handlePointer.ToPointer();
        return slot;
    }

    internal static void FreeCostFunctionHandle(CostFunctionHandleSlot* slot)
    {
        IntPtr handlePointer = new IntPtr(*(void**)slot);
        GCHandle handle = (GCHandle)handlePointer;
        handle.Free();
        *(void**)slot = null;
    }

    internal static ASPathWrapper.ExperimentalCostFunction GetCostFunction(CostFunctionHandleSlot* slot)
    {
        IntPtr handlePointer = new IntPtr(*(void**)slot);
        GCHandle handle = (GCHandle)handlePointer;
        return (ASPathWrapper.ExperimentalCostFunction)handle.Target;
    }
}
