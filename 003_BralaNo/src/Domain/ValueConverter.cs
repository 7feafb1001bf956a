/*
 * Maps measured values to traffic-light colours and gauge positions. Limits gives each ValueType
 * three inclusive ranges, which GetColorByValueType checks in green, yellow, red order, falling
 * back to light gray. GetColorByDetailCode handles a text special case before that numeric lookup,
 * and GetColorByIndexOfEs maps small codes straight to colours. The two myocardium methods share
 * four bands over 0 to 100: one returns a gauge fraction, the other the UI band type, and both
 * throw outside that span.
 */
using BralaNo.UI.Controls;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace BralaNo.Domain
{
    public class ValueConverter
    {
        static Color GREEN = Color.FromHex("#ff44e842");
        static Color YELLOW = Color.FromHex("#fffff965");
        static Color RED = Color.FromHex("#fff34d45");

        public enum ValueType
        {
            Miocardium,
            Rhythm,
            Talternation,
            G1,
            G2,
            G3,
            G4,
            G5,
            G6,
            G7,
            G8,
            G9
        }

        /// <summary>
        /// Each range includes both ends, and the first matching range wins. Values in no range
        /// fall to light gray: G1 value 0 misses because green starts at 1, and Miocardium above
        /// 100 misses too. For G8, green and yellow are both -1 to -1, so -1 gives green and any
        /// value from 0 up gives red.
        /// </summary>
        public static Dictionary<ValueType, TypeLimits> Limits { get; } = new Dictionary<ValueType, TypeLimits>
        {
            {ValueType.Miocardium, new TypeLimits(new Range(0,13), new Range(14,36), new Range(37, 100))},
            {ValueType.Rhythm, new TypeLimits(new Range(0,49), new Range(50,79), new Range(80, int.MaxValue))},
            {ValueType.Talternation, new TypeLimits(new Range(0, 11), new Range(12, 20), new Range(21, int.MaxValue))},
            {ValueType.G1, new TypeLimits(new Range(1,5), new Range(6,11), new Range(12, int.MaxValue))},
            {ValueType.G2, new TypeLimits(new Range(1,3), new Range(4,6), new Range(7, int.MaxValue))},
            {ValueType.G3, new TypeLimits(new Range(0,0), new Range(1,6), new Range(7, int.MaxValue))},
            {ValueType.G4, new TypeLimits(new Range(0,0), new Range(1,6), new Range(7, int.MaxValue))},
            {ValueType.G5, new TypeLimits(new Range(0,0), new Range(1,1), new Range(2, int.MaxValue))},
            {ValueType.G6, new TypeLimits(new Range(0,0), new Range(1,6), new Range(7, int.MaxValue))},
            {ValueType.G7, new TypeLimits(new Range(0,0), new Range(1,3), new Range(4, int.MaxValue))},
            {ValueType.G8, new TypeLimits(new Range(-1,-1), new Range(-1,-1), new Range(0, int.MaxValue))},
            {ValueType.G9, new TypeLimits(new Range(1,3), new Range(4,6), new Range(7, int.MaxValue))}
        };

        public class TypeLimits
        {
            public TypeLimits(Range greenRange, Range yellowRange, Range redRange)
            {
                GreenRange = greenRange;
                YellowRange = yellowRange;
                RedRange = redRange;
            }

            public Range GreenRange { get; set; }
            public Range YellowRange { get; set; }
            public Range RedRange { get; set; }
        }

        public class Range
        {
            public Range(int min, int max)
            {
                Min = min;
                Max = max;
            }

            public int Min { get; set; }
            public int Max { get; set; }
        }

        /// <summary>
        /// Throws KeyNotFoundException for a type missing from Limits, though each enum member has
        /// an entry. For example, Rhythm 65 fails green 0 to 49, fits yellow 50 to 79 and returns
        /// YELLOW.
        /// </summary>
        public static Color GetColorByValueType(ValueType type, int value)
        {
            var typeLimits = Limits[type];

            if (FitsLimits(value, typeLimits.GreenRange.Min, typeLimits.GreenRange.Max))
            {
                return GREEN;
            }

            if (FitsLimits(value, typeLimits.YellowRange.Min, typeLimits.YellowRange.Max))
            {
                return YELLOW;
            }

            if (FitsLimits(value, typeLimits.RedRange.Min, typeLimits.RedRange.Max))
            {
                return RED;
            }

            return Color.LightGray;
        }

        /// <summary>
        /// Only codes 1 to 5 have colours: 1 is green, 2 and 4 are yellow, 3 and 5 are red, and
        /// anything else is light gray.
        /// </summary>
        public static Color GetColorByIndexOfEs(int value)
        {
            if (value == 1)
                return GREEN;

            if (value == 2 || value == 4)
                return YELLOW;

            if (value == 3 || value == 5)
                return RED;

            return Color.LightGray;
        }

        /// <summary>
        /// Gives green when code occurs inside "0SL", such as "0", "S", "SL" or "0SL". Any other
        /// code must parse as an integer or int.Parse throws. For example, G1 with "12" gives RED.
        /// </summary>
        public static Color GetColorByDetailCode(ValueType type, string code)
        {
            if (MatchPattern(code, "0SL"))
                return GREEN;

            return GetColorByValueType(type, int.Parse(code));
        }

        /// <summary>
        /// Each band covers a quarter of the scale: 0 to 14, 15 to 18, 19 to 23 and 24 to 100, and
        /// the value moves linearly within its band. For example, 17 gives 0.25 + (2/4) × 0.25 =
        /// 0.375. The first band divides by 15 and the last by 77, so 14 gives about 0.233 and 100
        /// about 0.997.
        /// </summary>
        public static float GetMyocardiumPercent(int myocardium)
        {
            if ( FitsLimits(myocardium,0,14))
            {
                return 0 + ((float)myocardium / 15) * 0.25f;
            }

            if (FitsLimits(myocardium,15,18))
            {
                return 0.25f + ((float)(myocardium - 15) / 4) * 0.25f;
            }

            if (FitsLimits(myocardium, 19, 23))
            {
                return 0.5f + ((float)(myocardium - 19) / 5) * 0.25f;
            }

            if (FitsLimits(myocardium, 24, 100))
            {
                return 0.75f + ((float)(myocardium - 24) / 77) * 0.25f;
            }

            // Reached for any negative value or any value above 100.
            throw new ArgumentException("Value is out of borders: " + myocardium);
        }
 
        /// <summary>
        /// Uses the same bands as GetMyocardiumPercent, so the band type matches the gauge quarter.
        /// These bands differ from the Miocardium entry in Limits. For example, 20 gives Pink here
        /// but YELLOW from GetColorByValueType.
        /// </summary>
        public static BralaNo.UI.Controls.ValueType GetMyocardiumTypeDynamics(int myocardium)
        {
            if (FitsLimits(myocardium, 0, 14))
            {
                return BralaNo.UI.Controls.ValueType.Green;
                
            }

            if (FitsLimits(myocardium, 15, 18))
            {
                return BralaNo.UI.Controls.ValueType.Yellow;
            }

            if (FitsLimits(myocardium, 19, 23))
            {
                return BralaNo.UI.Controls.ValueType.Pink;
            }

            if (FitsLimits(myocardium, 24, 100))
            {
                return BralaNo.UI.Controls.ValueType.Red;
            }

            throw new ArgumentException("Value is out of borders: " + myocardium);
        }

        /// <summary>
        /// Both bounds are inclusive.
        /// </summary>
        private static bool FitsLimits(int i, int low, int high)
        {
            return i >= low & i <= high;
        }

        /// <summary>
        /// int.Parse throws on text that is not an integer.
        /// </summary>
        private static bool FitsLimits(string i, int low, int high)
        {
            return FitsLimits(int.Parse(i), low, high);
        }

        /// <summary>
        /// Tests whether s lies inside pattern, not the reverse, so any substring of the pattern
        /// matches.
        /// </summary>
        private static bool MatchPattern(string s, string pattern)
        {
            return pattern.Contains(s);
        }
    }
}
