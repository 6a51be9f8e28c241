namespace NorviTec.Lib.Forestry {
    partial class SyrerelLists
    {
        /// <summary>
        /// Returns the message catalogue as text: a header line "Kod;Message", then one line per
        /// code in the form code;message. Code 0 has an empty message. Codes 1–3 differ only in the
        /// cited paragraph, and codes 4–5 state a 500 ks/ha ceiling.
        /// </summary>
        public static string ValidacniZpravy()
        {
            return @"Kod;Message
0;
1;Poměr uvedeného počtu (ks) a uvedené výměry (ha) je nižší než předepsaný minimální počet (př. 6 vyhl. č. 139/2004 Sb.) nebo vyšší než 1,3násobek předepsaného minimálního počtu (§ 7 odst. 4 NV č. 30/2014 Sb.)!
2;Poměr uvedeného počtu (ks) a uvedené výměry (ha) je nižší než předepsaný minimální počet (př. 6 vyhl. č. 139/2004 Sb.) nebo vyšší než 1,3násobek předepsaného minimálního počtu (§ 26 odst. 6 NV č. 30/2014 Sb.)!
3;Poměr uvedeného počtu (ks) a uvedené výměry (ha) je nižší než předepsaný minimální počet (př. 6 vyhl. č. 139/2004 Sb.) nebo vyšší než 1,3násobek předepsaného minimálního počtu (§ 25 odst. 3 NV č. 30/2014 Sb.)!
4;Poměr uvedeného počtu (ks) a uvedené výměry (ha) je vyšší než 500 ks/ha (§ 26 odst. 7 NV č. 30/2014 Sb.)!
5;Poměr uvedeného počtu (ks) a uvedené výměry (ha) je vyšší než 500 ks/ha (§ 8 odst. 6 NV č. 30/2014 Sb.)!
6;Neplatná kombinace SLT, dřevina a předmět příspevku.";
        }

        /// <summary>
        /// Returns the planting density limits for the A measures, keyed by SLT, species and
        /// identification without dots ("3B" + "BK" + "A.b.1.A." gives "3BBKAb1A"). Min and Max are
        /// in ks/ha, and Zprava is the ValidacniZpravy code shown when the density lies outside them.
        /// </summary>
        public static string MinPoctyA()
        {
            return @"Kod;Min;Max;Zprava
3BBKAb1A;9000;11700;1
3BSMAb2A;4000;5200;1
3BBKAc3A;0;500;5";
        }

        /// <summary>
        /// Returns the planting density limits for the B measures, in the same layout as MinPoctyA
        /// ("3B" + "BK" + "B.b.1.O." gives "3BBKBb1O").
        /// </summary>
        public static string MinPoctyB()
        {
            return @"Kod;Min;Max;Zprava
3BBKBb1O;9000;11700;2
3BSMBb2O;4000;5200;2
3BBKBc3O;0;500;4";
        }
     }
}
