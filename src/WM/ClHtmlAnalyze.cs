/*
 * Parses an HTML string once into an HtmlAgilityPack tree and answers queries on it: the body's
 * visible text, the first element whose own text holds a string, elements by tag, and a CSS
 * selector path for a node. getNode finds a node, and buildCssSelector describes its place from
 * the root element down.
 */
using HtmlAgilityPack;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;

namespace WM
{
    public class ClHtmlAnalyze
    {
        /// <summary>
        /// property
        /// </summary>
        HtmlDocument document;

        /// <summary>
        /// constructor
        /// </summary>
        public ClHtmlAnalyze(string html, bool positionActive = false)
        {
            document = new HtmlDocument();
            document.LoadHtml(html);
        }

        /// <summary>
        /// HTMLの<body>タグの中の表示文字列を取得
        /// </summary>
        public string getInnerTextBody()
        {
            var bodyNode = document.DocumentNode.SelectSingleNode("//body");
            if (bodyNode == null) return string.Empty;
            return bodyNode.InnerText;
        }

        /// <summary>
        /// 指定文字列に関連するHTMLのノードを取得
        /// </summary>
        public HtmlNode getNode(string target)
        {
            // contains(text(), ...) turns the text() node set into a string, which under XPath 1.0
            // takes only the element's first text child, so text split by inner tags is not found;
            // the first matching element in document order is returned, or null.
            return document.DocumentNode.SelectSingleNode($"//*[contains(text(), {toXPathLiteral(target)})]");
        }

        /// <summary>
        /// 文字列をXPathのリテラルに変換
        /// </summary>
        private static string toXPathLiteral(string value)
        {
            value ??= string.Empty;
            if (!value.Contains('\'')) return $"'{value}'";
            if (!value.Contains('"')) return $"\"{value}\"";
            // XPath 1.0 literals have no escape, so a value with both quote kinds is split at each
            // apostrophe: it's "x" becomes concat('it', "'", 's "x"').
            return "concat('" + value.Replace("'", "', \"'\", '") + "')";
        }

        /// <summary>
        /// 全てのノードを取得
        /// </summary>
        public HtmlNodeCollection getNodes(string tagName)
        {
            return document.DocumentNode.SelectNodes($"//{tagName}"); // 例: //a (リンク), //img (画像), //div (ブロック)
        }

        /// <summary>
        /// 入力ノードからCSSセレクタを生成（複合的なもの）
        /// </summary>
        public string buildCssSelector(HtmlNode node)
        {
            string selector = "";

            // HTMLの要素を順番に調べる
            while (node != null && node.Name != "#document")
            {
                string part = node.Name; // div, span, li など

                // 兄弟要素が複数ある場合、順番を指定 (nth-of-type)
                var siblings = node.ParentNode?.ChildNodes.Where(n => n.Name == node.Name).ToList();
                if (siblings != null && siblings.Count > 1)
                {
                    int index = siblings.IndexOf(node) + 1; // CSSは1始まり
                    part += $":nth-of-type({index})"; 
                }

                // クラスやIDがあるならそれを優先
                string id = node.GetAttributeValue("id", string.Empty);
                string htmlClass = node.GetAttributeValue("class", string.Empty);
                if (!string.IsNullOrEmpty(id))
                {
                    part += $"#{id}"; // IDがある場合は "#class-id"
                }
                else if (!string.IsNullOrWhiteSpace(htmlClass))
                {
                    // Only the first class is used; any white space separates class names.
                    part += $".{htmlClass.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)[0]}"; // 最初のクラス名を使用
                }

                // 今の要素を先頭に追加し、親へ進む
                selector = part + (selector == "" ? "" : $" > {selector}");
                node = node.ParentNode;
            }
            return selector;
        }
    }
}
