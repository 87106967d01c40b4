// Stand-in for LEDA, the C++ graph library that the wrapper's native half links against. LEDA is
// served by no package registry, so this small replacement is compiled into the same assembly. It
// keeps its graphs, node maps and results in native memory (Marshal.AllocHGlobal), because the
// wrapper holds raw pointers into them. Only what the wrapper calls is here: graphs with nodes and
// directed edges in creation order, node maps, Dijkstra's shortest paths and processor time.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace leda {
    public unsafe struct node_struct {
        internal int id;
        internal node_struct* succ;
    }

    public unsafe struct edge_struct {
        internal int id;
        internal node_struct* source;
        internal node_struct* target;
        internal edge_struct* succ;
    }

    /// <summary>
    /// Nodes and edges are kept in singly linked lists in creation order; an index is the
    /// position in that order, from 0.
    /// </summary>
    internal unsafe struct graph {
        internal node_struct* first_node, last_node;
        internal edge_struct* first_edge, last_edge;
        internal int node_count, edge_count;

        internal static graph* create() {
            return (graph*)functions.alloc(sizeof(graph));
        }

        internal static void free(graph* g) {
            for (node_struct* v = g->first_node; v != null;) {
                node_struct* next = v->succ;
                Marshal.FreeHGlobal((IntPtr)v);
                v = next;
            }
            for (edge_struct* e = g->first_edge; e != null;) {
                edge_struct* next = e->succ;
                Marshal.FreeHGlobal((IntPtr)e);
                e = next;
            }
            Marshal.FreeHGlobal((IntPtr)g);
        }

        internal node_struct* new_node() {
            node_struct* v = (node_struct*)functions.alloc(sizeof(node_struct));
            v->id = node_count++;
            if (last_node == null) {
                first_node = v;
            } else {
                last_node->succ = v;
            }
            last_node = v;
            return v;
        }

        internal edge_struct* new_edge(node_struct* v, node_struct* w) {
            edge_struct* e = (edge_struct*)functions.alloc(sizeof(edge_struct));
            e->id = edge_count++;
            e->source = v;
            e->target = w;
            if (last_edge == null) {
                first_edge = e;
            } else {
                last_edge->succ = e;
            }
            last_edge = e;
            return e;
        }

        internal static node_struct* opposite(node_struct* v, edge_struct* e) {
            return v == e->source ? e->target : e->source;
        }
    }

    /// <summary>
    /// A node map: one void* slot per node index of the graph it was made for.
    /// </summary>
    internal unsafe struct node_map {
        internal void** slots;
        internal int size;

        internal static void init(node_map* map, graph* g) {
            map->size = g->node_count;
            map->slots = (void**)functions.alloc(map->size * sizeof(void*));
        }
    }

    /// <summary>
    /// node_array&lt;edge&gt;: each slot holds an edge, nil at first.
    /// </summary>
    internal unsafe struct node_array_edge {
        internal node_map table;

        internal static node_array_edge* create(graph* g) {
            node_array_edge* map = (node_array_edge*)functions.alloc(sizeof(node_array_edge));
            node_map.init(&map->table, g);
            return map;
        }

        internal static void free(node_array_edge* map) {
            Marshal.FreeHGlobal((IntPtr)map->table.slots);
            Marshal.FreeHGlobal((IntPtr)map);
        }
    }

    /// <summary>
    /// node_array&lt;double&gt;: each slot holds the address of the node's double.
    /// </summary>
    internal unsafe struct node_array_double {
        internal node_map table;
        internal double* values;

        internal static node_array_double* create(graph* g) {
            node_array_double* map = (node_array_double*)functions.alloc(sizeof(node_array_double));
            node_map.init(&map->table, g);
            map->values = (double*)functions.alloc(map->table.size * sizeof(double));
            for (int i = 0; i < map->table.size; i++) {
                map->table.slots[i] = map->values + i;
            }
            return map;
        }

        internal static void free(node_array_double* map) {
            Marshal.FreeHGlobal((IntPtr)map->values);
            Marshal.FreeHGlobal((IntPtr)map->table.slots);
            Marshal.FreeHGlobal((IntPtr)map);
        }
    }

    internal unsafe delegate double edge_cost(edge_struct* e);

    internal static unsafe class functions {
        /// <summary>
        /// Zero-filled native memory, released with Marshal.FreeHGlobal.
        /// </summary>
        internal static void* alloc(int bytes) {
            byte* p = (byte*)Marshal.AllocHGlobal(Math.Max(bytes, 1));
            for (int i = 0; i < bytes; i++) {
                p[i] = 0;
            }
            return p;
        }

        /// <summary>
        /// Shortest paths from s over out-edges with non-negative costs. dist[s] is 0 and pred[s]
        /// nil; a node that s does not reach keeps a nil predecessor and an infinite distance.
        /// </summary>
        internal static void DIJKSTRA(graph* g, node_struct* s, edge_cost cost, node_array_double* dist, node_array_edge* pred) {
            int n = g->node_count;
            var outEdges = new List<IntPtr>[n];
            var done = new bool[n];
            for (node_struct* v = g->first_node; v != null; v = v->succ) {
                outEdges[v->id] = new List<IntPtr>();
                dist->values[v->id] = double.PositiveInfinity;
                pred->table.slots[v->id] = null;
            }
            for (edge_struct* e = g->first_edge; e != null; e = e->succ) {
                outEdges[e->source->id].Add((IntPtr)e);
            }
            dist->values[s->id] = 0;
            while (true) {
                int u = -1;
                for (int i = 0; i < n; i++) {
                    if (!done[i] && !double.IsPositiveInfinity(dist->values[i]) && (u < 0 || dist->values[i] < dist->values[u])) {
                        u = i;
                    }
                }
                if (u < 0) {
                    break;
                }
                done[u] = true;
                foreach (IntPtr handle in outEdges[u]) {
                    edge_struct* e = (edge_struct*)handle;
                    double d = dist->values[u] + cost(e);
                    int w = e->target->id;
                    if (!done[w] && d < dist->values[w]) {
                        dist->values[w] = d;
                        pred->table.slots[w] = e;
                    }
                }
            }
        }

        /// <summary>
        /// Processor seconds used by this process so far.
        /// </summary>
        internal static double used_time() {
            return Process.GetCurrentProcess().TotalProcessorTime.TotalSeconds;
        }
    }
}
