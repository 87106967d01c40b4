/*
 * Checks the graph wrapper's basic contracts. Nodes and edges come back in creation order with
 * matching indices, an AS graph returns the same info objects it was given, and arrays report the
 * graph they were made for. CPU time is also checked to be reported in a fixed text form. Several
 * tests call Dispose inside a using block, so each of those objects is disposed twice and the
 * second call is expected to be harmless.
 */
using System.Collections.Generic;
using ASPathWrapper;
using ASPathWrapper.Timing;
using LEDAWrapper;
using Xunit;

public class GraphTests
{
    [Fact]
    public void NodesAndEdgesComeBackInCreationOrder()
    {
        using (var g = new graph())
        {
            node a = g.new_node(), b = g.new_node(), c = g.new_node();
            edge ab = g.new_edge(a, b), ca = g.new_edge(c, a);

            node[] nodes = g.all_nodes();
            edge[] edges = g.all_edges();

            // Indices are positions in creation order starting at 0, so a, b and c get 0, 1 and 2.
            Assert.Equal(new[] { 0, 1, 2 }, new[] { nodes[0].index(), nodes[1].index(), nodes[2].index() });
            Assert.True(nodes[2].op_Equality(c));
            Assert.True(nodes[0].op_Inequality(b));
            Assert.Equal(2, edges.Length);
            Assert.True(edges[0].op_Equality(ab) && edges[1].op_Equality(ca));
            Assert.Equal(1, edges[1].index());
            // A default node value is nil, while a node returned by new_node is not.
            Assert.True(default(node).isnil());
            Assert.False(a.isnil());
            g.Dispose();
        }
    }

    [Fact]
    public void AsGraphKeepsInfoOfItsOwnNodesAndEdges()
    {
        using (var g = new ASGraph())
        {
            var aInfo = new ASNodeInfo();
            var bInfo = new ASNodeInfo();
            var abInfo = new ASEdgeInfo();
            var graphInfo = new ASGraphInfo();
            node a = g.new_node(aInfo), b = g.new_node(bInfo);
            edge ab = g.new_edge(a, b, abInfo);
            g.SetGraphInfo(graphInfo);

            Assert.Same(aInfo, g.get_node_info(g.all_nodes()[0]));
            Assert.Same(bInfo, g.get_node_info(b));
            Assert.Same(abInfo, g.get_edge_info(g.all_edges()[0]));
            Assert.Same(graphInfo, g.GetGraphInfo());

            // This node is added through the base graph type and so has no info attached, and
            // looking it up is expected to throw KeyNotFoundException rather than return null.
            node plain = ((graph)g).new_node();
            Assert.Throws<KeyNotFoundException>(() => g.get_node_info(plain));
            g.Dispose();
        }
    }

    [Fact]
    public void ArraysGiveTheirGraphBack()
    {
        using (var g = new graph())
        {
            g.new_edge(g.new_node(), g.new_node());
            var nodeArray = new node_array_double(g);
            var edgeArray = new edge_array_double(g);

            Assert.Same(g, nodeArray.get_graph());
            Assert.Same(g, edgeArray.get_graph());
            nodeArray.Dispose();
            nodeArray.Dispose();
            edgeArray.Dispose();
            edgeArray.Dispose();
        }
    }

    [Fact]
    public void CpuTimeIsReported()
    {
        var reporter = new TimeReporter();

        Assert.True(TimeReporter.CpuTime() > 0);
        // Accepts a whole or decimal number, with a point or a comma as the separator and an
        // optional negative exponent, followed by the text cpu time.
        Assert.Matches(@"^\d+([.,]\d+)?(E-\d+)? cpu time$", reporter.Report());
    }
}
