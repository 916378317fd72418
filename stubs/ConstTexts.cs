// Stand-in for the trading client's Torvano.Client.Framework.Utils.ConstTexts (the host, not rebuilt
// here): the client's dictionary of texts, read from ConstTexts.txt beside the built assemblies.
using System;
using System.Collections.Generic;
using System.IO;

namespace Torvano.Client.Framework.Utils
{
	public class ConstTexts
	{
		public static readonly ConstTexts Instance = new ConstTexts();

		private readonly Dictionary<string, string> m_Texts = new Dictionary<string, string>();

		private ConstTexts()
		{
			// "category|code|text" lines; '#' lines are comments.
			foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConstTexts.txt")))
			{
				string[] parts = line.Split(new[] { '|' }, 3);
				if (parts.Length == 3 && !line.StartsWith("#"))
				{
					m_Texts[parts[0] + "|" + parts[1]] = parts[2];
				}
			}
		}

		/// <summary>
		/// The text of entry code in category; "" when the dictionary has none.
		/// </summary>
		public string GetTextFor(int code, int category)
		{
			string text;
			return m_Texts.TryGetValue(category + "|" + code, out text) ? text : String.Empty;
		}
	}
}
