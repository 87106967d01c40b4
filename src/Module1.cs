/*
 * Helpers for a native graph library: they read per-node values out of node arrays by node id,
 * walk predecessor edges back from a sink to rebuild a shortest path, and keep managed ASGraph and
 * cost-function objects reachable from native memory through GCHandles stored in pointer-size
 * slots. The route builder uses the distance and predecessor readers, which both go through the
 * same id-indexed slot lookup. A handle slot must be filled by its Create method before its Get
 * method is used, and freed once by its Free method.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static unsafe partial class Module1
{
    /// <summary>
    /// The graph argument is not used; the opposite node comes from the node and edge alone.
    /// </summary>
    public static leda.node_struct* GetOppositeNode(leda.graph* graph, leda.node_struct* node, leda.edge_struct* edge)
    {
        leda.node_struct* opposite = leda.graph.opposite(node, edge);
        return opposite;
    }

    /// <summary>
    /// The slot holds the address of the distance.
    /// </summary>
    internal static double* ReadDoublePointer(void** slot)
    {
        double* value = *(double**)slot;
        return value;
    }

    /// <summary>
    /// Fills both routes in source-to-sink order, pairing each node with its distance. This relies
    /// on the predecessor chain from the sink leading back to the source.
    /// </summary>
    internal static void BuildShortestPathRoute(leda.graph* _g, leda.node_struct* _sourceNode, leda.node_struct* _sinkNode, leda.node_array_edge* _predecessor, leda.node_array_double* _dist, ASPathWrapper.EdgeRoute _edge_route, ASPathWrapper.NodeRoute _node_route)
    {
        // The walk runs backwards from the sink, so the sink is recorded first.
        leda.node_struct* current = _sinkNode;
        ASPathWrapper.NodeAndDistance sinkEntry = default(ASPathWrapper.NodeAndDistance);
        sinkEntry.n = new LEDAWrapper.node(current);
        sinkEntry.distance = *GetNodeDistance(_dist, current);
        // Inserting at index 0 reverses the backward walk. For a path s→a→t the node route grows
        // as [t], then [a, t], then [s, a, t].
        _node_route.Insert(0, sinkEntry);
        // If the sink is the source, the loop never runs: the node route holds only the sink and
        // the edge route stays empty.
        while (current != _sourceNode)
        {
            // The predecessor slot of a node holds the edge by which the path reached it.
            leda.edge_struct* predecessorEdge = *GetPredecessorSlot(_predecessor, current);
            _edge_route.Insert(0, new LEDAWrapper.edge(predecessorEdge));
            // Stepping across the predecessor edge moves one node closer to the source.
            current = GetOppositeNode(_g, current, predecessorEdge);
            ASPathWrapper.NodeAndDistance entry = default(ASPathWrapper.NodeAndDistance);
            entry.n = new LEDAWrapper.node(current);
            entry.distance = *GetNodeDistance(_dist, current);
            _node_route.Insert(0, entry);
        }
    }

    /// <summary>
    /// Treats the node's slot as holding the address of its distance and returns that address, so
    /// callers dereference it.
    /// </summary>
    internal static double* GetNodeDistance(leda.node_array_double* distances, leda.node_struct* v)
    {
        double* value = ReadDoublePointer(GetNodeSlot((leda.node_map*)distances, v));
        return value;
    }

    internal static leda.edge_struct** GetPredecessorSlot(leda.node_array_edge* predecessors, leda.node_struct* v)
    {
        leda.edge_struct** slot = CastEdgeSlot(GetNodeSlot((leda.node_map*)predecessors, v));
        return slot;
    }

    /// <summary>
    /// Slots are indexed directly by node id, so the map must have a slot for every id that the
    /// node may carry.
    /// </summary>
    internal static void** GetNodeSlot(leda.node_map* map, leda.node_struct* v)
    {
        void** slot = map->slots + v->id;
        return slot;
    }

    internal static leda.edge_struct** CastEdgeSlot(void** slot)
    {
        leda.edge_struct** edgeSlot = (leda.edge_struct**)slot;
        return edgeSlot;
    }

    /// <summary>
    /// The handle keeps the target alive and reachable from native memory until it is freed.
    /// Returns the same slot that it fills.
    /// </summary>
    internal static GcHandleSlot* CreateAsGraphHandle(GcHandleSlot* slot, ASPathWrapper.ASGraph target)
    {
        IntPtr handlePointer = (IntPtr)GCHandle.Alloc(target);
        *(void**)slot = handlePointer.ToPointer();
        return slot;
    }

    /// <summary>
    /// Frees the handle and then nulls the slot, so a later Get on this slot has no handle to read.
    /// </summary>
    internal static void FreeAsGraphHandle(GcHandleSlot* slot)
    {
        IntPtr handlePointer = new IntPtr(*(void**)slot);
        GCHandle handle = (GCHandle)handlePointer;
        handle.Free();
        *(void**)slot = null;
    }

    /// <summary>
    /// The slot must still hold a live handle from CreateAsGraphHandle.
    /// </summary>
    internal static ASPathWrapper.ASGraph GetAsGraph(GcHandleSlot* slot)
    {
        IntPtr handlePointer = new IntPtr(*(void**)slot);
        GCHandle handle = (GCHandle)handlePointer;
        return (ASPathWrapper.ASGraph)handle.Target;
    }

    /// <summary>
    /// Works like CreateAsGraphHandle, but for a cost function.
    /// </summary>
    internal static CostFunctionHandleSlot* CreateCostFunctionHandle(CostFunctionHandleSlot* slot, ASPathWrapper.ExperimentalCostFunction target)
    {
        IntPtr handlePointer = (IntPtr)GCHandle.Alloc(target);
        *(void**)slot = handlePointer.ToPointer();
        return slot;
    }

    /// <summary>
    /// Works like FreeAsGraphHandle: frees the handle and nulls the slot.
    /// </summary>
    internal static void FreeCostFunctionHandle(CostFunctionHandleSlot* slot)
    {
        IntPtr handlePointer = new IntPtr(*(void**)slot);
        GCHandle handle = (GCHandle)handlePointer;
        handle.Free();
        *(void**)slot = null;
    }

    /// <summary>
    /// The slot must still hold a live handle from CreateCostFunctionHandle.
    /// </summary>
    internal static ASPathWrapper.ExperimentalCostFunction GetCostFunction(CostFunctionHandleSlot* slot)
    {
        IntPtr handlePointer = new IntPtr(*(void**)slot);
        GCHandle handle = (GCHandle)handlePointer;
        return (ASPathWrapper.ExperimentalCostFunction)handle.Target;
    }

    internal static leda.node_struct* WrapperNewNode(leda.graph* graph)
    {
        leda.node_struct* node = graph->new_node();
        return node;
    }

    internal static leda.edge_struct* WrapperNewEdge(leda.graph* graph, leda.node_struct* source, leda.node_struct* target)
    {
        leda.edge_struct* edge = graph->new_edge(source, target);
        return edge;
    }

    /// <summary>
    /// Node ids are also the indices used by GetNodeSlot.
    /// </summary>
    internal static int WrapperNodeIndex(leda.node_struct* node)
    {
        int index = node->id;
        return index;
    }

    internal static int WrapperEdgeIndex(leda.edge_struct* edge)
    {
        int index = edge->id;
        return index;
    }

    /// <summary>
    /// The graph's first node; the others follow it in creation order.
    /// </summary>
    internal static leda.node_struct* GetFirstNode(leda.graph* graph)
    {
        leda.node_struct* first = graph->first_node;
        return first;
    }

    internal static leda.edge_struct* GetFirstEdge(leda.graph* graph)
    {
        leda.edge_struct* first = graph->first_edge;
        return first;
    }

    /// <summary>
    /// Follows succ links until null, keeping list order. A null first node gives an empty array.
    /// </summary>
    internal static LEDAWrapper.node[] CollectFrom(leda.node_struct* first)
    {
        List<LEDAWrapper.node> nodes = new List<LEDAWrapper.node>();
        for (leda.node_struct* v = first; v != null; v = v->succ)
        {
            nodes.Add(new LEDAWrapper.node(v));
        }
        return nodes.ToArray();
    }

    /// <summary>
    /// Follows succ links until null, keeping list order. A null first edge gives an empty array.
    /// </summary>
    internal static LEDAWrapper.edge[] CollectFrom(leda.edge_struct* first)
    {
        List<LEDAWrapper.edge> edges = new List<LEDAWrapper.edge>();
        for (leda.edge_struct* e = first; e != null; e = e->succ)
        {
            edges.Add(new LEDAWrapper.edge(e));
        }
        return edges.ToArray();
    }

    /// <summary>
    /// Copies the struct bit for bit and does not release anything the target held before.
    /// </summary>
    internal static void CopyNativeAssignable(std.NativeAssignable* target, std.NativeAssignable* source)
    {
        *target = *source;
    }

    internal static void CopyNativeString(leda.@string* target, leda.@string* source)
    {
        *target = *source;
    }

    /// <summary>
    /// The stand-in's strings own no native memory, so there is nothing to free.
    /// </summary>
    internal static void ReleaseNativeString(leda.@string* target)
    {
    }

    internal static void CopyNativeBlock8(std.NativeBlock8* target, std.NativeBlock8* source)
    {
        *target = *source;
    }

    /// <summary>
    /// As for strings, the block owns no native memory in the stand-in.
    /// </summary>
    internal static void DestroyNativeBlock8(std.NativeBlock8* target)
    {
    }

    internal static void CopyNativeCopyable(std.NativeCopyable* target, std.NativeCopyable* source)
    {
        *target = *source;
    }
}

/// <summary>
/// One pointer-size slot holding a GCHandle to an ASGraph.
/// </summary>
internal struct GcHandleSlot
{
    /// <summary>
    /// Holds the raw GCHandle value, written and read through void** casts.
    /// </summary>
    private IntPtr storage;
}

/// <summary>
/// One pointer-size slot holding a GCHandle to an ExperimentalCostFunction.
/// </summary>
internal struct CostFunctionHandleSlot
{
    private IntPtr storage;
}
