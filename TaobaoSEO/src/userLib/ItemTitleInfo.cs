namespace userLib
{
    /// <summary>
    /// Title check of one item: bbCD "是"/"否" (title long enough), bbYK "是"/"否" (has single
    /// characters), bbbool "有" when another item has the same title.
    /// </summary>
    public class ItemTitleInfo
    {
        public string bbid;
        public string bbName;
        public string bbCD;
        public string bbYK;
        public string bbbool;
    }
}
