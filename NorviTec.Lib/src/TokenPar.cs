/*
 * Splits an argument string at top-level commas. Commas inside parentheses, double-quoted strings
 * or single-quoted strings do not split, and quote characters stay in the token.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace NorviTec {
  public class TokenPar {
    enum State {
      Normal,
      InString,
      InQuote
    }

    public static List<string> Tokenize(string pars) {
      List<string> tokens = new List<string>();
      StringBuilder currToken = new StringBuilder();
      State state = State.Normal;
      int bracketLvl = 0;

      // Example: a, f(b, c), "x,y" gives a, f(b, c) and "x,y". The comma after f( is at bracket
      // level 1, and the one inside the quotes is read in InString state.
      foreach(char c in pars) {
        switch(state) {
          case State.Normal:
            if(c == '\"')
              state = State.InString;
            if(c == '\'')
              state = State.InQuote;
            // The comma itself is dropped and the token is trimmed. An empty token between two
            // commas is kept, so a,,b gives three tokens.
            if(c == ',' && 0 == bracketLvl) {
              tokens.Add(currToken.ToString().Trim());
              currToken.Clear();
              continue;
            }
            if(c == '(')
              ++bracketLvl;
            if(c == ')')
              --bracketLvl;
            break;

          case State.InString:
            if(c == '"')
              state = State.Normal;
            break;

          case State.InQuote:
            if(c == '\'')
              state = State.Normal;
            break;
        }

        currToken.Append(c);
      }

      // Unbalanced parentheses are checked before unterminated quotes, so input with both problems
      // reports the bracket error.
      if(bracketLvl != 0) {
        throw new ApplicationException("[TKNP-001] - missing closing bracket: " + pars);
      }

      if(state != State.Normal) {
        throw new ApplicationException("[TKNP] - unterminated string: " + pars);
      }

      // A trailing empty token is dropped, so "a," gives one token and empty input gives an empty
      // list.
      var last = currToken.ToString().Trim();
      if(last.Length > 0) {
        tokens.Add(last);
      }

      return tokens;
    }
  }
}
