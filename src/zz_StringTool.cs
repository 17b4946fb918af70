using System.Globalization;

namespace SPS
{
	/// <summary>
	/// Reads numbers written with either decimal separator.
	/// </summary>
	public class zz_StringTool
	{
		/// <summary>
		/// "1.5" and "1,5" both give 1.5, whatever the current culture.
		/// </summary>
		public static decimal GetDecimal(string text)
		{
			return decimal.Parse(text.Replace(',', '.'), CultureInfo.InvariantCulture);
		}
	}
}
