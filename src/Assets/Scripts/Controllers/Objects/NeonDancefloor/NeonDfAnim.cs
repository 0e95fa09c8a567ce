using System.Collections.Generic;

namespace Assets.Scripts.Controllers.Objects.NeonDancefloor
{
    /// <summary>
    /// One animation of the neon dance floor: its frames, each shown for Speed fixed ticks.
    /// </summary>
    public class NeonDfAnim
    {
        public List<NeonDfBox.LightEn[,]> Frames;
        public int Speed;
        public string Name { get; set; }

        public NeonDfAnim(List<NeonDfBox.LightEn[,]> frames, int speed)
        {
            Frames = frames;
            Speed = speed;
        }

        public NeonDfAnim(NeonDfBox.LightEn[,] frame, int speed)
        {
            Frames = new List<NeonDfBox.LightEn[,]> { frame };
            Speed = speed;
        }

        /// <summary>
        /// The text, upper-cased, scrolls in at the right edge of the floor and out at the left, one
        /// column a frame; its glyphs from NeonDfData.AllChars() stand side by side, each as wide as
        /// it is.
        /// </summary>
        public NeonDfAnim(string text, int speed)
        {
            Frames = ScrollText(text.ToUpper());
            Speed = speed;
        }

        private static List<NeonDfBox.LightEn[,]> ScrollText(string text)
        {
            var chars = NeonDfData.AllChars();
            var columns = new List<int>();
            var glyphs = new List<NeonDfBox.LightEn[,]>();
            foreach (var c in text)
            {
                var glyph = chars[c];
                for (var x = 0; x < glyph.GetLength(1); x++)
                {
                    glyphs.Add(glyph);
                    columns.Add(x);
                }
            }

            // The first frame shows the text's first column on the floor's last one, the last frame
            // its last column on the floor's first one.
            var size = NeonDancefloor.Size;
            var frames = new List<NeonDfBox.LightEn[,]>();
            for (var start = 1 - size; start < columns.Count; start++)
            {
                var frame = new NeonDfBox.LightEn[size, size];
                for (var x = 0; x < size; x++)
                {
                    var i = start + x;
                    if (i < 0 || i >= columns.Count)
                    {
                        continue;
                    }
                    for (var y = 0; y < size; y++)
                    {
                        frame[y, x] = glyphs[i][y, columns[i]];
                    }
                }
                frames.Add(frame);
            }
            return frames;
        }
    }
}
