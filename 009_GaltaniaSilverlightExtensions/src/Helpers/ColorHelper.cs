/*
 * Converts Colors to and from hex text and generates repeatable pseudo-random color sets.
 * FromHexString and IsValidColorString share one regex accepting an optional '#' followed by three
 * or four hex byte pairs. ToHexString writes uppercase RRGGBB for opaque colors and AARRGGBB
 * otherwise, which FromHexString reads back.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Media;

namespace Galtania.Silverlight.Extensions.Helpers
{
	public static class ColorHelper
	{
		public const byte Opaque = 255;

		/// <summary>
		/// Each repetition of group 1 is kept as a separate capture, so the captures give the byte
		/// pairs in order; only 6 or 8 digits match.
		/// </summary>
		static Regex hexRegex = new Regex("^#?([0-9a-f]{2}){3,4}$", RegexOptions.IgnoreCase);
		
		////---------------------------------------------------------------------------------

		public static byte ParseHexValue(string byteText)
		{
			byte result;
			// Unparseable text yields 0 instead of throwing.
			if ( !byte.TryParse( byteText, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out result ) )
				result = 0x00;
			return result;
		}

		////---------------------------------------------------------------------------------

		public static string ToHexString(this Color colorValue)
		{
			string result;

			// Alpha is omitted only when fully opaque: A=255, R=255, G=0, B=128 gives "#FF0080",
			// while A=128 gives "#80FF0080".
			if(colorValue.A == Opaque)
				result = string.Format("#{0:x02}{1:x02}{2:x02}", colorValue.R, colorValue.G, colorValue.B);
			else
				result = string.Format("#{0:x02}{1:x02}{2:x02}{3:x02}", colorValue.A, colorValue.R, colorValue.G, colorValue.B);

			return result.ToUpper();
		}
		////---------------------------------------------------------------------------------
		public static Color FromHexString(string colorText)
		{
			Color result;

			// A null colorText throws NullReferenceException here, not ArgumentException.
			colorText = colorText.Trim();
			Match match = hexRegex.Match( colorText );
			if ( !match.Success )
				throw new ArgumentException( "Invalid color text", "colorText" );

			// Four captures means AARRGGBB, so red starts at capture 1; "#80FF0080" gives A=0x80,
			// R=0xFF, G=0x00, B=0x80.
			bool hasAlpha = match.Groups[1].Captures.Count == 4;
			int index = hasAlpha ? 1 : 0;

			result = new Color()
			{
				A = (hasAlpha ? ParseHexValue(match.Groups[1].Captures[0].Value) : Opaque),
				R = ParseHexValue(match.Groups[1].Captures[index].Value),
				G = ParseHexValue(match.Groups[1].Captures[index + 1].Value),
                B = ParseHexValue(match.Groups[1].Captures[index + 2].Value)
			};

			return result;
		}

		////---------------------------------------------------------------------------------
		public static bool IsValidColorString(string colorText)
		{
			colorText = colorText.Trim();
			return hexRegex.IsMatch( colorText );
		}

		////---------------------------------------------------------------------------------
		public static Color[] CreateColors(int count)
		{
			// The fixed default seed makes repeated calls return the same colors.
			return CreateColors(count, 15);

		}

		////---------------------------------------------------------------------------------
		public static Color[] CreateColors(int count, int seed)
		{
			// A negative count is clamped so the result is an empty array.
			count = Math.Max(0, count);

			Color[] result = new Color[count];

			if(count > 0)
			{
				Random rand = new Random(seed);

				for(int index = 0; index < count; index++)
				{
					// Next(128) gives 0–127 and Next(127) gives 0–126, so the sum stays within
					// 0–253 and never wraps; summing two draws favours mid-range channel values.
					byte r = (byte)(rand.Next( 128 ) + rand.Next( 127 ) );
					byte g = (byte)(rand.Next( 128 ) + rand.Next( 127 ) );
					byte b = (byte)(rand.Next( 128 ) + rand.Next( 127 ) );
					result[index] = Color.FromArgb( Opaque, r, g, b );
				}
			}
			return result;
		}

	}
}
