/*
 * Holds the main window's location and size and a splitter distance, captured from the live
 * controls and saved to or restored from a binary stream led by a version string.
 */
using System.IO;

namespace WM
{
    public class ClLayoutUnit
    {
        public const string version = "1.00";

        public Point formLocation { get; private set; }
        public Size formSize { get; private set; }
        public int splitterDistance { get; private set; }

        public ClLayoutUnit()
        {
            formLocation = new Point(-1, -1);
            formSize = new Size(820, 520);
            splitterDistance = 548;
        }

        public void setFormData(Form form)
        {
            formLocation = form.Location;
            formSize = form.Size;
        }

        public void setSplitData(SplitContainer split)
        {
            splitterDistance = split.SplitterDistance;
        }

        public void saveBinary(BinaryWriter writer)
        {
            // Written order is version, X, Y, width, height, splitter distance; loadBinary reads
            // in the same order, and both must change together.
            writer.Write(version);
            writer.Write(formLocation.X);
            writer.Write(formLocation.Y);
            writer.Write(formSize.Width);
            writer.Write(formSize.Height);
            writer.Write(splitterDistance);
        }

        public void loadBinary(BinaryReader reader)
        {
            var ver = reader.ReadString();
            // On a version mismatch nothing after the string is read and the current values stay,
            // defaults included.
            if (string.Equals(ver, version))
            {
                var locationX = reader.ReadInt32();
                var locationY = reader.ReadInt32();
                var sizeWidth = reader.ReadInt32();
                var sizeHeight = reader.ReadInt32();
                splitterDistance = reader.ReadInt32();
                formLocation = new Point(locationX, locationY);
                formSize = new Size(sizeWidth, sizeHeight);
            }
        }
    }
}
