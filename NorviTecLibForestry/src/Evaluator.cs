/*
 * Evaluates one named test function, "syrerel1xdt19", against the owning form's data and marks
 * every other name as unprocessed. It reads the fields dt12, dt13, dt14, dt18 and dt19 through
 * Validator.Evaluate, then looks up the form's Identifikace, MinPocty and MinPoctyMessage lists.
 * If the identification's unit is "ks", it checks that the count dt19 divided by the area dt18
 * lies within that key's min and max. The pars argument picks whether the result is a pass flag or
 * an error message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using NorviTec.Cls.Test;
using NorviTec.Cls;


namespace NorviTec.Lib.Forestry
{
    /// <summary>
    /// Handles the custom test function "syrerel1xdt19" for the owning form and leaves every other
    /// function name unprocessed.
    /// </summary>
    public class Evaluator : ITestEval
    {
        private DataForm ownerForm;

        public Evaluator(DataForm ownerForm)
        {
            this.ownerForm = ownerForm;
        }

        #region ITestEval Members

        /// <summary>
        /// Sets processed to true only for the recognised name; otherwise the caller gets an empty
        /// string and must evaluate the name another way.
        /// </summary>
        public string Evaluate(string source, string fn, string pars, out bool processed)
        {
            if (fn == "syrerel1xdt19")
            {
                processed = true;

                var dt18 = Validator.Evaluate(source, "f(dt18)", string.Empty);
                var dt19 = Validator.Evaluate(source, "f(dt19)", string.Empty);

                System.Diagnostics.Debug.WriteLine("dt18='" + dt18 + "'");
                System.Diagnostics.Debug.WriteLine("dt19='" + dt19 + "'");

                var dt12 = Validator.Evaluate(source, "f(dt12)", string.Empty);
                var dt13 = Validator.Evaluate(source, "f(dt13)", string.Empty);
                var dt14 = Validator.Evaluate(source, "f(dt14)", string.Empty);

                var requiredUnit = "ks";

                // An empty count passes at once, before any list is looked up.
                if (string.IsNullOrWhiteSpace(dt19))
                    return What(pars, "1", string.Empty);

                var identifikaceList = ownerForm.Lists.FirstOrDefault(x => x.ListID == "Identifikace");
                if (identifikaceList == null)
                {
                    // A missing list throws instead of failing the test, so the form must supply
                    // all three lists.
                    throw new ApplicationException("DataList Identifikace not found");
                }

                DataListRow identifikaceRow;

                if (!identifikaceList.ContainsKey(dt14, out identifikaceRow, true))
                {
                    return What(pars, "0", "Neexistující klic identifikace");
                }

                // Only identifications whose column 2 is "ks" are checked against density limits;
                // any other unit falls through to the pass at the end.
                if (identifikaceRow.GetValue(2) == requiredUnit)
                {
                    // Dots are removed only after the Identifikace lookup, which used the dotted
                    // form. For example, "3B" + "BK" + "A.b.1.A." gives the MinPocty key
                    // "3BBKAb1A".
                    dt14 = dt14.Replace(".", string.Empty);

                    string dataKey = dt12 + dt13 + dt14;

                    if (string.IsNullOrWhiteSpace(dataKey))
                    {
                        return What(pars, "0", "Není možné sestavit klíč");
                    }

                    var pocetMinList = ownerForm.Lists.FirstOrDefault(x => x.ListID == "MinPocty");
                    if (pocetMinList == null)
                    {
                        throw new ApplicationException("DataList MinPocty not found");
                    }

                    DataListRow pocetMinRow;
                    if (!pocetMinList.ContainsKey(dataKey, out pocetMinRow, true))
                    {
                        return What(pars, "0", "Neplatná kombinace SLT, dřevina a předmět příspevku.");
                    }

                    var pocetMinMessageList = ownerForm.Lists.FirstOrDefault(x => x.ListID == "MinPoctyMessage");
                    if (pocetMinMessageList == null)
                    {
                        throw new ApplicationException("DataList MinPoctyMessage not found");
                    }

                    DataListRow pocetMinMessageRow;
                    if (!pocetMinMessageList.ContainsKey(pocetMinRow.GetValue(3), out pocetMinMessageRow, true))
                    {
                        return What(pars, "0", "Neexistující chybove hlaseni");
                    }

                    System.Diagnostics.Debug.WriteLine("Test na min pocet");

                    // Columns 1 and 2 of the MinPocty row are min and max, and column 3 holds the
                    // message code. A value that fails to parse leaves 0.
                    double minPocet; double.TryParse(pocetMinRow.GetValue(1), out minPocet);
                    double maxPocet; double.TryParse(pocetMinRow.GetValue(2), out maxPocet);

                    double vymera, pocet;

                    double.TryParse(dt18, out vymera);
                    double.TryParse(dt19, out pocet);

                    // For example, 10000 ks on 1 ha gives 10000, which passes for 3BBKAb1A because
                    // it lies between 9000 and 11700.
                    double hustota = pocet / vymera;

                    System.Diagnostics.Debug.WriteLine("minPocet = " + minPocet);
                    System.Diagnostics.Debug.WriteLine("maxPocet = " + maxPocet);
                    System.Diagnostics.Debug.WriteLine("pocet = " + pocet);
                    System.Diagnostics.Debug.WriteLine("vymera = " + vymera);
                    System.Diagnostics.Debug.WriteLine("pocet/vymera = " + hustota);

                    // The check is written with negations so that a NaN density, such as 0/0 from
                    // empty fields, fails it.
                    if (!(hustota >= minPocet) || !(hustota <= maxPocet))
                    {
                        return What(pars, "0", pocetMinMessageRow.GetValue(1));
                    }
                }
            
                return What(pars, "1", string.Empty);
            }

            processed = false;
            return string.Empty;
        }

        /// <summary>
        /// When pars is "1", returns hodnota ("1" for pass, "0" for fail); otherwise returns the
        /// error text, which is empty on a pass.
        /// </summary>
        private string What(string pars, string hodnota, string chyba)
        {
            return pars == "1" ? hodnota : chyba;
        }

        #endregion

        
    }
}
