/*
 * Runs two named checks for a forestry data form. Each check reads field values from the source
 * through NorviTec.Validator and looks them up in the owner form's "Identifikace" and "MinPocty"
 * lists. Evaluate picks the check by function name, sets processed to say whether it handled that
 * name, and passes every outcome through What. What turns the outcome into either a pass/fail flag
 * or a message. A missing list throws ApplicationException instead of failing the check.
 */
using System;
using System.Linq;

using NorviTec.Cls;
using NorviTec.Cls.Test;

namespace NorviTec.Lib.Forestry
{
    public class F20181101Evaluator : ITestEval
    {
        /// <summary>
        /// Form whose Lists must hold "Identifikace" and, for some paths, "MinPocty"; it is
        /// searched on every call.
        /// </summary>
        private DataForm ownerForm;
        public F20181101Evaluator(DataForm ownerForm)
        {
            this.ownerForm = ownerForm;
        }
        public string Evaluate(string source, string fn, string pars, out bool processed)
        {
            string SLT = string.Empty;
            string D = string.Empty;
            string FP = string.Empty;
            DataListRow line = null;
            DataListRow line_min = null;
            string key;

            switch (fn)
            {
                case "povolenaKombinace":
                    processed = true;

                    SLT = NorviTec.Validator.Evaluate(source, "f(p3_SLT)", string.Empty);
                    D = NorviTec.Validator.Evaluate(source, "f(p3_drevina)", string.Empty);
                    FP = NorviTec.Validator.Evaluate(source, "f(p3_identifikaceFP)", string.Empty);
                    // Key for MinPocty is the plain concatenation with dots stripped from the
                    // identification only, e.g. SLT "1A", species "SM", identification "1.2" gives
                    // "1ASM12".
                    key = SLT + D + FP.Replace(".", string.Empty);

                    DataList listIden = ownerForm.Lists.FirstOrDefault(x => x.ListID == "Identifikace");
                    if (listIden == null)
                    {
                        throw new ApplicationException("DataList Identifikace not found");
                    }
                    // An unknown identification fails this check, with its message.
                    if (!listIden.ContainsKey(FP, out line, true))
                    {
                        return What(pars, "0", "Neexistující klic identifikace");
                    }

                    // Only an identification row whose column 5 is "1" needs its site/species
                    // combination listed in MinPocty; any other row passes at once.
                    if (line.GetValue(5) == "1")
                    {
                        DataList listMin = ownerForm.Lists.FirstOrDefault(x => x.ListID == "MinPocty");
                        if (listMin == null)
                        {
                            throw new ApplicationException("DataList MinPocty not found");
                        }

                        if (!listMin.ContainsKey(key, out line_min, true))
                        {
                            return What(pars, "0", "Není zvolena dřevina stanovištně vhodná na uvedeném SLT");
                        }
                    }

                    return What(pars, "1", string.Empty);
                case "p3_pocetTJ_sekundarni": // umělá obnova sazenice
                    processed = true;

                    string pocetTJ = NorviTec.Validator.Evaluate(source, "f(p3_pocetTJ_primarni)", string.Empty);
                    string pocetTJ_sec = NorviTec.Validator.Evaluate(source, "f(p3_pocetTJ_sekundarni)", string.Empty);

                    SLT = NorviTec.Validator.Evaluate(source, "f(p3_SLT)", string.Empty);
                    D = NorviTec.Validator.Evaluate(source, "f(p3_drevina)", string.Empty);
                    FP = NorviTec.Validator.Evaluate(source, "f(p3_identifikaceFP)", string.Empty);

                    // An empty secondary count passes without touching any list.
                    if (string.IsNullOrWhiteSpace(pocetTJ_sec))
                    {
                        return What(pars, "1", string.Empty);
                    }

                    DataList listIdentifikace = ownerForm.Lists.FirstOrDefault(x => x.ListID == "Identifikace");
                    if (listIdentifikace == null)
                    {
                        throw new ApplicationException("DataList Identifikace not found");
                    }
                    if (!listIdentifikace.ContainsKey(FP, out line, true))
                    {
                        return What(pars, "0", "Neexistující klic identifikace");
                    }

                    // The count range check applies only to identifications whose column 3 is
                    // "ks"; other units pass.
                    if (line.GetValue(3) == "ks")
                    {
                        key = SLT + D + FP.Replace(".", string.Empty);
                        // This can only be whitespace when all three field values are empty.
                        if (string.IsNullOrWhiteSpace(key))
                        {
                            return What(pars, "0", "Není možné sestavit klíč");
                        }

                        DataList listMin = ownerForm.Lists.FirstOrDefault(x => x.ListID == "MinPocty");
                        if (listMin == null)
                        {
                            throw new ApplicationException("DataList MinPocty not found");
                        }

                        // A key absent from MinPocty passes here, unlike in povolenaKombinace
                        // where it fails.
                        if (listMin.ContainsKey(key, out line_min, true))
                        {
                            decimal pocetKusuMin, pocetKusuMax_p, _pocetTJ, pocetTJ_ks;

                            // Unparsable text leaves the value at zero, and parsing follows the
                            // current culture.
                            Decimal.TryParse(line_min.GetValue(1), out pocetKusuMin); // # Pocet kusu MI
                            Decimal.TryParse(line_min.GetValue(2), out pocetKusuMax_p); // # Pocet kusu -15%

                            decimal.TryParse(pocetTJ, out _pocetTJ);
                            decimal.TryParse(pocetTJ_sec, out pocetTJ_ks);

                            // The minimum is rounded up and the maximum down, e.g. rates 2000.5
                            // and 1700 on 1.5 ha give 3001 and 2550.
                            decimal pocetKusuMinPlocha = Math.Ceiling(pocetKusuMin * _pocetTJ);
                            decimal pocetKusuMaxPlocha_mp = Math.Floor(pocetKusuMax_p * _pocetTJ);

                            // When rounding or the rates cross, the minimum is lowered to the
                            // maximum, so the example above accepts exactly 2550 pieces.
                            if (pocetKusuMinPlocha > pocetKusuMaxPlocha_mp)
                            {
                                pocetKusuMinPlocha = pocetKusuMaxPlocha_mp;
                            }

                            // Both rates zero means the row sets no limits, so no range is
                            // enforced.
                            if ((pocetKusuMin == 0) && (pocetKusuMax_p == 0))
                            {
                                // zhasneme
                            }
                            else
                            {
                                // Both bounds are inclusive; the message reports the area and the
                                // already adjusted bounds.
                                if (!((pocetTJ_ks >= pocetKusuMinPlocha) && (pocetTJ_ks <= pocetKusuMaxPlocha_mp)))
                                {
                                    string checkPocet = string.Format("Pro plochu {0} ha je minimální počet {1} ks a maximální {2} ks. Opravte počet kusů.", _pocetTJ, pocetKusuMinPlocha, pocetKusuMaxPlocha_mp);
                                    return What(pars, "0", checkPocet);
                                }
                            }
                        }
                    }

                    return What(pars, "1", string.Empty);
            }
            // Unknown function names leave the result empty so the caller can try another
            // evaluator.
            processed = false;
            return string.Empty;
        }

        /// <summary>
        /// With pars "1" the result is the flag ("1" pass, "0" fail); with any other pars it is the
        /// message, which is empty on a pass.
        /// </summary>
        string What(string pars, string hodnota, string chyba)
        {
            if (pars == "1")
            {
                return hodnota;
            }
            else
            {
                return chyba;
            }
        }
    }
}
