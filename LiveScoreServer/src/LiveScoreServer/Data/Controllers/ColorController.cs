namespace LiveScoreServer.Data.Controllers
{
    /// <summary>
    /// Converts between System.Drawing colours (WinForms, settings) and WPF colours and brushes.
    /// HexConverter names no WPF type, so it also runs where WPF is missing.
    /// </summary>
    public static class ColorController
    {
        /// <summary>
        /// A vertical (90 degree) gradient from start to end; equal colours give a solid-looking brush.
        /// </summary>
        public static System.Windows.Media.LinearGradientBrush GetGradientBrush(System.Drawing.Color start, System.Drawing.Color end)
        {
            return new System.Windows.Media.LinearGradientBrush(GetWPFColor(start), GetWPFColor(end), 90);
        }

        public static System.Drawing.Color ConvertToColor(System.Windows.Media.Color color)
        {
            return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static System.Windows.Media.Color GetWPFColor(System.Drawing.Color color)
        {
            return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// The inverse of each of red, green and blue; alpha is kept.
        /// </summary>
        public static System.Windows.Media.Color InvertColor(System.Windows.Media.Color color)
        {
            return System.Windows.Media.Color.FromArgb(color.A, (byte)(255 - color.R), (byte)(255 - color.G), (byte)(255 - color.B));
        }

        /// <summary>
        /// "#RRGGBB", as ColorTranslator.FromHtml reads it back; alpha is dropped.
        /// </summary>
        public static string HexConverter(System.Drawing.Color color)
        {
            return "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }
    }
}
