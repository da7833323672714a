using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace TaobaoSEO.business
{
    /// <summary>
    /// The search-page figure the gold-parameter workers store as words.doufuk: the fewest
    /// payers ("N人付款") among all listed items (h3.summary nodes); 0 when none shows a count.
    /// </summary>
    public static class getMoreArg
    {
        public static int getDouFuK(HtmlNodeCollection summaries)
        {
            int min = -1;
            if (summaries == null)
                return 0;
            foreach (HtmlNode node in summaries)
            {
                HtmlNode box = node.ParentNode == null ? node : (node.ParentNode.ParentNode ?? node.ParentNode);
                Match m = Regex.Match(box.InnerText, "([0-9.]+)(万)?人(付款|收货)");
                if (!m.Success)
                    continue;
                double n;
                if (!double.TryParse(m.Groups[1].Value, out n))
                    continue;
                int count = (int)(m.Groups[2].Value == "万" ? n * 10000 : n);
                if (min < 0 || count < min)
                    min = count;
            }
            return min < 0 ? 0 : min;
        }
    }
}
