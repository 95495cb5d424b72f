using System.Text;
using System.Text.Json;

namespace SOLRETOR.SELNOTIA.UI
{
    /// <summary>
    /// Settings of this program for the Windows user, kept in the user's local application data
    /// folder, since the program's own folder may not be writable.
    /// </summary>
    public class UIConfig
    {
        /// <summary>
        /// The printer terminal whose print jobs this machine prints; empty until one is chosen.
        /// </summary>
        public string TerminalAdi { get; set; } = string.Empty;

        private static string DosyaYolu => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "SOLRETOR", "SELNOTIA", "ui-config.json");

        /// <summary>
        /// A missing file gives the defaults.
        /// </summary>
        public static UIConfig Read()
        {
            if (!File.Exists(DosyaYolu))
            {
                return new UIConfig();
            }

            return JsonSerializer.Deserialize<UIConfig>(File.ReadAllText(DosyaYolu));
        }

        public void Kaydet()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(DosyaYolu));
            var json = JsonSerializer.Serialize(this, new JsonSerializerOptions { WriteIndented = true });
            File.WriteAllText(DosyaYolu, json, Encoding.UTF8);
        }
    }
}
