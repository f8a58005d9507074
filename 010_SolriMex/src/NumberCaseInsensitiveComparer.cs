/*
 * Case-insensitive comparer that compares two strings by numeric value when both are whole
 * numbers, so "9" sorts before "10".
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace SolriMex
{
	public class NumberCaseInsensitiveComparer : CaseInsensitiveComparer, IComparer
	{
		public NumberCaseInsensitiveComparer()
		{
		}

		/// <summary>
		/// This hides the base method, and because the class lists IComparer again, calls made
		/// through IComparer reach this version.
		/// </summary>
		public new int Compare(object x, object y)
		{       
			if (x is string && IsWholeNumber((string) x) && y is string &&
				IsWholeNumber((string) y))
			{
				return base.Compare(Convert.ToInt32(x), Convert.ToInt32(y));
			}
			else
			{
				return base.Compare(x, y);
			}
		}

		/// <summary>
		/// The regex rejects signs, spaces and any other non-digit, and TryParse rejects values
		/// beyond the int range. So "3000000000" is compared as text.
		/// </summary>
		private bool IsWholeNumber(string strNumber)
		{
			Regex objNotWholePattern = new Regex("[^0-9]");
			int intValue;
			return !objNotWholePattern.IsMatch(strNumber) && int.TryParse(strNumber, out intValue);
		}
	}
}
