/*
 * One registered entry: an id, a title, a URL, texts to look for in the page, whether to click,
 * and a mark for display. It can be copied with an independent mark and saved to or loaded from a
 * binary record in a fixed field order.
 */
using System.IO;

namespace WM
{
    public class ClRegisterUnit
    {
        public const string version = "1.00";

        public string id;
        public string title;
        public string url;
        // ドキュメント内の検索文字列
        public string dateSearchText;
        // クリックしない場合はfalse
        public bool clickChecked;
        // ドキュメント内の検索文字列
        public string clickText;
        public ClMark mark;

        public ClRegisterUnit()
        {
            id = string.Empty;
            title = string.Empty;
            url = string.Empty;
            dateSearchText = string.Empty;
            clickChecked = false;
            clickText = string.Empty;
            mark = new ClMark("■", Color.Black);
        }

        public ClRegisterUnit(Guid guid)
        {
            // The id is the GUID in its default hyphenated string form.
            id = guid.ToString();
            title = string.Empty;
            url = string.Empty;
            dateSearchText = string.Empty;
            clickChecked = false;
            clickText = string.Empty;
            mark = new ClMark("■", Color.Black);
        }

        public ClRegisterUnit(ClRegisterUnit register)
        {
            id = register.id;
            title = register.title;
            url = register.url;
            dateSearchText = register.dateSearchText;
            clickChecked = register.clickChecked;
            clickText = register.clickText;
            // The copy gets its own mark, so changing its text or colour leaves the source unit's.
            mark = new ClMark(register.mark.text, register.mark.color);
        }

        public void saveUnitBinary(BinaryWriter writer)
        {
            // No version string is written. The record is these seven fields in this order
            // followed by the colour as A, R, G, B bytes, and loadUnitBinary must read the same
            // sequence.
            writer.Write(id);
            writer.Write(title);
            writer.Write(url);
            writer.Write(dateSearchText);
            writer.Write(clickChecked);
            writer.Write(clickText);
            writer.Write(mark.text);
            writer.Write(mark.color.A);
            writer.Write(mark.color.R);
            writer.Write(mark.color.G);
            writer.Write(mark.color.B);
        }

        public void loadUnitBinary(BinaryReader reader)
        {
            id = reader.ReadString();
            title = reader.ReadString();
            url = reader.ReadString();
            dateSearchText = reader.ReadString();
            clickChecked = reader.ReadBoolean();
            clickText = reader.ReadString();
            // Values go into the existing mark object, so the unit must already have one, as every
            // constructor provides.
            mark.text = reader.ReadString();
            // C# evaluates arguments left to right, so the four reads fill alpha, red, green and
            // blue in the order they were written.
            mark.color = Color.FromArgb(reader.ReadByte(), reader.ReadByte(), reader.ReadByte(), reader.ReadByte());
        }
    }
}
