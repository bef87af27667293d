using System;
using System.Linq;
using System.Collections.Generic;
using com.evrivo.lib.parsers.csv.Interfaces;

namespace com.evrivo.lib.parsers.csv
{
	public static class ParserCSV
    {
		public static List<Dictionary<string, string>> Parse(string csv, string separatorLine = "\n", string separatorValue = ",", ICSVHeaderNormalizer iCSVHeaderNormalizer = null)
        {
			var dicos = new List<Dictionary<string, string>>();
			var lines = csv.Split(separatorLine).ToList();
			var headers = lines[0].Split(separatorValue).ToList();

			if (iCSVHeaderNormalizer != null)
				headers = headers.ConvertAll(h => iCSVHeaderNormalizer.Normalizer(h));

			// Keeps the unfiltered header list so each kept header can still find its original
			// column position after blanks are removed.
			var allHeaders = headers;
			headers = headers.Where(h => !string.IsNullOrEmpty(h)).ToList();
			lines.RemoveAt(0);

			lines.ForEach(l =>
			{
				// Only a fully empty line is skipped.
				if (l == string.Empty) return;
				var dico = new Dictionary<string, string>();
				var contents = l.Split(separatorValue).ToList();

				// IndexOf returns the first match, so a duplicated header always reads the first
				// such column. A value missing from a short row reads as empty.
				headers.ForEach(h => dico[h] = contents.ElementAtOrDefault(allHeaders.IndexOf(h)) ?? string.Empty);

				dicos.Add(dico);
			});
			
			return dicos;
		}
	}
}
