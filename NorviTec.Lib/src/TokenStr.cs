/*
 * Breaks text into lines that fit a width when drawn with PdfSharp. Each GetLine call measures
 * whole words, returns one line and removes it from the front of the text through the ref
 * parameter.
 */
using System;
using PdfSharp.Drawing;

namespace NorviTec
{
  public class TokenStr
  {
    internal static string GetLine(XGraphics gr, XFont f, ref string value, float maxWidth, double charWidth)
    {
      if (string.IsNullOrEmpty(value)) return string.Empty;
      value = value.Replace(Environment.NewLine, "\n");
      value = value.TrimEnd(new char[] { '\n', ' ', '\t' });
      if (string.IsNullOrWhiteSpace(value)) return string.Empty;

      value = value.Trim();
      char[] chars = new char[] { ' ', '\t', '\n' };
      string line = string.Empty;
      string tokenOriginal;
      bool overflow = false;
      char charEnd = ' ';
      // Example: for "alpha beta gamma" where only "alpha beta" fits, the result is "alpha beta"
      // and value is left as "gamma".
      while (true) {
        if (string.IsNullOrWhiteSpace(value)) break;

        int idx = value.IndexOfAny(chars);
        // The last word has no separator after it; it is taken whole like any other token.
        if (idx < 0) idx = value.Length;
        char prevCharEnd = charEnd;
        charEnd = idx < value.Length ? value[idx] : ' ';

        if (charEnd == ' ' || charEnd == '\t' || charEnd == '\n') {
          tokenOriginal = value.Substring(0, idx);
        } else {
          tokenOriginal = value.Substring(0, idx + 1);
        }
        if ((!string.IsNullOrEmpty(line))) {
          // Puts back the separator that came before this token, so runs of spaces or tabs between
          // words keep their original form.
          if (prevCharEnd == ' ' || prevCharEnd == '\t') tokenOriginal = prevCharEnd.ToString() + tokenOriginal;
        }

        var size = gr.MeasureString(line + tokenOriginal, f);
        if (size.Width > maxWidth) {
          overflow = true;
          break;
        }
        line += tokenOriginal;

        if (charEnd == '\n') {
          value = value.Substring(idx + 1); // odstranit do nového odstavce
          return line;
        }

        if (idx >= value.Length - 1) {
          value = string.Empty;
        } else {
          value = value.Substring(idx + 1);
        }
      }

      // A first word wider than maxWidth is split by characters: as many as fit move from value to
      // line. If not even one fits, the result is empty and value is unchanged.
      if (overflow && string.IsNullOrWhiteSpace(line)) { // 1 slovo je široce moc
        foreach (var c in value) {
          if (gr.MeasureString(line + c.ToString(), f).Width > maxWidth) {
            break;
          }

          line += c.ToString();
          value = value.Remove(0, 1);
        }
      }

      return line;
    }
  }
}
