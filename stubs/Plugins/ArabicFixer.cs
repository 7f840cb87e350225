// Stand-in of the ArabicSupport text-shaping plugin: Arabic letters to their contextual presentation
// forms (Unicode Arabic Presentation Forms-B, lam-alef ligatures), then reversed for left-to-right display.
using System;
using System.Text;

namespace ArabicSupport
{
	public static class ArabicFixer
	{
		// Number of presentation forms of U+0621..U+064A in Forms-B order (isolated, final, initial, medial):
		// 1 = non-joining, 2 = joins only to the letter before, 4 = joins on both sides, 0 = not in the block.
		const string FormCounts = "1222242424444422224444444400000" + "0444444422" + "4";
		static readonly int[] FormBase = new int[FormCounts.Length];

		static ArabicFixer()
		{
			int next = 0xFE80;
			for (int i = 0; i < FormCounts.Length; i++)
			{
				FormBase[i] = next;
				next += FormCounts[i] - '0';
			}
		}

		const char Lam = '\u0644', Tatweel = '\u0640';

		public static string Fix(string text)
		{
			if (string.IsNullOrEmpty(text)) return text;
			string[] lines = text.Split('\n');
			for (int i = 0; i < lines.Length; i++)
				lines[i] = Reverse(Shape(lines[i]));
			return string.Join("\n", lines);
		}

		static int Forms(char c)
		{
			if (c == Tatweel) return 4;
			return c >= '\u0621' && c <= '\u064A' ? FormCounts[c - 0x621] - '0' : 0;
		}

		// Harakat and the superscript alef do not break the joining of the letters around them.
		static bool IsMark(char c) { return (c >= '\u064B' && c <= '\u065F') || c == '\u0670'; }

		static bool IsAlefForLigature(char c) { return c == '\u0622' || c == '\u0623' || c == '\u0625' || c == '\u0627'; }

		static string Shape(string s)
		{
			StringBuilder sb = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				int forms = Forms(c);
				if (forms == 0 || c == Tatweel) { sb.Append(c); continue; }

				int p = i - 1;
				while (p >= 0 && IsMark(s[p])) p--;
				bool joinsBefore = p >= 0 && Forms(s[p]) == 4;
				int n = i + 1;
				while (n < s.Length && IsMark(s[n])) n++;
				bool joinsAfter = n < s.Length && Forms(s[n]) >= 2;

				if (c == Lam && n < s.Length && IsAlefForLigature(s[n]))
				{
					int lig = s[n] == '\u0622' ? 0xFEF5 : s[n] == '\u0623' ? 0xFEF7 : s[n] == '\u0625' ? 0xFEF9 : 0xFEFB;
					sb.Append((char)(lig + (joinsBefore ? 1 : 0)));
					sb.Append(s, i + 1, n - i - 1);	// marks between lam and alef
					i = n;
					continue;
				}

				int form = 0;	// isolated
				if (forms == 2 && joinsBefore) form = 1;
				else if (forms == 4) form = joinsBefore ? (joinsAfter ? 3 : 1) : (joinsAfter ? 2 : 0);
				sb.Append((char)(FormBase[c - 0x621] + form));
			}
			return sb.ToString();
		}

		static bool IsArabic(char c)
		{
			return (c >= '\u0600' && c <= '\u06FF' && !IsArabicDigit(c)) || (c >= '\uFB50' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFF');
		}

		static bool IsArabicDigit(char c) { return (c >= '\u0660' && c <= '\u0669') || (c >= '\u06F0' && c <= '\u06F9'); }

		// Letters and digits that are not Arabic keep their left-to-right order.
		static bool IsLeftToRight(char c) { return IsArabicDigit(c) || (char.IsLetterOrDigit(c) && !IsArabic(c)); }

		// The whole line reversed; runs of left-to-right text (with the spaces and signs between them)
		// turned back, and brackets outside them mirrored.
		static string Reverse(string s)
		{
			char[] a = s.ToCharArray();
			Array.Reverse(a);
			int i = 0;
			while (i < a.Length)
			{
				if (!IsLeftToRight(a[i]))
				{
					a[i] = Mirror(a[i]);
					i++;
					continue;
				}
				int end = i;
				for (int k = i + 1; k < a.Length && !IsArabic(a[k]); k++)
					if (IsLeftToRight(a[k])) end = k;
				Array.Reverse(a, i, end - i + 1);
				i = end + 1;
			}
			return new string(a);
		}

		static char Mirror(char c)
		{
			const string pairs = "()[]{}<>";
			int k = pairs.IndexOf(c);
			return k < 0 ? c : pairs[k ^ 1];
		}
	}
}
