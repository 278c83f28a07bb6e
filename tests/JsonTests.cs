using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json;
using Xunit;

namespace 破解会让电脑无限重启;

public class JsonTests
{
    // {"a":{"b":[1,{"c":2}]},"c":3}
    private sealed class Tree
    {
        internal readonly ContainerNode Root = new ContainerNode(JsonType.Object);
        internal readonly ContainerNode A = new ContainerNode(JsonType.Object);
        internal readonly ContainerNode B = new ContainerNode(JsonType.Array);
        internal readonly ContainerNode Inner = new ContainerNode(JsonType.Object);
        internal readonly JsonLiteral One = new JsonLiteral(1L, JsonType.Integer);
        internal readonly JsonLiteral Two = new JsonLiteral(2L, JsonType.Integer);
        internal readonly JsonLiteral Three = new JsonLiteral(3L, JsonType.Integer);
        internal readonly ElementNode PropA;
        internal readonly ElementNode PropB;
        internal readonly ElementNode InnerC;
        internal readonly ElementNode RootC;

        internal Tree()
        {
            // Adding in this order puts a before c at the root.
            Inner.Add(InnerC = new ElementNode("c", Two));
            B.Add(One);
            B.Add(Inner);
            A.Add(PropB = new ElementNode("b", B));
            Root.Add(PropA = new ElementNode("a", A));
            Root.Add(RootC = new ElementNode("c", Three));
        }
    }

    [Fact]
    public void NamedElementSelectorYieldsValuesOfMatchingPropertiesBelowEachNode()
    {
        Tree t = new Tree();

        // Depth-first, the nested "c" (2) comes before the root's "c" (3). Matches yield the
        // property values, not the property nodes.
        JsonContainer[] all = new NamedElementSelector("c").SelectElements(t.Root, new JsonContainer[] { t.Root }, new NodeContext()).ToArray();
        Assert.Equal(new JsonContainer[] { t.Two, t.Three }, all);

        // Starting from A leaves the root's "c" out.
        JsonContainer[] belowA = new NamedElementSelector("c").SelectElements(t.Root, new JsonContainer[] { t.A }, new NodeContext()).ToArray();
        Assert.Equal(new JsonContainer[] { t.Two }, belowA);

        Assert.Empty(new NamedElementSelector("x").SelectElements(t.Root, new JsonContainer[] { t.Root }, new NodeContext()));
    }

    [Fact]
    public void NamedElementSelectorWithNullNameYieldsEachItemAndEveryNonPropertyNode()
    {
        Tree t = new Tree();

        // B yields itself and its descendants except the property node InnerC; a literal start
        // yields just itself.
        JsonContainer[] result = new NamedElementSelector(null).SelectElements(t.Root, new JsonContainer[] { t.B, t.Three }, new NodeContext()).ToArray();

        Assert.Equal(new JsonContainer[] { t.B, t.One, t.Inner, t.Two, t.Three }, result);
    }

    [Fact]
    public void JsonTokenHelpersSortTokensIntoStartEndAndPrimitive()
    {
        foreach (JsonToken token in Enum.GetValues<JsonToken>())
        {
            // Constructor tokens count as start and end tokens.
            Assert.Equal(token is JsonToken.StartObject or JsonToken.StartArray or JsonToken.StartConstructor, JsonTokenHelpers.IsStartToken(token));
            Assert.Equal(token is JsonToken.EndObject or JsonToken.EndArray or JsonToken.EndConstructor, JsonTokenHelpers.IsEndToken(token));
            // Date and Bytes count as primitive. PropertyName, Comment, Raw and None fall in none
            // of the groups.
            Assert.Equal(token is JsonToken.Integer or JsonToken.Float or JsonToken.String or JsonToken.Boolean or JsonToken.Null
                or JsonToken.Undefined or JsonToken.Date or JsonToken.Bytes, JsonTokenHelpers.IsPrimitiveToken(token));
        }
    }

    [Fact]
    public void GetNextValueWalksDepthFirstAndStaysBelowTheOriginalParent()
    {
        Tree t = new Tree();
        var walk = new System.Collections.Generic.List<JsonContainer>();
        JsonContainer value = t.B;
        // The walk gives One, Inner, InnerC, Two, then null at B's end rather than moving on to
        // RootC.
        while ((value = ElementFilter.GetNextValue(t.B, value as ContainerNode, value)) != null)
        {
            walk.Add(value);
        }

        Assert.Equal(new JsonContainer[] { t.One, t.Inner, t.InnerC, t.Two }, walk);
        // From Two with Root as the bound, the walk climbs out of Inner, B and A to RootC.
        Assert.Same(t.RootC, ElementFilter.GetNextValue(t.Root, null, t.Two));
        Assert.Null(ElementFilter.GetNextValue(t.Three, null, t.Three));
        // Three is the last node under Root, so nothing follows.
        Assert.Null(ElementFilter.GetNextValue(t.Root, null, t.Three));
        Assert.Null(ElementFilter.GetNextValue(t.A, new ContainerNode(JsonType.Array), t.A));
    }

    [Fact]
    public void PathJoinsPropertyNamesAndIndexes()
    {
        Tree t = new Tree();
        JsonConstructor date = new JsonConstructor("Date");
        JsonLiteral argument = new JsonLiteral(0L, JsonType.Integer);
        date.Add(argument);
        t.Inner.Add(new ElementNode("d", date));

        // The root has an empty path.
        Assert.Equal(string.Empty, t.Root.GetPath());
        Assert.Equal("a", t.PropA.GetPath());
        // A container's path is its property's name.
        Assert.Equal("a", t.A.GetPath());
        Assert.Equal("a.b[0]", t.One.GetPath());
        Assert.Equal("a.b[1].c", t.Two.GetPath());
        // Constructor arguments are indexed like array items.
        Assert.Equal("a.b[1].d[0]", argument.GetPath());
        Assert.Equal("c", t.Three.GetPath());
    }

    [Fact]
    public void XmlDeclarationNodeReadsAndWritesThroughToTheDeclaration()
    {
        XDeclaration declaration = new XDeclaration("1.0", "utf-8", "yes");
        XmlDeclarationNode node = new XmlDeclarationNode(declaration);

        Assert.Equal(XmlNodeType.XmlDeclaration, node.NodeType);
        Assert.Equal("1.0", node.Version);
        Assert.Equal("utf-8", node.Encoding);
        Assert.Equal("yes", node.Standalone);

        // The setters write through to the wrapped declaration, and Version is left as it was.
        node.Encoding = "utf-16";
        node.Standalone = "no";

        Assert.Equal("utf-16", declaration.Encoding);
        Assert.Equal("no", declaration.Standalone);
        Assert.Equal("1.0", declaration.Version);
    }
}
