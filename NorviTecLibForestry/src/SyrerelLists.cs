/*
 * Supplies fixed lookup tables as text. Each public static method builds one string from literals
 * and returns it, with no parameters, no shared state and no required call order. Every table uses
 * the same layout: rows are separated by "\r\n", the first row names the columns, and fields
 * within a row are separated by ";". A single reader that splits first on line breaks and then on
 * semicolons can therefore turn any of them into rows. Three tables pair a code with a unit, a
 * number and a set of 0/1 flag columns. The others map a code to a text, except one single-column
 * code list.
 */
using System.Windows.Forms;

namespace NorviTec.Lib.Forestry
{
    internal partial class SyrerelLists
    {
        #region Tabulky s daty pro výpočty

        /// <summary>
        /// Returns the table of codes starting with "A.", as a header plus one row per code. Each
        /// row has 16 fields: Kod, Popis, Jednotka, Hodnota, then twelve flag columns whose headers
        /// are bare numbers in the order 8, 9, 10, 11, 6, 12, 13, 14, 16, 17, 18, 19. That order is
        /// not ascending and differs from the other two flag tables, so a reader must find a flag
        /// by its header text rather than by its position.
        /// </summary>
        public static string IdentifikaceA()
        {
            // Worked example: splitting the "A.e.1.A." row on ";" gives index 2 = "km", index 3 =
            // "70000", and indexes 4 to 15 = 1,1,1,1,0,1,1,1,1,0,0,1. So the column headed "17"
            // holds 0, "18" holds 0 and "19" holds 1. Popis texts contain commas but never
            // semicolons, so splitting on ";" alone keeps each description whole. Every code ends
            // with a dot, so splitting a Kod on "." yields an empty last part. The column headed
            // "6" is 0 in every row, and Hodnota values have no decimal or thousands separator.
            return "Kod;Popis;Jednotka;Hodnota;8;9;10;11;6;12;13;14;16;17;18;19" +
                "\r\nA.a.1.A.;přir.obn., dřMZ, pásmoA;ha;15000;1;1;1;1;0;1;1;1;1;0;1;0" +
                "\r\nA.a.1.B.;přir.obn., dřMZ, pásmoB;ha;15000;1;1;1;1;0;1;1;1;1;0;1;0" +
                "\r\nA.a.2.A.;přir.obn., dřZPV, pásmoA;ha;10000;1;1;1;1;0;1;1;1;1;0;1;0" +
                "\r\nA.a.2.B.;přir.obn., dřZPV, pásmoB;ha;10000;1;1;1;1;0;1;1;1;1;0;1;0" +
                "\r\nA.b.1.A.;um.obn.prv., dřMZ, pásmoA;ks;12;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nA.b.1.B.;um.obn.prv., dřMZ, pásmoB;ks;12;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nA.b.2.A.;um.obn.prv., dřZPV, pásmoA;ks;8;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nA.b.2.B.;um.obn.prv., dřZPV, pásmoB;ks;8;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nA.c.1.A.;um.obn.op., dřMZ, sazen., pásmoA;ks;9;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nA.c.1.B.;um.obn.op., dřMZ, sazen., pásmoB;ks;9;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nA.c.2.A.;um.obn.op., dřMZ, poloodr., pásmoA;ks;30;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nA.c.2.B.;um.obn.op., dřMZ, poloodr., pásmoB;ks;30;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nA.c.3.A.;um.obn.op., dřMZ, odrost., pásmoA;ks;40;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nA.c.3.B.;um.obn.op., dřMZ, odrost., pásmoB;ks;40;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nA.c.4.A.;um.obn.op., dřZPV, sazen., pásmoA;ks;7;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nA.c.4.B.;um.obn.op., dřZPV, sazen., pásmoB;ks;7;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nA.d.1.A.;ochrana-buřeň, pásmoA;ha;4500;1;1;1;1;0;0;0;1;1;1;1;0" +
                "\r\nA.d.1.B.;ochrana-buřeň, pásmoB;ha;4000;1;1;1;1;0;0;0;1;1;1;1;0" +
                "\r\nA.d.2.A.;ochrana-zvěř, pásmoA;ha;3500;1;1;1;1;0;0;0;1;1;1;1;0" +
                "\r\nA.d.2.B.;ochrana-zvěř, pásmoB;ha;2500;1;1;1;1;0;0;0;1;1;1;1;0" +
                "\r\nA.d.3.A.;ochrana-klikoroh, pásmoA;ha;1000;1;1;1;1;0;0;0;1;1;1;1;0" +
                "\r\nA.d.3.B.;ochrana-klikoroh, pásmoB;ha;700;1;1;1;1;0;0;0;1;1;1;1;0" +
                "\r\nA.d.4.A.;ochrana-myšovití, pásmoA;ha;2500;1;1;1;1;0;0;0;1;1;1;1;0" +
                "\r\nA.d.4.B.;ochrana-myšovití, pásmoB;ha;2000;1;1;1;1;0;0;0;1;1;1;1;0" +
                "\r\nA.e.1.A.;oplocenka, pásmoA;km;70000;1;1;1;1;0;1;1;1;1;0;0;1" +
                "\r\nA.e.1.B.;oplocenka, pásmoB;km;70000;1;1;1;1;0;1;1;1;1;0;0;1" +
                "\r\nA.f.1.A.;hnojení při výsadbě, pásmoA;ha;2000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nA.f.1.B.;hnojení při výsadbě, pásmoB;ha;2000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nA.i.1.A.;prořezávka, pásmoA;ha;4000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nA.i.1.B.;prořezávka, pásmoB;ha;4000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nA.i.2.A.;předmýtní úmyslná těžba, pásmoA;ha;3200;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nA.i.2.B.;předmýtní úmyslná těžba, pásmoB;ha;3200;1;1;1;1;0;0;0;1;1;0;1;0";
        }

        /// <summary>
        /// Returns the table of codes starting with "B.", in the same 16-field layout as the A
        /// table, except that its header at index 11 is "15" where the A table has "14". Code that
        /// reads both tables by fixed column names must allow for that difference. Codes here have
        /// four or five dot-separated parts, for example "B.a.1.O." and "B.a.1.U.1.", so code
        /// parsing cannot assume a fixed number of parts.
        /// </summary>
        public static string IdentifikaceB()
        {
            // Not every combination of letters and suffixes has a row; for example there is no
            // "B.a.2.H.3." and no "B.c.1." code, so a lookup must handle a code that is absent.
            // Popis is not unique: all seven "B.e.1." rows share "přeměna, rekonstrukce", and the
            // same holds within "B.f.1." and "B.f.2.". Rows must therefore be keyed by Kod.
            // Hodnota can vary within a group, e.g. "B.d.1.U.1." 34000, "B.d.1.U.2." 26500 and
            // "B.d.1.U.3." 20000. As in the A table, the flag headed "6" is 0 throughout.
            return "Kod;Popis;Jednotka;Hodnota;8;9;10;11;6;12;13;15;16;17;18;19" +
                "\r\nB.a.1.O.;přir.obn., dřMZ, lesO;ha;12000;1;1;1;1;0;1;1;1;1;0;1;0" +
                "\r\nB.a.1.U.1.;přir.obn., dřMZ, lesU, skSLT1;ha;12000;1;1;1;1;0;1;1;1;1;0;1;0" +
                "\r\nB.a.1.U.2.;přir.obn., dřMZ, lesU, skSLT2;ha;12000;1;1;1;1;0;1;1;1;1;0;1;0" +
                "\r\nB.a.1.U.3.;přir.obn., dřMZ, lesU, skSLT3;ha;12000;1;1;1;1;0;1;1;1;1;0;1;0" +
                "\r\nB.a.1.H.1.;přir.obn., dřMZ, lesH, skSLT1;ha;12000;1;1;1;1;0;1;1;1;1;0;1;0" +
                "\r\nB.a.1.H.2.;přir.obn., dřMZ, lesH, skSLT2;ha;12000;1;1;1;1;0;1;1;1;1;0;1;0" +
                "\r\nB.a.1.H.3.;přir.obn., dřMZ, lesH, skSLT3;ha;12000;1;1;1;1;0;1;1;1;1;0;1;0" +
                "\r\nB.a.2.O.;přir.obn., dřZPV, lesO;ha;10000;1;1;1;1;0;1;1;1;1;0;1;0" +
                "\r\nB.a.2.U.1.;přir.obn., dřZPV, lesU, skSLT1;ha;10000;1;1;1;1;0;1;1;1;1;0;1;0" +
                "\r\nB.a.2.U.2.;přir.obn., dřZPV, lesU, skSLT2;ha;10000;1;1;1;1;0;1;1;1;1;0;1;0" +
                "\r\nB.a.2.U.3.;přir.obn., dřZPV, lesU, skSLT3;ha;10000;1;1;1;1;0;1;1;1;1;0;1;0" +
                "\r\nB.a.2.H.1.;přir.obn., dřZPV, lesH, skSLT1;ha;10000;1;1;1;1;0;1;1;1;1;0;1;0" +
                "\r\nB.a.2.H.2.;přir.obn., dřZPV, lesH, skSLT2;ha;10000;1;1;1;1;0;1;1;1;1;0;1;0" +
                "\r\nB.b.1.O.;um.obn.prv., dřMZ, lesO;ks;9;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.b.1.U.1.;um.obn.prv., dřMZ, lesU, skSLT1;ks;9;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.b.1.U.2.;um.obn.prv., dřMZ, lesU, skSLT2;ks;9;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.b.1.U.3.;um.obn.prv., dřMZ, lesU, skSLT3;ks;9;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.b.1.H.1.;um.obn.prv., dřMZ, lesH, skSLT1;ks;9;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.b.1.H.2.;um.obn.prv., dřMZ, lesH, skSLT2;ks;9;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.b.1.H.3.;um.obn.prv., dřMZ, lesH, skSLT3;ks;9;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.b.2.O.;um.obn.prv., dřZPV, lesO;ks;6;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.b.2.U.1.;um.obn.prv., dřZPV, lesU, skSLT1;ks;6;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.b.2.U.2.;um.obn.prv., dřZPV, lesU, skSLT2;ks;5;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.b.2.U.3.;um.obn.prv., dřZPV, lesU, skSLT3;ks;4;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.b.2.H.1.;um.obn.prv., dřZPV, lesH, skSLT1;ks;6;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.b.2.H.2.;um.obn.prv., dřZPV, lesH, skSLT2;ks;5;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.c.2.O.;um.obn.op.poloodr., lesO;ks;30;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.c.2.U.1.;um.obn.op.poloodr., lesU, skSLT1;ks;30;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.c.2.U.2.;um.obn.op.poloodr., lesU, skSLT2;ks;30;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.c.2.U.3.;um.obn.op.poloodr., lesU, skSLT3;ks;30;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.c.2.H.1.;um.obn.op.poloodr., lesH, skSLT1;ks;30;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.c.2.H.2.;um.obn.op.poloodr., lesH, skSLT2;ks;30;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.c.2.H.3.;um.obn.op.poloodr., lesH, skSLT3;ks;30;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.c.3.O.;um.obn.op.odrostky, lesO;ks;40;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.c.3.U.1.;um.obn.op.odrostky, lesU, skSLT1;ks;40;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.c.3.U.2.;um.obn.op.odrostky, lesU, skSLT2;ks;40;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.c.3.U.3.;um.obn.op.odrostky, lesU, skSLT3;ks;40;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.c.3.H.1.;um.obn.op.odrostky, lesH, skSLT1;ks;40;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.c.3.H.2.;um.obn.op.odrostky, lesH, skSLT2;ks;40;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.c.3.H.3.;um.obn.op.odrostky, lesH, skSLT3;ks;40;1;1;1;1;0;1;1;1;1;1;1;1" +
                "\r\nB.d.1.O.;zajištění, dř.MZ, lesO;ha;34000;1;1;1;1;0;1;1;1;1;1;1;0" +
                "\r\nB.d.1.U.1.;zajištění, dř.MZ, lesU, skSLT1;ha;34000;1;1;1;1;0;1;1;1;1;1;1;0" +
                "\r\nB.d.1.U.2.;zajištění, dř.MZ, lesU, skSLT2;ha;26500;1;1;1;1;0;1;1;1;1;1;1;0" +
                "\r\nB.d.1.U.3.;zajištění, dř.MZ, lesU, skSLT3;ha;20000;1;1;1;1;0;1;1;1;1;1;1;0" +
                "\r\nB.d.1.H.1.;zajištění, dř.MZ, lesH, skSLT1;ha;34000;1;1;1;1;0;1;1;1;1;1;1;0" +
                "\r\nB.d.1.H.2.;zajištění, dř.MZ, lesH, skSLT2;ha;26500;1;1;1;1;0;1;1;1;1;1;1;0" +
                "\r\nB.d.1.H.3.;zajištění, dř.MZ, lesH, skSLT3;ha;20000;1;1;1;1;0;1;1;1;1;1;1;0" +
                "\r\nB.d.2.O.;zajištění, dř.ZPV, lesO;ha;20000;1;1;1;1;0;1;1;1;1;1;1;0" +
                "\r\nB.d.2.U.1.;zajištění, dř.ZPV, lesU, skSLT1;ha;20000;1;1;1;1;0;1;1;1;1;1;1;0" +
                "\r\nB.d.2.U.2.;zajištění, dř.ZPV, lesU, skSLT2;ha;16000;1;1;1;1;0;1;1;1;1;1;1;0" +
                "\r\nB.d.2.U.3.;zajištění, dř.ZPV, lesU, skSLT3;ha;8000;1;1;1;1;0;1;1;1;1;1;1;0" +
                "\r\nB.d.2.H.1.;zajištění, dř.ZPV, lesH, skSLT1;ha;20000;1;1;1;1;0;1;1;1;1;1;1;0" +
                "\r\nB.d.2.H.2.;zajištění, dř.ZPV, lesH, skSLT2;ha;16000;1;1;1;1;0;1;1;1;1;1;1;0" +
                "\r\nB.e.1.O.;přeměna, rekonstrukce;ha;10000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.e.1.U.1.;přeměna, rekonstrukce;ha;10000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.e.1.U.2.;přeměna, rekonstrukce;ha;10000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.e.1.U.3.;přeměna, rekonstrukce;ha;10000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.e.1.H.1.;přeměna, rekonstrukce;ha;10000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.e.1.H.2.;přeměna, rekonstrukce;ha;10000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.e.1.H.3.;přeměna, rekonstrukce;ha;10000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.f.1.O.;prořezávka;ha;4000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.f.1.U.1.;prořezávka;ha;4000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.f.1.U.2.;prořezávka;ha;4000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.f.1.U.3.;prořezávka;ha;4000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.f.1.H.1.;prořezávka;ha;4000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.f.1.H.2.;prořezávka;ha;4000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.f.1.H.3.;prořezávka;ha;4000;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.f.2.O.;předmýtní úmyslná těžba;ha;3200;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.f.2.U.1.;předmýtní úmyslná těžba;ha;3200;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.f.2.U.2.;předmýtní úmyslná těžba;ha;3200;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.f.2.U.3.;předmýtní úmyslná těžba;ha;3200;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.f.2.H.1.;předmýtní úmyslná těžba;ha;3200;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.f.2.H.2.;předmýtní úmyslná těžba;ha;3200;1;1;1;1;0;0;0;1;1;0;1;0" +
                "\r\nB.f.2.H.3.;předmýtní úmyslná těžba;ha;3200;1;1;1;1;0;0;0;1;1;0;1;0";
        }

        /// <summary>
        /// Returns the table of codes starting with "D.", with 13 fields per row: Kod, Popis,
        /// Jednotka, Hodnota and nine flag columns headed 8, 9, 10, 6, 11, 12, 13, 15, 16. Here "6"
        /// sits at index 7, not at index 8 as in the A and B tables, which is another reason flags
        /// must be located by header text. Codes have four parts ending in "O.", "U." or "H.", with
        /// no numeric suffix.
        /// </summary>
        public static string IdentifikaceD()
        {
            // Jednotka is "m3" or "ha" in this table. Every row carries 0 under "6" and 1 under
            // each other flag, so here the flags do not tell rows apart; only Kod, Popis, Jednotka
            // and Hodnota differ. Worked example: "D.a.1.H." splits to Jednotka "m3" and Hodnota
            // "50", while the "O." and "U." rows of the same group hold 80. Descriptions again
            // contain commas but no semicolons.
            return "Kod;Popis;Jednotka;Hodnota;8;9;10;6;11;12;13;15;16" +
                "\r\nD.a.1.O.;soustřeďování lanovkou, les O;m3;80;1;1;1;0;1;1;1;1;1" +
                "\r\nD.a.1.U.;soustřeďování lanovkou, les U;m3;80;1;1;1;0;1;1;1;1;1" +
                "\r\nD.a.1.H.;soustřeďování lanovkou, les H;m3;50;1;1;1;0;1;1;1;1;1" +
                "\r\nD.b.1.O.;soustřeďování koněm, les O;m3;40;1;1;1;0;1;1;1;1;1" +
                "\r\nD.b.1.U.;soustřeďování koněm, les U;m3;40;1;1;1;0;1;1;1;1;1" +
                "\r\nD.b.1.H.;soustřeďování koněm, les H;m3;40;1;1;1;0;1;1;1;1;1" +
                "\r\nD.c.1.O.;vyvážení dříví, les O;m3;30;1;1;1;0;1;1;1;1;1" +
                "\r\nD.c.1.U.;vyvážení dříví, les U;m3;30;1;1;1;0;1;1;1;1;1" +
                "\r\nD.c.1.H.;vyvážení dříví, les H;m3;20;1;1;1;0;1;1;1;1;1" +
                "\r\nD.d.1.O.;likvidace klestu, les O;ha;12000;1;1;1;0;1;1;1;1;1" +
                "\r\nD.d.1.U.;likvidace klestu, les U;ha;12000;1;1;1;0;1;1;1;1;1" +
                "\r\nD.d.1.H.;likvidace klestu, les H;ha;12000;1;1;1;0;1;1;1;1;1" +
                "\r\nD.e.1.O.;soustřeďování žel. koněm, les O;m3;30;1;1;1;0;1;1;1;1;1" +
                "\r\nD.e.1.U.;soustřeďování žel. koněm, les U;m3;30;1;1;1;0;1;1;1;1;1" +
                "\r\nD.e.1.H.;soustřeďování žel. koněm, les H;m3;20;1;1;1;0;1;1;1;1;1";
        }

        /// <summary>
        /// Returns a two-column table with two rows, keyed by the text codes "FO" and "PO". The
        /// string has no trailing line break, so splitting on "\r\n" gives exactly three lines.
        /// </summary>
        public static string TypOsoby()
        {
            // Each row splits on ";" into exactly two fields. The header names the key column
            // TypID rather than Kod, unlike the other two-column tables, so a generic reader that
            // expects a "Kod" column will not find one here.
            return "TypID;Typ\r\nFO;Fyzická osoba\r\nPO;Právnická osoba";
        }

        /// <summary>
        /// Returns a code-to-name list headed "Kod;Popis". Several codes contain letters outside
        /// ASCII ("BOČ", "BŘ", "JSÚ", "OŘČ"), so storage, comparison and any file or database the
        /// rows reach must keep those characters intact. Dropping the diacritic letter would, for
        /// example, turn "BOČ" into the existing code "BO". Some rows name more than one species
        /// separated by commas, e.g. "JL" lists three, so one code can stand for a group.
        /// </summary>
        public static string Dreviny()
        {
            // The string ends with "\r\n", so splitting on "\r\n" leaves an empty final element. A
            // reader must skip it before splitting on ";", or it gets a row with a single empty
            // field.
            return "Kod;Popis\r\nBB;javor babyka\r\nBK;buk lesní\r\nBL;borovice blatka\r\nBO;borovice lesní\r\nBOČ;borovice černá" +
                "\r\nBŘ;bříza bělokorá\r\nBŘK;jeřáb břek\r\nBŘP;bříza pýřitá\r\nDB;dub zimní, dub letní\r\nDBČ;dub červený\r\nDBP;dub pýřitý" +
                "\r\nDG;douglaska tisolistá\r\nHB;habr obecný\r\nJD;jedle bělokorá\r\nJDO;jedle obrovská\r\nJL;jilm horský, jilm habrolistý, jilm vaz" +
                "\r\nJŘ;jeřáb ptačí\r\nJS;jasan ztepilý\r\nJSÚ;jasan úzkolistý\r\nJV;javor mléč, javor klen\r\nKOS;borovice kleč – kosodřevina" +
                "\r\nLP;lípa velkolistá, lípa malolistá\r\nMD;modřín opadavý\r\nMK;jeřáb muk\r\nOLL;olše lepkavá\r\nOLŠ;olše šedá\r\nOŘČ;ořešák černý" +
                "\r\nOS;topol osika\r\nSM;smrk ztepilý\r\nTP;topol bílý, topol kanadský, topol černý\r\nTŘ;třešeň ptačí\r\nTS;tis červený\r\nVJ;borovice vejmutovka" +
                "\r\nVR;vrba bílá, vrba křehká\r\n";
        }

        /// <summary>
        /// Returns four rows headed "Kod;Popis" with codes "1" to "4" held as text; a caller that
        /// needs numbers has to parse them. There is no trailing line break, so the last line is
        /// the "4" row.
        /// </summary>
        public static string KodVlastnictvi()
        {
            return "Kod;Popis" + "\r\n1;jediný vlastník" + "\r\n2;spoluvlastník" + "\r\n3;nájemce" + "\r\n4;podnájemce";
        }

        /// <summary>
        /// Returns a long "Kod;Popis" list whose codes are numeric strings from "0" to "999" with
        /// gaps (100 to 108, then 111, 112, 113, 115 and so on). A code therefore cannot be derived
        /// from its row position, and a number in a gap is simply not in the list. Rows ascend
        /// numerically, and since every code after "0" has three digits, ordinal string order
        /// matches that numeric order.
        /// </summary>
        public static string KodZadatele()
        {
            // Descriptions include commas, parentheses, slashes and hyphens but no semicolons, so
            // a plain ";" split still gives exactly two fields per row. Like the species list, the
            // string ends with "\r\n", which leaves an empty last element after splitting that has
            // to be skipped.
            return "Kod;Popis" +
               "\r\n0;Zatím neurčeno" +
               "\r\n100;Fyzická osoba podnikající" +
               "\r\n101;Fyzická osoba podnikající dle živnostenského zákona nezapsaná v obchodním rejstříku" +
               "\r\n102;Fyzická osoba podnikající dle živnostenského zákona zapsaná v obchodním rejstříku" +
               "\r\n103;Samostatně hospodařící rolník nezapsaný v obchodním rejstříku" +
               "\r\n104;Samostatně hospodařící rolník zapsaný v obchodním rejstříku" +
               "\r\n105;Fyzická osoba podnikající dle jiných zákonů než živnostenského a zákona o zemědělství nezapsaná v obchodním rejstříku" +
               "\r\n106;Fyzická osoba podnikající dle jiných zákonů než živnostenského a zákona o zemědělství zapsaná v obchodním rejstříku" +
               "\r\n107;Zemědělský podnikatel - fyzická osoba nezapsaná v obchodním rejstříku" +
               "\r\n108;Zemědělský podnikatel - fyzická osoba zapsaná v obchodním rejstříku" +
               "\r\n111;Veřejná obchodní společnost" +
               "\r\n112;Společnost s ručením omezeným" +
               "\r\n113;Společnost komanditní" +
               "\r\n115;Společný podnik" +
               "\r\n116;Zájmové sdružení" +
               "\r\n117;Nadace" +
               "\r\n118;Nadační fond" +
               "\r\n121;Akciová společnost" +
               "\r\n141;Obecně prospěšná společnost" +
               "\r\n145;Společenství vlastníku jednotek" +
               "\r\n151;Komoditní burza" +
               "\r\n152;Garanční fond obchodníků s cennými papíry" +
               "\r\n161;Ústav" +
               "\r\n201;Zemědělské družstvo" +
               "\r\n205;Družstvo" +
               "\r\n231;Výrobní družstvo" +
               "\r\n232;Spotřební družstvo" +
               "\r\n233;Bytové družstvo" +
               "\r\n234;Jiné družstvo" +
               "\r\n241;Družstevní podnik (s jedním zakladatelem)" +
               "\r\n242;Společný podnik (s více zakladateli)" +
               "\r\n251;Zájmová organizace družstev" +
               "\r\n301;Státní podnik" +
               "\r\n302;Národní podnik" +
               "\r\n312;Banka-státní peněžní ústav" +
               "\r\n313;Česká národní banka" +
               "\r\n314;Česká konsolidační agentura" +
               "\r\n321;Rozpočtová organizace" +
               "\r\n325;Organizační složka státu" +
               "\r\n331;Příspěvková organizace" +
               "\r\n352;Správa železniční dopravní cesty, státní organizace" +
               "\r\n361;Veřejnoprávní instituce (ČT, ČRo, ČTK)" +
               "\r\n381;Fond (národního majetku, pozemkový)" +
               "\r\n391;Zdravotní pojišťovna" +
               "\r\n392;Všeobecná zdravotní pojišťovna" +
               "\r\n401;Sdružení mezinárodního obchodu" +
               "\r\n421;Zahraniční osoba" +
               "\r\n424;Zahraniční fyzická osoba" +
               "\r\n501;Odštěpný závod nebo jiná organizační složka podniku zapisující se do obchodního rejstříků" +
               "\r\n521;Samostatná drobná provozovna obecního úřadu" +
               "\r\n541;Podílový fond" +
               "\r\n601;Vysoká škola" +
               "\r\n602;Fakulta vysoké školy" +
               "\r\n603;Jiné pracoviště vysoké školy/fakulty" +
               "\r\n611;Střední škola" +
               "\r\n621;Základní škola" +
               "\r\n625;Školské zařízení" +
               "\r\n631;Předškolní zařízení" +
               "\r\n641;Školská právnická osoba" +
               "\r\n651;Zdravotnické zařízení" +
               "\r\n661;Veřejná výzkumná instituce" +
               "\r\n701;Sdružení (svaz, spolek, společnost, klub aj.)" +
               "\r\n703;Odborové organizace a organizace zaměstnavatelů" +
               "\r\n705;Podnik nebo hospodářské zařízení sdružení" +
               "\r\n706;Spolek" +
               "\r\n711;Politická strana, politické hnutí" +
               "\r\n715;Podnik nebo hospodářské zařízení politické strany" +
               "\r\n721;Církevní organizace" +
               "\r\n722;Evidované církevní právnické osoby" +
               "\r\n723;Svazy církví a náboženských společností" +
               "\r\n731;Organizační jednotka sdružení" +
               "\r\n732;Organizační jednotka politické strany, politického hnutí" +
               "\r\n733;Odborové organizace a organizace zaměstnavatelů a jejich organizační jednotky" +
               "\r\n741;Stavovská organizace - profesní komora" +
               "\r\n745;Komora (s výjimkou profesních komor)" +
               "\r\n751;Zájmové sdružení právnických osob" +
               "\r\n761;Honební společenstvo" +
               "\r\n771;Svazek obcí" +
               "\r\n801;Obec nebo městská část hlavního města Prahy" +
               "\r\n802;Okresní úřad" +
               "\r\n804;Kraj" +
               "\r\n805;Regionální rada regionu soudržnosti" +
               "\r\n901;Zastupitelský orgán jiných států" +
               "\r\n911;Zahraniční kulturní, informační středisko, rozhlasová, tisková a televizní agentura" +
               "\r\n921;Mezinárodní organizace a sdružení" +
               "\r\n931;Evropské hospodářské zájmové sdružení" +
               "\r\n932;Evropská společnost" +
               "\r\n999;Ostatní" +
               "\r\n";
        }

        /// <summary>
        /// Returns a single-column list headed "Kod"; no row contains ";", so splitting a row
        /// yields one field. Each code is a digit followed by an uppercase Latin letter, and rows
        /// ascend by digit and then letter, which matches ordinal string order, so the list can be
        /// searched with ordinal comparison. Not every pair exists: no code uses the letter E, and
        /// higher digits have fewer letters, e.g. only K, R, Y and Z under 9.
        /// </summary>
        public static string SltCodeTable()
        {
            // There is no trailing line break, so the last line is "9Z" and splitting on "\r\n"
            // gives the header plus one line per code. Membership must be tested against the
            // entries themselves. For example, "1E" and "9A" look like the others but are absent,
            // and lowercase forms such as "1a" do not match ordinally.
            return "Kod" +
                "\r\n0C" +
                "\r\n0G" +
                "\r\n0K" +
                "\r\n0M" +
                "\r\n0N" +
                "\r\n0O" +
                "\r\n0P" +
                "\r\n0Q" +
                "\r\n0R" +
                "\r\n0S" +
                "\r\n0T" +
                "\r\n0X" +
                "\r\n0Y" +
                "\r\n0Z" +
                "\r\n1A" +
                "\r\n1B" +
                "\r\n1C" +
                "\r\n1D" +
                "\r\n1F" +
                "\r\n1G" +
                "\r\n1H" +
                "\r\n1I" +
                "\r\n1J" +
                "\r\n1K" +
                "\r\n1L" +
                "\r\n1M" +
                "\r\n1N" +
                "\r\n1O" +
                "\r\n1P" +
                "\r\n1Q" +
                "\r\n1R" +
                "\r\n1S" +
                "\r\n1T" +
                "\r\n1U" +
                "\r\n1V" +
                "\r\n1W" +
                "\r\n1X" +
                "\r\n1Z" +
                "\r\n2A" +
                "\r\n2B" +
                "\r\n2C" +
                "\r\n2D" +
                "\r\n2F" +
                "\r\n2G" +
                "\r\n2H" +
                "\r\n2I" +
                "\r\n2K" +
                "\r\n2L" +
                "\r\n2M" +
                "\r\n2N" +
                "\r\n2O" +
                "\r\n2P" +
                "\r\n2Q" +
                "\r\n2S" +
                "\r\n2T" +
                "\r\n2V" +
                "\r\n2W" +
                "\r\n2X" +
                "\r\n2Y" +
                "\r\n2Z" +
                "\r\n3A" +
                "\r\n3B" +
                "\r\n3C" +
                "\r\n3D" +
                "\r\n3F" +
                "\r\n3G" +
                "\r\n3H" +
                "\r\n3I" +
                "\r\n3J" +
                "\r\n3K" +
                "\r\n3L" +
                "\r\n3M" +
                "\r\n3N" +
                "\r\n3O" +
                "\r\n3P" +
                "\r\n3Q" +
                "\r\n3R" +
                "\r\n3S" +
                "\r\n3T" +
                "\r\n3U" +
                "\r\n3V" +
                "\r\n3W" +
                "\r\n3X" +
                "\r\n3Y" +
                "\r\n3Z" +
                "\r\n4A" +
                "\r\n4B" +
                "\r\n4C" +
                "\r\n4D" +
                "\r\n4F" +
                "\r\n4G" +
                "\r\n4H" +
                "\r\n4I" +
                "\r\n4K" +
                "\r\n4M" +
                "\r\n4N" +
                "\r\n4O" +
                "\r\n4P" +
                "\r\n4Q" +
                "\r\n4R" +
                "\r\n4S" +
                "\r\n4V" +
                "\r\n4W" +
                "\r\n4X" +
                "\r\n4Y" +
                "\r\n4Z" +
                "\r\n5A" +
                "\r\n5B" +
                "\r\n5C" +
                "\r\n5D" +
                "\r\n5F" +
                "\r\n5G" +
                "\r\n5H" +
                "\r\n5I" +
                "\r\n5J" +
                "\r\n5K" +
                "\r\n5L" +
                "\r\n5M" +
                "\r\n5N" +
                "\r\n5O" +
                "\r\n5P" +
                "\r\n5Q" +
                "\r\n5R" +
                "\r\n5S" +
                "\r\n5T" +
                "\r\n5U" +
                "\r\n5V" +
                "\r\n5W" +
                "\r\n5Y" +
                "\r\n5Z" +
                "\r\n6A" +
                "\r\n6D" +
                "\r\n6F" +
                "\r\n6G" +
                "\r\n6H" +
                "\r\n6I" +
                "\r\n6J" +
                "\r\n6K" +
                "\r\n6L" +
                "\r\n6M" +
                "\r\n6N" +
                "\r\n6O" +
                "\r\n6P" +
                "\r\n6Q" +
                "\r\n6R" +
                "\r\n6S" +
                "\r\n6T" +
                "\r\n6V" +
                "\r\n6Y" +
                "\r\n6Z" +
                "\r\n7A" +
                "\r\n7B" +
                "\r\n7F" +
                "\r\n7G" +
                "\r\n7K" +
                "\r\n7M" +
                "\r\n7N" +
                "\r\n7O" +
                "\r\n7P" +
                "\r\n7Q" +
                "\r\n7R" +
                "\r\n7S" +
                "\r\n7T" +
                "\r\n7V" +
                "\r\n7Y" +
                "\r\n7Z" +
                "\r\n8A" +
                "\r\n8F" +
                "\r\n8G" +
                "\r\n8K" +
                "\r\n8M" +
                "\r\n8N" +
                "\r\n8O" +
                "\r\n8P" +
                "\r\n8Q" +
                "\r\n8R" +
                "\r\n8S" +
                "\r\n8T" +
                "\r\n8V" +
                "\r\n8Y" +
                "\r\n8Z" +
                "\r\n9K" +
                "\r\n9R" +
                "\r\n9Y" +
                "\r\n9Z";
        }

        #endregion
    }
}
