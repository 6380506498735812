// Replacement for I2 Localization: the game's texts from its term table, Resources/I2Languages.csv
// (one row a term, one column a language; the header names the languages, the first is the start).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		static readonly List<string> languages;
		static readonly Dictionary<string, List<string>> terms = new Dictionary<string, List<string>>();
		static string current;

		static LocalizationManager()
		{
			string[] lines = File.ReadAllLines(Path.Combine(UnityEngine.Resources.folder, "I2Languages.csv"));
			languages = Cells(lines[0]).Skip(1).ToList();
			foreach (string line in lines.Skip(1).Where(l => l.Length > 0))
			{
				List<string> cells = Cells(line);
				terms[cells[0]] = cells.Skip(1).ToList();
			}
			current = languages[0];
		}

		/// <summary>One of the table's languages; setting another name changes nothing.</summary>
		public static string CurrentLanguage
		{
			get { return current; }
			set { if (languages.Contains(value)) current = value; }
		}

		/// <summary>The term's text in the current language; null for a term the table lacks.</summary>
		public static string GetTermTranslation(string term)
		{
			List<string> row;
			return term != null && terms.TryGetValue(term, out row) ? row[languages.IndexOf(current)] : null;
		}

		internal static void Reset() { current = languages[0]; }

		// Splits a CSV line; a quoted cell may hold commas and doubled quotes.
		static List<string> Cells(string line)
		{
			var cells = new List<string>();
			var cell = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"') cell.Append(line[++i]);
				else if (c == '"') quoted = !quoted;
				else if (c == ',' && !quoted)
				{
					cells.Add(cell.ToString());
					cell.Clear();
				}
				else cell.Append(c);
			}
			cells.Add(cell.ToString());
			return cells;
		}
	}
}
