/*
 * Converts integers to Xamarin.Forms colours. A packed RGB value becomes a "#RRGGBB" string and
 * then a Color. A conclusion id from 1 to 6 picks one of six fixed colours, and any other id gives
 * black.
 */
using Xamarin.Forms;

namespace BralaNo.Mappers.Converters
{
    public static class ColorConverter
    {
        public static string IntToHexColor(int color)
        {
            // "X6" pads to at least six hex digits, so 255 gives "#0000FF".
            return "#" + color.ToString("X6").ToUpper();
        }

        public static Color IntToColor(this int color)
        {
            return Color.FromHex(IntToHexColor(color));
        }

        static Color Conclusion1 = Color.FromHex("#0072C5");
        static Color Conclusion2 = Color.FromHex("#00B451");
        static Color Conclusion3 = Color.FromHex("#FDFC03");
        static Color Conclusion4 = Color.FromHex("#FDC500");
        static Color Conclusion5 = Color.FromHex("#FD0100");
        static Color Conclusion6 = Color.FromHex("#C40001");

        /// <summary>
        /// Callers rely on ids 1 to 6; 0, negatives and anything above 6 all give black.
        /// </summary>
        public static Color ConclusionToColor(this int conclusion)
        {
            switch (conclusion)
            {
                case 1:
                    return Conclusion1;
                case 2:
                    return Conclusion2;
                case 3:
                    return Conclusion3;
                case 4:
                    return Conclusion4;
                case 5:
                    return Conclusion5;
                case 6:
                    return Conclusion6;
            }

            return Color.Black;
        }
    }
}
