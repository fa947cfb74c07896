/*
 * Restores encoded text by subtracting a fixed offset from each character, walking back to front,
 * then interns the result.
 */
namespace Dundas.Gauges.WinControl
{
	internal sealed class StringLookup
	{
		private StringLookup()
		{
		}

		internal static string DecodeString(string input)
		{
			char[] chars = input.ToCharArray();
			int start = chars.Length;

			while (start-- > 0)
			{
                int num = start;
				chars[num] = (char)(chars[num] - 5225);
			}

			return string.Intern(new string(chars));
		}
	}
}
