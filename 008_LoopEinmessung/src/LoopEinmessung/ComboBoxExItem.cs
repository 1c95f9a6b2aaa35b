namespace LoopEinmessung
{
    /// <summary>
    /// An entry of a ComboBoxEx: its text and the index of its icon in the ImageList (-1 = no icon).
    /// </summary>
    public class ComboBoxExItem
    {
        public string Text;
        public int ImageIndex = -1;

        public ComboBoxExItem(string text, int imageIndex = -1)
        {
            Text = text;
            ImageIndex = imageIndex;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
