namespace TaobaoSEO.business
{
    /// <summary>
    /// A combo box entry: shown Text, bound Value.
    /// </summary>
    public class Item
    {
        public Item(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }

        public string Value { get; set; }
    }
}
