/*
 * Mutable marker of display text and colour, held by each registered unit.
 */
namespace WM
{
    public class ClMark
    {
        public string text { get; set; }
        public Color color { get; set; }

        public ClMark(string text, Color color)
        {
            this.text = text;
            this.color = color;
        }
    }
}
