/*
 * Two named validation functions for a data form are evaluated here. One checks that the
 * combination of SLT, species and identification key is allowed. The other checks a secondary
 * count against per-hectare minimum and maximum bounds. Both read field values through
 * Validator.Evaluate and look up rows in the owner form's "Identifikace" and "MinPocty" lists.
 * Each outcome goes through What, which returns either a pass/fail flag or an error message,
 * depending on pars.
 */
using NorviTec.Cls.Test;

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace NorviTec.Lib.Forestry
{
    public class F20190101Evaluator : NorviTec.Cls.Test.ITestEval
    {
        /// <summary>
        /// Form whose Lists collection supplies the lookup tables. It is set once by the
        /// constructor.
        /// </summary>
        private NorviTec.DataForm ownerForm;

        public F20190101Evaluator(NorviTec.DataForm ownerForm)
        {
            this.ownerForm = ownerForm;
        }

        #region ITestEval Members

        /// <summary>
        /// The function name is dispatched on fn. processed tells the caller whether this evaluator
        /// recognised fn, and pars is handed to What to choose between returning a flag or a
        /// message.
        /// </summary>
        public string Evaluate(string source, string fn, string pars, out bool processed)
        {
            string SLT = string.Empty;
            string Drevina = string.Empty;
            string IdentKlice = string.Empty;

            switch (fn)
            {
                case "povolenaKombinace":
                    {
                        processed = true;
                        SLT = Validator.Evaluate(source, "f(p3_SLT)", string.Empty);
                        Drevina = Validator.Evaluate(source, "f(p3_drevina)", string.Empty);
                        IdentKlice = Validator.Evaluate(source, "f(p3_identifikaceFP)", string.Empty);
                        // The composite key concatenates the three values and strips dots only
                        // from the identification part. For example, "3K" + "BK" + "1.2" gives
                        // "3KBK12".
                        string key = SLT + Drevina + IdentKlice.Replace(".", string.Empty);

                        DataList lstIdent = this.ownerForm.Lists.FirstOrDefault(x => x.ListID == "Identifikace");
                        if (lstIdent == null)
                            throw new ApplicationException("DataList Identifikace not found");

                        DataListRow row;
                        // The identification list is searched with the raw value, dots included,
                        // unlike the composite key.
                        if (!lstIdent.ContainsKey(IdentKlice, out row, true))
                            return What(pars, "0", "Neexistující klic identifikace");
                        // Column 5 of the identification row decides whether the combination must
                        // also appear in MinPocty. Any value other than "1" passes without that
                        // lookup.
                        if (row.GetValue(5) == "1")
                        {
                            DataList lst = this.ownerForm.Lists.FirstOrDefault(x => x.ListID == "MinPocty");
                            if (lst == null)
                                throw new ApplicationException("DataList MinPocty not found");

                            // Only the existence of the key matters here. The row it fills is not
                            // read.
                            if (!lst.ContainsKey(key, out row, true))
                                return What(pars, "0", "Není zvolena dřevina stanovištně vhodná na uvedeném SLT");
                        }
                        return What(pars, "1", string.Empty);
                    }

                case "p3_pocetTJ_sekundarni":
                    {
                        processed = true;
                        string pocPrimTJ = Validator.Evaluate(source, "f(p3_pocetTJ_primarni)", string.Empty);
                        string pocSekunTJ = Validator.Evaluate(source, "f(p3_pocetTJ_sekundarni)", string.Empty);
                        SLT = Validator.Evaluate(source, "f(p3_SLT)", string.Empty);
                        Drevina = Validator.Evaluate(source, "f(p3_drevina)", string.Empty);
                        IdentKlice = Validator.Evaluate(source, "f(p3_identifikaceFP)", string.Empty);
                        // An empty secondary count passes before any list is consulted.
                        if (string.IsNullOrWhiteSpace(pocSekunTJ))
                            return What(pars, "1", string.Empty);

                        DataList lstIdent = this.ownerForm.Lists.FirstOrDefault(x => x.ListID == "Identifikace");
                        if (lstIdent == null)
                            throw new ApplicationException("DataList Identifikace not found");

                        DataListRow rowIdent;
                        if (!lstIdent.ContainsKey(IdentKlice, out rowIdent, true))
                            return What(pars, "0", "Neexistující klic identifikace");
                        // Bounds are enforced only for identifications whose column 3 is "ks". All
                        // others pass.
                        if (rowIdent.GetValue(3) != "ks")
                            return What(pars, "1", string.Empty);

                        string key = SLT + Drevina + IdentKlice.Replace(".", string.Empty);
                        // The key is whitespace-only only when all three fields are blank or
                        // whitespace.
                        if (string.IsNullOrWhiteSpace(key))
                            return What(pars, "0", "Není možné sestavit klíč");

                        DataList lst = this.ownerForm.Lists.FirstOrDefault(x => x.ListID == "MinPocty");
                        if (lst == null)
                            throw new ApplicationException("DataList MinPocty not found");

                        DataListRow row;
                        if (lst.ContainsKey(key, out row, true))
                        {
                            decimal minPocet;
                            // A failed parse leaves the value at 0, so unparsable bounds, area or
                            // count behave as zero.
                            decimal.TryParse(row.GetValue(1), out minPocet);
                            decimal maxPocet;
                            decimal.TryParse(row.GetValue(2), out maxPocet);
                            decimal plocha;
                            decimal.TryParse(pocPrimTJ, out plocha);
                            decimal pocSekun;
                            decimal.TryParse(pocSekunTJ, out pocSekun);
                            // The bounds are per-area rates scaled by the area, and they are
                            // rounded inward. With a minimum of 2.5, a maximum of 4 and an area of
                            // 1.5, the minimum is ceil(3.75) = 4 and the maximum is floor(6) = 6.
                            // A count of 5 then passes, and 3 fails.
                            decimal minPocSekun = Math.Ceiling(minPocet * plocha);
                            decimal maxPocSekun = Math.Floor(maxPocet * plocha);

                            /* min neni nikdy vetsi nez max */
                            if (minPocSekun > maxPocSekun)
                                minPocSekun = maxPocSekun;

                            // A row with both rates at zero imposes no limit.
                            if (!(minPocet == 0 && maxPocet == 0))
                            {
                                if (!(pocSekun >= minPocSekun && pocSekun <= maxPocSekun))
                                {
                                    string err = string.Format("Pro plochu {0} ha je minimální počet {1} ks a maximální {2} ks. Opravte počet kusů.", plocha, minPocSekun, maxPocSekun);
                                    return What(pars, "0", err);
                                }
                            }
                        }

                        return What(pars, "1", string.Empty);
                    }
            }

            // Unrecognised function names fall through here, so another evaluator can handle them.
            processed = false;
            return string.Empty;
        }

        #endregion

        /// <summary>
        /// When pars is "1" the result is hodnota ("1" or "0"). Any other pars returns chyba, which
        /// is empty on success.
        /// </summary>
        private string What(string pars, string hodnota, string chyba)
        {
            if (pars == "1")
                return hodnota;
            else
                return chyba;
        }
    }
}
