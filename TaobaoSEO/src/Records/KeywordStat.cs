namespace Records
{
    /// <summary>
    /// Visits of one item through one search keyword, counted by the sort the visitor used
    /// (status 1 = comprehensive … 6 = price, 7-9 other sorts), against the item's total visits.
    /// </summary>
    public class KeywordStat
    {
        private string keyword;
        private string url;
        private int total;
        private readonly int[] statusCounts = new int[10];

        public string GetKeyword() { return keyword; }
        public void SetKeyword(string value) { keyword = value; }

        public string GetUrl() { return url; }
        public void SetUrl(string value) { url = value; }

        public int GetTotal() { return total; }
        public void SetTotal(int value) { total = value; }

        public int GetStatus1Count() { return statusCounts[1]; }
        public void SetStatus1Count(int value) { statusCounts[1] = value; }
        public int GetStatus2Count() { return statusCounts[2]; }
        public void SetStatus2Count(int value) { statusCounts[2] = value; }
        public int GetStatus3Count() { return statusCounts[3]; }
        public void SetStatus3Count(int value) { statusCounts[3] = value; }
        public int GetStatus4Count() { return statusCounts[4]; }
        public void SetStatus4Count(int value) { statusCounts[4] = value; }
        public int GetStatus5Count() { return statusCounts[5]; }
        public void SetStatus5Count(int value) { statusCounts[5] = value; }
        public int GetStatus6Count() { return statusCounts[6]; }
        public void SetStatus6Count(int value) { statusCounts[6] = value; }
        public int GetStatus7Count() { return statusCounts[7]; }
        public void SetStatus7Count(int value) { statusCounts[7] = value; }
        public int GetStatus8Count() { return statusCounts[8]; }
        public void SetStatus8Count(int value) { statusCounts[8] = value; }
        public int GetStatus9Count() { return statusCounts[9]; }
        public void SetStatus9Count(int value) { statusCounts[9] = value; }
    }
}
