using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace TimeCycle.Tests
{
   // Small time cycle files written by the tests themselves.
   static class TestFiles
   {
      // A data line of numbered fields, tab and space separated; floatColumn gets a fraction.
      public static string Line(int fields, int first, int floatColumn = -1)
      {
         // Line(3, 5, 1) gives "5 \t6.5 \t7": the first field is first and the rest count up.
         return string.Join(" \t", Enumerable.Range(first, fields).Select(v => v - first == floatColumn ? v + ".5" : v.ToString()));
      }

      public static string[] Section(string name, int lines, int fields, int first)
      {
         // A "//" header line followed by lines numbered first to first+lines−1; each line's first
         // field is its number.
         return new[] { "//////////////////////////////// " + name }.Concat(Enumerable.Range(first, lines).Select(f => Line(fields, f))).ToArray();
      }

      public static string Write(params string[] lines)
      {
         string path = Path.GetTempFileName();
         // Ends with CRLF so the last line is terminated like the others.
         File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n");
         return path;
      }

      // Runs action as on a machine whose language writes numbers with a decimal comma.
      public static void InCommaCulture(Action action)
      {
         CultureInfo culture = CultureInfo.CurrentCulture;
         // de-DE writes 1.5 as "1,5". The finally block restores the culture even when action
         // throws.
         CultureInfo.CurrentCulture = new CultureInfo("de-DE");
         try
         {
            action();
         }
         finally
         {
            CultureInfo.CurrentCulture = culture;
         }
      }

      public static string[] Fields(string line)
      {
         return line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
      }

      // The fields of each data line in a saved file.
      public static string[][] DataLines(string path)
      {
         // Blank lines and "//" lines are dropped, so section headers and comment lines are not
         // counted.
         return File.ReadAllLines(path).Where(l => l.Length != 0 && !l.StartsWith("//")).Select(Fields).ToArray();
      }
   }
}
