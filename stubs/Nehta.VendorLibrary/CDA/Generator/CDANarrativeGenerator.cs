// Stand-in for the NEHTA CDA library's narrative generator, written from the module's callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Nehta.VendorLibrary.CDA.Generator
{
    /// <summary>Builds the CDA narrative blocks (the content of a section's text element).</summary>
    public interface INarrativeGenerator
    {
        XElement CreateTable(string caption, string[] headers, IEnumerable<string[]> rows);

        /// <summary>Text with line breaks; boldRanges are (start, length) pairs in the text.</summary>
        XElement CreateParagraph(string caption, string text, List<Tuple<int, int>> boldRanges);
    }

    public class CDANarrativeGenerator : INarrativeGenerator
    {
        private static readonly XNamespace V = CDAGenerator.HL7Namespace;

        public XElement CreateTable(string caption, string[] headers, IEnumerable<string[]> rows)
        {
            return new XElement(V + "table", new XAttribute("border", "1"),
                caption == null ? null : new XElement(V + "caption", caption),
                new XElement(V + "thead", new XElement(V + "tr", headers.Select(h => new XElement(V + "th", h)))),
                new XElement(V + "tbody", rows.Select(r => new XElement(V + "tr", r.Select(c => new XElement(V + "td", Inline(c, null)))))));
        }

        public XElement CreateParagraph(string caption, string text, List<Tuple<int, int>> boldRanges)
        {
            return new XElement(V + "paragraph", caption == null ? null : new XElement(V + "caption", caption), Inline(text, boldRanges));
        }

        /// <summary>Text runs, content styleCode="Bold" for the bold ranges and br for each line break.</summary>
        private static List<XNode> Inline(string text, List<Tuple<int, int>> boldRanges)
        {
            var nodes = new List<XNode>();
            var run = new StringBuilder();
            var runBold = false;
            Action flush = () =>
            {
                if (run.Length > 0)
                    nodes.Add(runBold ? (XNode)new XElement(V + "content", new XAttribute("styleCode", "Bold"), run.ToString()) : new XText(run.ToString()));
                run.Clear();
            };
            text = text ?? string.Empty;
            for (int i = 0; i < text.Length; i++)
            {
                var c = text[i];
                if (c == '\n')
                {
                    flush();
                    nodes.Add(new XElement(V + "br"));
                    continue;
                }
                if (c == '\r' || !XmlConvert.IsXmlChar(c) && !char.IsSurrogate(c))
                    continue;
                var bold = boldRanges != null && boldRanges.Any(r => i >= r.Item1 && i < r.Item1 + r.Item2);
                if (bold != runBold)
                {
                    flush();
                    runBold = bold;
                }
                run.Append(c);
            }
            flush();
            return nodes;
        }
    }
}
