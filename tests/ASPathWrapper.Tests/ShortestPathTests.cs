/*
 * Runs both route calculators over one five-node graph whose first-built route is not the
 * cheapest. The tests check the routes found, a sink that cannot be reached and a sink equal to
 * the source. xUnit creates a new instance for every test, so the constructor builds a fresh graph
 * each time and no test sees another test's calculators.
 */
using ASPathWrapper;
using LEDAWrapper;
using Xunit;

public class ShortestPathTests
{
    // a -> b -> c -> d is found first; a -> c -> d is the cheaper route. x only leads into a.
    private readonly ASGraph g = new ASGraph();
    /// <summary>
    /// cd and ac are kept as fields because the expected cheapest route is exactly ac followed by
    /// cd.
    /// </summary>
    private readonly node a, b, c, d, x;
    private readonly edge cd, ac;

    public ShortestPathTests()
    {
        a = g.new_node(new ASNodeInfo());
        b = g.new_node(new ASNodeInfo());
        c = g.new_node(new ASNodeInfo());
        d = g.new_node(new ASNodeInfo());
        x = g.new_node(new ASNodeInfo());
        g.new_edge(a, b, new ASEdgeInfo());
        g.new_edge(b, c, new ASEdgeInfo());
        cd = g.new_edge(c, d, new ASEdgeInfo());
        ac = g.new_edge(a, c, new ASEdgeInfo());
        g.new_edge(x, a, new ASEdgeInfo());
    }

    /// <summary>
    /// Distances are cumulative from the source: 0 at a, 17 after ac and 34 after cd, so each of
    /// these two edges is expected to add 17.
    /// </summary>
    private void AssertCheapestRoute(EdgeRoute edges, NodeRoute nodes)
    {
        Assert.Equal(2, edges.Count);
        Assert.True(edges[0].op_Equality(ac) && edges[1].op_Equality(cd));
        Assert.Equal(3, nodes.Count);
        Assert.True(nodes[0].n.op_Equality(a) && nodes[1].n.op_Equality(c) && nodes[2].n.op_Equality(d));
        Assert.Equal(new[] { 0.0, 17.0, 34.0 }, new[] { nodes[0].distance, nodes[1].distance, nodes[2].distance });
    }

    [Fact]
    public void CostMapCalculatorFindsTheCheapestRoute()
    {
        using (var costMap = new ASCostMap(g, new ExperimentalCostFunction()))
        using (var calculator = new AShortestPathCalculator(g, a, d, costMap))
        {
            Assert.True(calculator.ok());
            AssertCheapestRoute(calculator.get_edge_route(), calculator.get_node_route());
            // Disposing the cost map here means the using blocks then dispose the calculator after
            // its map, and the map a second time. Neither step is expected to throw.
            costMap.Dispose();
        }
    }

    [Fact]
    public void CostFunctionCalculatorFindsTheCheapestRoute()
    {
        using (var calculator = new ExperimentalPathCalculator(g, a, d, new ExperimentalCostFunction()))
        {
            Assert.True(calculator.ok());
            AssertCheapestRoute(calculator.get_edge_route(), calculator.get_node_route());
        }
    }

    [Fact]
    public void UnreachableSinkGivesAnErrorAndEmptyRoutes()
    {
        // x has only its edge into a, so no route leads from a to x.
        using (var calculator = new ExperimentalPathCalculator(g, a, x, new ExperimentalCostFunction()))
        {
            Assert.False(calculator.ok());
            Assert.NotNull(calculator.ErrorMessage());
            Assert.Empty(calculator.get_edge_route());
            Assert.Empty(calculator.get_node_route());
        }
    }

    [Fact]
    public void SinkAtTheSourceGivesOneNodeAndNoEdge()
    {
        using (var calculator = new ExperimentalPathCalculator(g, b, b, new ExperimentalCostFunction()))
        {
            Assert.True(calculator.ok());
            Assert.Empty(calculator.get_edge_route());
            NodeAndDistance only = Assert.Single(calculator.get_node_route());
            Assert.True(only.n.op_Equality(b));
            Assert.Equal(0, only.distance);
        }
    }
}
