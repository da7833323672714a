// Stand-in for the search engine's word segmentation on s.taobao.com: the query is cut into words (longest word of
// data/search/words.tsv first, an unknown character alone, a run of letters or digits whole) and each result title
// shows the words it holds as <span class="H">word</span>, as the site marks the matched words.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace StandIn
{
    public static class SearchWords
    {
        /// <summary>The query's words, longest first.</summary>
        public static List<string> Terms(string dataDir, string query)
        {
            List<string> lexicon = TsvFile.Read(Path.Combine(dataDir, "search", "words.tsv")).Select(r => r["word"]).ToList();
            List<string> terms = new List<string>();
            string text = query ?? "";
            int p = 0;
            while (p < text.Length)
            {
                if (char.IsWhiteSpace(text[p]))
                {
                    p++;
                    continue;
                }
                string word = lexicon.Where(w => string.Compare(text, p, w, 0, w.Length, StringComparison.OrdinalIgnoreCase) == 0)
                    .OrderByDescending(w => w.Length).FirstOrDefault();
                int length = word != null ? word.Length : 1;
                if (word == null && text[p] < 128 && char.IsLetterOrDigit(text[p]))
                {
                    while (p + length < text.Length && text[p + length] < 128 && char.IsLetterOrDigit(text[p + length])) length++;
                }
                terms.Add(text.Substring(p, length));
                p += length;
            }
            return terms.Distinct(StringComparer.OrdinalIgnoreCase).OrderByDescending(t => t.Length).ToList();
        }

        /// <summary>The title as HTML with each place that holds one of the terms marked.</summary>
        public static string Highlight(string title, List<string> terms)
        {
            bool[] marked = new bool[title.Length];
            int[] ends = new int[title.Length];
            foreach (string term in terms)
            {
                for (int at = title.IndexOf(term, StringComparison.OrdinalIgnoreCase); at > -1; at = title.IndexOf(term, at + 1, StringComparison.OrdinalIgnoreCase))
                {
                    if (Enumerable.Range(at, term.Length).All(i => !marked[i]))
                    {
                        for (int i = at; i < at + term.Length; i++) marked[i] = true;
                        ends[at] = at + term.Length;
                    }
                }
            }
            StringBuilder html = new StringBuilder();
            for (int i = 0; i < title.Length; )
            {
                if (ends[i] > 0)
                {
                    html.Append("<span class=\"H\">").Append(Market.Html(title.Substring(i, ends[i] - i))).Append("</span>");
                    i = ends[i];
                }
                else
                {
                    html.Append(Market.Html(title[i].ToString()));
                    i++;
                }
            }
            return html.ToString();
        }
    }
}
