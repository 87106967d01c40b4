/*
 * Builds a five-node graph, runs three route queries on it and prints each result, then the timing
 * report. The first query reads edge costs through a cost map, while the other two give the cost
 * function straight to the calculator.
 */
using System;
using ASPathWrapper;
using ASPathWrapper.Timing;
using LEDAWrapper;

/// <summary>
/// Builds a small AS graph and prints the shortest routes that both calculators find.
/// </summary>
internal static class Program
{
    private static void Main()
    {
        var reporter = new TimeReporter();
        using (var g = new ASGraph())
        {
            // Names are listed in node creation order because a node's index() is its position in
            // that order, counting from 0, and Print uses that index to look up the name.
            string[] names = { "AS1", "AS2", "AS3", "AS4", "AS5" };
            node as1 = g.new_node(new ASNodeInfo()), as2 = g.new_node(new ASNodeInfo()), as3 = g.new_node(new ASNodeInfo());
            node as4 = g.new_node(new ASNodeInfo()), as5 = g.new_node(new ASNodeInfo());
            g.new_edge(as1, as2, new ASEdgeInfo());
            g.new_edge(as2, as3, new ASEdgeInfo());
            g.new_edge(as3, as4, new ASEdgeInfo());
            g.new_edge(as1, as3, new ASEdgeInfo());
            g.new_edge(as5, as1, new ASEdgeInfo());

            using (var costMap = new ASCostMap(g, new ExperimentalCostFunction()))
            using (var calculator = new AShortestPathCalculator(g, as1, as4, costMap))
            {
                Print("AShortestPathCalculator AS1 -> AS4:", calculator.get_edge_route(), calculator.get_node_route(), names);
            }
            using (var calculator = new ExperimentalPathCalculator(g, as2, as4, new ExperimentalCostFunction()))
            {
                Print("ExperimentalPathCalculator AS2 -> AS4:", calculator.get_edge_route(), calculator.get_node_route(), names);
            }
            // AS5 has only its edge into AS1, so no route leads from AS1 to AS5, and the
            // calculator's error message is printed instead of routes.
            using (var calculator = new ExperimentalPathCalculator(g, as1, as5, new ExperimentalCostFunction()))
            {
                Console.WriteLine("ExperimentalPathCalculator AS1 -> AS5: " + calculator.ErrorMessage());
            }
        }
        // Printed only after the graph and all the calculators have been disposed.
        Console.WriteLine(reporter.Report());
    }

    private static void Print(string title, EdgeRoute edges, NodeRoute route, string[] names)
    {
        Console.WriteLine(title + " " + edges.Count + " edges");
        foreach (NodeAndDistance entry in route)
        {
            Console.WriteLine("  " + names[entry.n.index()] + " at distance " + entry.distance);
        }
    }
}
