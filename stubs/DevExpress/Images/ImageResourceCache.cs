// Stand-in for DevExpress.Images.ImageResourceCache (DevExpress' built-in image library, not
// available here): every image path gives a blank, transparent bitmap, sized from the "NNxNN" in
// its name (16x16 when it has none).
using System.Text.RegularExpressions;

namespace DevExpress.Images
{
    public class ImageResourceCache
    {
        public static ImageResourceCache Default { get; } = new();

        private readonly Dictionary<string, Image> _resimler = [];

        public Image GetImage(string path)
        {
            if (!_resimler.TryGetValue(path, out var resim))
            {
                var boyut = Regex.Match(path, @"(\d+)x(\d+)");
                resim = boyut.Success
                    ? new Bitmap(int.Parse(boyut.Groups[1].Value), int.Parse(boyut.Groups[2].Value))
                    : new Bitmap(16, 16);
                _resimler[path] = resim;
            }
            return resim;
        }
    }
}
