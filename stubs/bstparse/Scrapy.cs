// Stand-in for the maker's bstparse library (not available): CSS selection on HTML, handed on to AngleSharp.
using AngleSharp.Dom;
using AngleSharp.Html.Parser;

namespace bstparse
{
    public static class Scrapy
    {
        public static SelectorNode Selector(string strHtml) => new SelectorNode(new HtmlParser().ParseDocument(strHtml ?? ""));
    }

    public class SelectorNode
    {
        private readonly IParentNode _node;

        public SelectorNode(IParentNode node) { _node = node; }

        /// <summary>First element matching the selector; a node without element when none matches.</summary>
        public SelectorNode css_single(string strCss) => new SelectorNode(_node?.QuerySelector(strCss));

        /// <summary>Attribute value, "" when the element or the attribute is missing.</summary>
        public string GetAttribute(string strName) => (_node as IElement)?.GetAttribute(strName) ?? "";
    }
}
