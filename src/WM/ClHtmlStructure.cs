/*
 * Builds a tree of HTML documents: a root page and the documents embedded in it through iframe or
 * object elements. Each node keeps its HTML and a JavaScript expression that reaches its document
 * from the top-level document. Children are attached with addChild, and sortRecursivelyChildren
 * orders them by their position in the parent, which sets the order the recursive searches visit
 * them in. Text queries pass the stored HTML to ClHtmlAnalyze, reparsing it on every call. The
 * regex searches run against the body text of one node or of its whole subtree.
 */
using System.Text.RegularExpressions;
using System.Collections.Immutable;

namespace WM
{
    public class ClHtmlStructure
    {
        public enum DocumentTag
        {
            Iframe,
            Object,
        }

        /// <summary>
        /// Tag names used in querySelectorAll for each DocumentTag; a tag with no entry here would
        /// make the child constructor and getChildDocumentAccessScript throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<DocumentTag, string> childTagDictionary = new Dictionary<DocumentTag, string>
        {
            {DocumentTag.Iframe, "iframe" },
            { DocumentTag.Object, "object" },
        };

        /// <summary>
        /// constant
        /// </summary>
        public const string DocumentRootString = "document";

        /// <summary>
        /// Template appended to a parent's access script; __Tag__ and __Index__ are replaced by the
        /// tag name and the zero-based index among matching elements.
        /// </summary>
        private const string DocumentChildString = ".querySelectorAll('__Tag__')[__Index__].contentDocument";
        private const string TagReplaceString = "__Tag__";
        private const string IndexReplaceString = "__Index__";

        /// <summary>
        /// property
        /// </summary>
        public string html { get; private set; }
        public List<ClHtmlStructure> children { get; private set; }

        public ClHtmlStructure? parent { get; private set; }
        /// <summary>
        /// Position of the embedding element within the parent; used only to order siblings in
        /// sortChildren.
        /// </summary>
        public int parentPosition { get; private set; }

        public string documentAccessScript { get; private set; }

        /// <summary>
        /// constructor
        /// </summary>
        public ClHtmlStructure(string html)
        {
            this.html = html;
            children = new List<ClHtmlStructure>();
            parent = null;
            parentPosition = 0;
            documentAccessScript = DocumentRootString;
        }

        /// <summary>
        /// constructor
        /// </summary>
        private ClHtmlStructure(string html, ClHtmlStructure? parent, int parentPosition, DocumentTag tag, int childIndex = 0)
        {
            this.html = html;
            children = new List<ClHtmlStructure>();
            this.parent = parent;
            this.parentPosition = parentPosition;

            var script = DocumentChildString;
            var tagString = childTagDictionary[tag];
            script = script.Replace(TagReplaceString, tagString);
            script = script.Replace(IndexReplaceString, childIndex.ToString());
            // Example: a child made with Iframe and index 1 under the root gets
            // document.querySelectorAll('iframe')[1].contentDocument, and a grandchild extends
            // that string further.
            documentAccessScript = $"{parent.documentAccessScript}{script}";
        }

        public static ImmutableDictionary<DocumentTag, string> getChildTagDictionary()
        {
            // Returns a copy so callers cannot change the shared static map.
            return childTagDictionary.ToImmutableDictionary();
        }

        public ClHtmlStructure addChild(string html, int position, DocumentTag tag, int childIndex = 0)
        {
            var child = new ClHtmlStructure(html, this, position, tag, childIndex);
            children.Add(child);
            return child;
        }

        private void sortChildren()
        {
            // List.Sort is not stable, so children with equal positions may end up in any order.
            children.Sort((a, b) => a.parentPosition.CompareTo(b.parentPosition));
        }

        public void sortRecursivelyChildren()
        {
            sortChildren();
            foreach (var child in children)
            {
                child.sortRecursivelyChildren();
            }
        }

        public string getChildDocumentAccessScript(DocumentTag tag, int childIndex = 0)
        {
            var script = documentAccessScript;
            var tagString = childTagDictionary[tag];
            var childString = DocumentChildString.Replace(TagReplaceString, tagString);
            // Gives the same string addChild would give a child with this tag and index, without
            // creating the child.
            return $"{script}{childString}".Replace(IndexReplaceString, childIndex.ToString());
        }

        public string getHtmlInnerText()
        {
            var analyze = new ClHtmlAnalyze(html);
            return analyze.getInnerTextBody();
        }

        public bool containsText(string target)
        {
            var analyze = new ClHtmlAnalyze(html);
            var node = analyze.getNode(target);
            if (node == null) return false;
            return true;
        }

        public string getSelector(string target)
        {
            var analyze = new ClHtmlAnalyze(html);
            var node = analyze.getNode(target);
            // 見つからなかったら文字列を空に設定、見つかったらCSSセレクタ文字列を設定
            if (node == null) return string.Empty;
            return analyze.buildCssSelector(node);
        }

        public Match getMatchRegex(string pattern, string? slicer = null)
        {
            var text = getHtmlInnerText();
            int slicerIndex = 0;
            if (!string.IsNullOrEmpty(slicer))
            {
                slicerIndex = text.IndexOf(slicer);
                if (slicerIndex < 0) return Match.Empty;
            }
            // The search starts at the first occurrence of slicer, which is itself included, so
            // Match.Index counts from there: for text 'a 1 b 2', slicer 'b' and pattern \d+ the
            // match is '2' at index 2.
            return Regex.Match(text.Substring(slicerIndex), pattern);
        }

        public Match getMatchRecursivelyRegex(string pattern, string? slicer = null)
        {
            var match = getMatchRegex(pattern, slicer);
            if (match.Success) return match; // 一致する結果が見つかったら終了
            // Pre-order depth-first: this node first, then each child subtree in list order; the
            // first successful match wins.
            foreach (var child in children)
            {
                match = child.getMatchRecursivelyRegex(pattern, slicer);
                if (match.Success) return match;
            }
            return Match.Empty;
        }

        public List<Match> getMatchesRegex(string pattern)
        {
            var text = getHtmlInnerText();
            var matches = Regex.Matches(text, pattern);
            return matches.Cast<Match>().ToList();
        }

        public List<Match> getMatchesRecursivelyRegex(string pattern)
        {
            var matches = getMatchesRegex(pattern);
            foreach (var child in children)
            {
                var childMatches = child.getMatchesRecursivelyRegex(pattern);
                // Results are collected in pre-order: this node's matches, then each child's whole
                // subtree in turn.
                matches.AddRange(childMatches);
            }
            return matches;
        }
    }
}
