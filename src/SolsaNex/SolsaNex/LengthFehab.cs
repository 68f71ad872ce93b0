/*
 * Computes the length of a bent bar from a shape code, its dimensions, bend radii and angles, and
 * builds a short code string from diameter, shape and length. Three adapter overloads of
 * CalculateLength unpack a RebarENT, one Hashtable, or a pair of Hashtables. The Hashtable
 * adapters turn millimetre values into metres, and each adapter calls the sixteen-argument
 * CalculateLength and rounds its result to two decimals. That core overload switches on the shape
 * string and adds straight dimensions to bend corrections from LengthFactors, or evaluates closed
 * arc and circle formulas. CodigoFehab stands apart, and every member is static with no shared
 * state.
 */
using System;
using System.Collections;

namespace SolsaNex
{
    /// <summary>
    /// Holds no fields, so calls from several threads share nothing here. Any state behind the
    /// results lives in LengthFactors and in the inputs the caller passes.
    /// </summary>
    public class LengthFehab
    {
        /// <summary>
        /// Metodo para obtener el código FEHAB a partir del diametro nominal en metros
        /// </summary>
        /// <param name="diameter"></param>
        /// <param name="shape"></param>
        /// <param name="longFehab"></param>
        /// <returns></returns>
        public static string CodigoFehab(double diameter, string shape, double longFehab)
        {
            // diam stays null unless one of the exact diameter cases below matches. C# string
            // concatenation treats null as an empty string, so an unknown diameter such as 0.012
            // gives a code made of only the shape and the length, with no letter and no exception.
            string diam = null;
            // Turns metres into whole centimetres: 2.456 becomes 245.6, rounds to 246 and prints
            // as "246". Math.Round with no mode uses banker's rounding, so an exact midpoint goes
            // to the even neighbour: 0.125 becomes 12.5, which gives "12", not "13". An integral
            // double prints without a decimal separator, so the text holds digits only, plus a
            // sign for negative lengths.
            string longitud = Math.Round(longFehab * 100, 0).ToString();

            // A switch on a double compares for exact equality, so 0.01300001 matches no case.
            // Values made as the Hashtable overloads make them (millimetres divided by 1000 and
            // rounded to four places) land on these literals; for example 8.6 gives 0.0086 and
            // selects "B".
            switch (diameter)
            {
                case 0.0065:

                    diam = "A";

                    break;
                case 0.0086:

                    diam = "B";

                    break;

                case 0.0103:

                    diam = "C";

                    break;
                // 0.013 maps to "I" and sits between the "C" and "D" cases. The letter for each
                // diameter is fixed case by case and does not follow alphabetical order by size.
                case 0.013:

                    diam = "I";

                    break;

                case 0.0137:


                    diam = "D";

                    break;
                case 0.0173:


                    diam = "E";

                    break;
                case 0.021:


                    diam = "F";

                    break;
                case 0.0279:


                    diam = "G";

                    break;
                case 0.0394:


                    diam = "H";
                    break;
                // Leaves diam null, so the returned code has no diameter letter (see the note on
                // the declaration of diam).
                default:

                    break;
            }

            // The parts are joined with no separator. With diameter 0.0103, shape "11" and length
            // 2.456, the result is "C" + "11" + "246" = "C11246". Because the shape and the length
            // can each have any number of characters, the total length of the code varies.
            return diam + shape + longitud;


        }

        /// <summary>
        /// Metodo para obtener el código FEHAB a partir del diametro como string
        /// </summary>
        /// <param name="stringDiameter"></param>
        /// <param name="shape"></param>
        /// <param name="longFehab"></param>
        /// <returns></returns>
        public static string CodigoFehab(string stringDiameter, string shape, double longFehab)
        {
            // Same centimetre rounding as the double overload, banker's rounding included. The
            // diameter text is used as given, with no lookup or check, and a null diameter or
            // shape adds nothing to the result.
            string longitud = Math.Round(longFehab * 100, 0).ToString();

            // For example "D", "21" and 1.5 give "D21150". A caller that already holds the
            // diameter letter uses this overload to skip the exact-match lookup on a double.
            return stringDiameter + shape + longitud;


        }



        /// <summary>
        /// Metodo para calcular la longitud de la barra en metros
        /// </summary>
        /// <param name="forma"></param>
        /// <param name="diamBarra"></param>
        /// <param name="radioDoblado"></param>
        /// <param name="radioEsp"></param>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <param name="d"></param>
        /// <param name="e"></param>
        /// <param name="f"></param>
        /// <param name="g"></param>
        /// <param name="h"></param>
        /// <param name="i"></param>
        /// <param name="alfa"></param>
        /// <param name="beta"></param>
        /// <param name="gamma"></param>
        /// <returns></returns>
        public static double CalculateLength(string forma, double diamBarra, double radioDoblado, double radioEsp, double a, double b,
            double c, double d, double e, double f, double g, double h, double i, double alfa, double beta, double gamma)
        {
            // Every branch of the switch, including default, assigns l, and the catch block also
            // sets it. That is what lets the return statement compile with l definitely assigned
            // on every path.
            double l;
            // The try covers the whole switch, so any exception thrown inside it, for example from
            // a LengthFactors call, turns into a length of 0. Floating-point problems do not
            // throw: dividing by zero gives Infinity or NaN, and Math.Asin outside -1..1 gives
            // NaN. Those values are returned as they are.
            try
            {
                // Set only by cases "0J" and "0L", which compute an arcsine once and use it twice.
                // Case "1C" evaluates the same kind of arcsine inline instead.
                double angulo;
                // Each case overwrites only the factors it uses, so these zeros never enter a sum.
                // Factors whose names end in R are always computed with radioEsp. The other names
                // are usually computed with radioDoblado, but cases such as "0Z", "1A" and "3E"
                // compute them with radioEsp. Names do not always follow the angle passed in
                // ("43", "51", "72"), so read the call, not the variable name.
                double factMENOS90 = 0;
                double factMENOS45 = 0;
                double factMENOS00 = 0;
                double factMASMENOS90 = 0;
                double factMASAlfa = 0;
                double factMASBeta = 0;
                double factMASGamma = 0;
                double factMASAlfaR = 0;
                double factMASBetaR = 0;
                double factMASGammaR = 0;
                double factMENOS90R = 0;

                // Matches the shape code exactly and case-sensitively. A null forma or an unlisted
                // code such as "29" or "32" falls to default and returns 0, so a caller cannot
                // tell an unknown shape from a true zero length. Alfa, beta and gamma are in
                // degrees: the explicit formulas multiply them by π/180, while the LengthFactors
                // calls receive the raw degree value.
                switch (forma)
                {
                    // Straight bar: the length is dimension a and nothing else, so diameter, radii
                    // and angles have no effect.
                    case "10":
                        l = a;
                        break;
                    case "11":
                        // One bend, so the length is the two legs plus one FactorEqual90
                        // correction for bar diameter and radioDoblado. With a = 0.30 and b = 0.50
                        // the straight part is 0.80 before the correction is added.
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        l = a + b + factMENOS90;
                        break;

                    // Two bends between three legs. Case "13" below uses the same formula, as do
                    // "40", "70" and "71".
                    case "12":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        l = a + b + c + 2 * factMENOS90;
                        break;

                    case "13":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        l = a + b + c + 2 * factMENOS90;
                        break;
                    // Two FactorEqual90 corrections plus one angle-dependent correction each for
                    // alfa and beta, all computed with radioDoblado. Cases "41", "83" and "84" use
                    // the same sum.
                    case "14":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = a + b + c + d + e + 2 * factMENOS90 + factMASAlfa + factMASBeta;
                        break;
                    // FactorEqual00 takes radioEsp rather than radioDoblado, so the two
                    // FactorEqual00 terms change with radioEsp and the two FactorEqual90 terms
                    // with radioDoblado.
                    case "15":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMENOS00 = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        l = a + b + c + d + e + 2 * factMENOS90 + 2 * factMENOS00;
                        break;
                    // Four identical FactorEqual90 corrections over five legs. Case "48" is the
                    // same formula.
                    case "16":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        l = a + b + c + d + e + 4 * factMENOS90;
                        break;
                    // One FactorEqual00 correction computed with radioEsp joins a and b.
                    case "17":
                        factMENOS00 = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        l = a + b + factMENOS00;
                        break;
                    case "18":
                        factMENOS00 = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        l = a + b + c + 2 * factMENOS00;
                        break;
                    // Both angle corrections use radioEsp, which is why they are kept in the
                    // R-suffixed variables.
                    case "19":
                        factMASAlfaR = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBetaR = LengthFactors.FactorSup90(diamBarra, radioEsp, beta);
                        l = a + b + c + factMASAlfaR + factMASBetaR;
                        break;
                    // Three angle-dependent corrections, one each for alfa, beta and gamma, all at
                    // radioDoblado.
                    case "20":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        factMASGamma = LengthFactors.FactorSup90(diamBarra, radioDoblado, gamma);
                        l = a + b + c + d + factMASAlfa + factMASBeta + factMASGamma;
                        break;
                    // Leg b enters twice, along with four FactorEqual90 corrections.
                    case "21":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        l = a + 2 * b + c + d + 4 * factMENOS90;
                        break;

                    //aro
                    case "22":
                        // Closed ring: the circumference at the bar's centreline radius, a +
                        // diameter/2, plus b. With a = 0.10, diameter 0.012 and b = 0.15: 2π·0.106
                        // ≈ 0.6660, and adding 0.15 gives ≈ 0.8160.
                        l = 2 * Math.PI * (a + diamBarra / 2) + b;
                        break;
                    // The legs a, b and c each count twice, plus three FactorEqual90 corrections
                    // and two FactorEqual45 corrections, all at radioDoblado.
                    case "23":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMENOS45 = LengthFactors.FactorEqual45(diamBarra, radioDoblado);
                        l = 2 * (a + b + c) + 3 * factMENOS90 + 2 * factMENOS45;
                        break;
                    case "24":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + d + factMENOS90 + 2 * factMASAlfa;
                        break;
                    // Leg e and the beta and gamma corrections count twice. Beta and gamma go to
                    // FactorInf90, alfa to FactorSup90. Case "89" is the same formula.
                    case "25":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioDoblado, beta);
                        factMASGamma = LengthFactors.FactorInf90(diamBarra, radioDoblado, gamma);
                        l = a + b + c + d + 2 * e + factMASAlfa + 2 * factMASMENOS90 + 2 * factMASGamma;
                        break;
                    // A full ring at radius a + diameter/2, b twice and one FactorEqual00
                    // correction at radioEsp.
                    case "26":
                        factMENOS00 = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        l = (a + diamBarra / 2) * 2 * Math.PI + 2 * b + factMENOS00;
                        break;
                    // Case "28" below uses the same formula of four legs and three FactorEqual90
                    // corrections.
                    case "27":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        l = a + b + c + d + 3 * factMENOS90;
                        break;
                    case "28":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        l = a + b + c + d + 3 * factMENOS90;
                        break;
                    // Same sum as case "18": three legs and two FactorEqual00 corrections at
                    // radioEsp.
                    case "30":
                        factMENOS00 = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        l = a + b + c + 2 * factMENOS00;
                        break;
                    case "31":
                        // Helix: each of c turns is the hypotenuse of pitch b and circumference
                        // π·(a − diameter). With a = 0.52, diameter 0.02, b = 0.10 and c = 3:
                        // π·0.5 ≈ 1.5708, √(0.01 + 2.4674) ≈ 1.5740, and times 3 gives ≈ 4.722. No
                        // bend factor is involved.
                        l = (Math.Sqrt(Math.Pow(b, 2) + (Math.Pow(Math.PI, 2) * Math.Pow((a - diamBarra), 2))) * c);
                        break;
                    // The sum uses c, d and one FactorEqual00 correction at radioEsp, and does not
                    // use a or b.
                    case "33":
                        factMENOS00 = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        l = c + d + factMENOS00;
                        break;
                    case "34":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + d + e + 2 * factMENOS90 + 2 * factMASAlfa;
                        break;
                    // Arc of alfa degrees at the centreline radius radioEsp + diameter/2. With
                    // alfa = 90, radioEsp = 0.2 and diameter 0.02: (π/2)·0.21 ≈ 0.3299. Case "5O"
                    // uses the same formula.
                    case "35":
                        l = alfa * Math.PI / 180 * (radioEsp + diamBarra / 2);
                        break;
                    case "36":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + factMASAlfa;
                        break;
                    case "37":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioDoblado, beta);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + d + e + f + 2 * factMENOS90 + factMASMENOS90 + 2 * factMASAlfa;
                        break;
                    case "38":
                        factMASGamma = LengthFactors.FactorSup90(diamBarra, radioDoblado, gamma);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = a + b + c + d + factMASGamma + factMASAlfa + factMASBeta;
                        break;
                    case "39":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        l = a + b + c + d + e + f + 5 * factMENOS90;
                        break;
                    case "40":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        l = a + b + c + 2 * factMENOS90;
                        break;
                    case "41":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = a + b + c + d + e + 2 * factMENOS90 + factMASAlfa + factMASBeta;
                        break;
                    case "42":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = a + b + c + d + e + f + g + 2 * factMENOS90 + 2 * factMASAlfa + 2 * factMASBeta;
                        break;
                    // factMASAlfa is computed from beta and factMASBeta from alfa. Both are added
                    // once, so swapping the names does not change the sum.
                    case "43":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + d + factMASAlfa + factMENOS90 + factMASBeta;
                        break;
                    // The alfa correction counts seven times and c, d and g twice each. Case "3M"
                    // has the same pattern but computes every factor with radioEsp.
                    case "44":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioDoblado, beta);
                        factMASGamma = LengthFactors.FactorSup90(diamBarra, radioDoblado, gamma);
                        l = a + b + 2 * c + 2 * d + e + f + 2 * g + 7 * factMASAlfa + factMASMENOS90 + factMASGamma;
                        break;
                    // One 90-degree correction at radioDoblado and one at radioEsp, kept apart
                    // because the two radii can differ.
                    case "45":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMENOS90R = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        l = a + b + c + factMENOS90 + factMENOS90R;
                        break;
                    case "46":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        factMENOS45 = LengthFactors.FactorEqual45(diamBarra, radioDoblado);
                        l = 2 * a + 2 * b + c + d + 2 * e + factMENOS90 + 2 * factMASAlfa + 2 * factMASBeta + 2 * factMENOS45;
                        break;
                    case "47":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        factMENOS45 = LengthFactors.FactorEqual45(diamBarra, radioDoblado);
                        l = a + b + c + d + e + 2 * f + 2 * factMENOS90 + factMASAlfa + factMASBeta + 2 * factMENOS45;
                        break;
                    case "48":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        l = a + b + c + d + e + 4 * factMENOS90;
                        break;
                    // The four legs count twice, alfa's correction four times, beta's once and
                    // gamma's (from FactorInf90) twice.
                    case "49":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioDoblado, gamma);
                        l = 2 * a + 2 * b + 2 * c + 2 * d + 4 * factMASAlfa + factMASBeta + 2 * factMASMENOS90;
                        break;
                    case "50":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioDoblado, alfa);
                        factMENOS45 = LengthFactors.FactorEqual45(diamBarra, radioDoblado);
                        l = a + b + c + d + 2 * e + factMENOS90 + factMASBeta + factMASMENOS90 + 2 * factMENOS45;
                        break;
                    case "51":
                        // All three angles go to FactorInf90. The variable names do not match the
                        // angles: factMASGamma comes from beta, and factMASBeta, which counts
                        // twice, comes from gamma.
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioDoblado, alfa);
                        factMASGamma = LengthFactors.FactorInf90(diamBarra, radioDoblado, beta);
                        factMASBeta = LengthFactors.FactorInf90(diamBarra, radioDoblado, gamma);
                        l = a + b + c + 2 * d + factMASMENOS90 + factMASGamma + 2 * factMASBeta;
                        break;
                    case "52":
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + d + e + 2 * factMASBeta + 2 * factMASAlfa;
                        break;
                    case "53":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + factMENOS90 + factMASAlfa;
                        break;
                    case "54":
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioDoblado, beta);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + factMASMENOS90 + factMASAlfa;
                        break;
                    case "55":
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        factMASGamma = LengthFactors.FactorInf90(diamBarra, radioDoblado, gamma);
                        l = 2 * a + 2 * b + 2 * c + 2 * factMASMENOS90 + factMASBeta + 2 * factMASGamma;
                        break;
                    case "56":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = a + b + c + d + e + f + 3 * factMENOS90 + factMASAlfa + factMASBeta;
                        break;
                    // All three corrections use radioEsp: FactorInf90 for alfa and beta,
                    // FactorSup90 for gamma.
                    case "57":
                        factMASAlfaR = LengthFactors.FactorInf90(diamBarra, radioEsp, alfa);
                        factMASBetaR = LengthFactors.FactorInf90(diamBarra, radioEsp, beta);
                        factMASGammaR = LengthFactors.FactorSup90(diamBarra, radioEsp, gamma);
                        l = a + b + c + d + factMASAlfaR + factMASBetaR + factMASGammaR;
                        break;
                    case "58":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        factMASGamma = LengthFactors.FactorSup90(diamBarra, radioDoblado, gamma);
                        l = a + b + c + d + e + 2 * factMASAlfa + factMASBeta + factMASGamma;
                        break;
                    case "59":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioDoblado, gamma);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = a + b + c + d + e + factMASAlfa + factMENOS90 + factMASMENOS90 + factMASBeta;
                        break;
                    case "60":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = a + 2 * b + c + d + 2 * e + factMENOS90 + factMASMENOS90 + 2 * factMASBeta;
                        break;
                    case "61":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = 2 * a + 2 * b + c + 2 * factMASAlfa + 2 * factMASBeta;
                        break;
                    case "62":
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioDoblado, alfa);
                        l = a + b + factMASMENOS90;
                        break;
                    case "63":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioDoblado, beta);
                        factMASGamma = LengthFactors.FactorInf90(diamBarra, radioDoblado, gamma);
                        l = a + b + c + d + 2 * e + 2 * factMASAlfa + factMASMENOS90 + 2 * factMASGamma;
                        break;
                    case "64":
                        factMASGamma = LengthFactors.FactorSup90(diamBarra, radioDoblado, gamma);
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioDoblado, beta);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + d + factMASGamma + factMASMENOS90 + factMASAlfa;
                        break;
                    case "65":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = a + b + c + factMASAlfa + factMASBeta;
                        break;
                    case "66":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMENOS90R = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        l = a + b + c + d + factMENOS90R + 2 * factMENOS90;
                        break;
                    case "67":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = a + b + c + d + factMENOS90 + factMASAlfa + factMASBeta;
                        break;
                    case "68":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + d + 2 * factMENOS90 + factMASAlfa;
                        break;
                    case "69":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = a + b + c + d + e + factMENOS90 + 2 * factMASAlfa + factMASBeta;
                        break;
                    case "70":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        l = a + b + c + 2 * factMENOS90;
                        break;
                    case "71":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        l = a + b + c + 2 * factMENOS90;
                        break;
                    case "72":
                        // Despite its name, factMASMENOS90 comes from FactorSup90 with alfa here
                        // and in "73", and it is added to a FactorEqual00 correction at radioEsp.
                        factMASMENOS90 = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMENOS00 = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        l = a + b + c + factMASMENOS90 + factMENOS00;
                        break;
                    case "73":
                        factMASMENOS90 = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMENOS00 = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        l = a + b + c + factMASMENOS90 + factMENOS00;
                        break;
                    case "74":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + d + factMENOS90 + 2 * factMASAlfa;
                        break;
                    case "75":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + d + factMENOS90 + 2 * factMASAlfa;
                        break;
                    case "76":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + factMENOS90 + factMASAlfa;
                        break;
                    case "77":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + factMENOS90 + factMASAlfa;
                        break;
                    case "78":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + d + e + 2 * factMENOS90 + 2 * factMASAlfa;
                        break;
                    case "79":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + d + e + 2 * factMENOS90 + 2 * factMASAlfa;
                        break;
                    case "80":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + d + e + 2 * factMENOS90 + 2 * factMASAlfa;
                        break;
                    case "81":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        factMASGamma = LengthFactors.FactorInf90(diamBarra, radioDoblado, gamma);
                        l = a + b + c + d + factMASAlfa + factMASBeta + factMASGamma;
                        break;
                    case "82":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        factMASGamma = LengthFactors.FactorSup90(diamBarra, radioDoblado, gamma);
                        l = a + b + c + d + e + f + 2 * g + 2 * factMASAlfa + 2 * factMASBeta + 2 * factMASGamma;
                        break;
                    case "83":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = a + b + c + d + e + 2 * factMENOS90 + factMASAlfa + factMASBeta;
                        break;
                    case "84":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = a + b + c + d + e + 2 * factMENOS90 + factMASAlfa + factMASBeta;
                        break;
                    case "85":
                        factMASAlfaR = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBetaR = LengthFactors.FactorInf90(diamBarra, radioEsp, beta);
                        l = a + b + c + d + e + 2 * factMASAlfaR + 2 * factMASBetaR;
                        break;
                    case "86":
                        factMASBetaR = LengthFactors.FactorInf90(diamBarra, radioEsp, beta);
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMASAlfaR = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        l = a + b + c + d + factMASBetaR + factMENOS90 + factMASAlfaR;
                        break;
                    case "87":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMENOS00 = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        l = a + b + c + d + factMENOS90 + 2 * factMENOS00;
                        break;
                    case "88":
                        factMENOS00 = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        l = 2 * a + b + 2 * factMENOS00;
                        break;
                    case "89":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioDoblado, beta);
                        factMASGamma = LengthFactors.FactorInf90(diamBarra, radioDoblado, gamma);
                        l = a + b + c + d + 2 * e + factMASAlfa + 2 * factMASMENOS90 + 2 * factMASGamma;
                        break;
                    case "90":
                        factMASAlfaR = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBetaR = LengthFactors.FactorInf90(diamBarra, radioEsp, beta);
                        factMASGamma = LengthFactors.FactorInf90(diamBarra, radioEsp, gamma);
                        factMENOS45 = LengthFactors.FactorEqual45(diamBarra, radioDoblado);
                        l = a + b + c + d + 2 * e + factMASAlfaR + factMASBetaR + factMASGamma + 2 * factMENOS45;
                        break;
                    case "91":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMENOS45 = LengthFactors.FactorEqual45(diamBarra, radioDoblado);
                        l = a + b + c + d + 2 * factMENOS90 + factMENOS45;
                        break;
                    case "92":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = 2 * a + b + c + 2 * factMENOS90 + factMASAlfa;
                        break;
                    case "93":

                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = 2 * a + b + c + 2 * factMENOS90 + factMASAlfa;
                        break;

                    case "94":

                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        factMASGamma = LengthFactors.FactorSup90(diamBarra, radioDoblado, gamma);

                        l = a + b + c + d + e + f + 2 * factMENOS90 + factMASAlfa + factMASBeta + factMASGamma;

                        break;

                    // A default label only runs when no case matches, wherever it stands, so the
                    // shape codes listed after it are still reached.
                    default:
                        l = 0;
                        break;

                    case "0A":
                        //RadioEsp --> Radio Interno de doblado
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        // The two arc terms add up to π·(radioEsp + diameter/2) for any alfa,
                        // since alfa·π/180 and π − alfa·π/180 sum to π. radioEsp + diameter is
                        // then subtracted. With radioEsp = 0.1 and diameter 0.02: π·0.11 ≈ 0.3456,
                        // minus 0.12 gives ≈ 0.2256 on top of a + b + c and one 90-degree
                        // correction.
                        l = a + b + c + factMENOS90 + (alfa * Math.PI / 180 * (radioEsp + diamBarra / 2)) + ((Math.PI - (alfa * Math.PI / 180)) * (radioEsp + diamBarra / 2)) - radioEsp - diamBarra;
                        break;
                    case "0E":
                        factMENOS45 = LengthFactors.FactorEqual45(diamBarra, radioDoblado);
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        // Six legs with g counted twice, five FactorEqual90 corrections and two
                        // FactorEqual45 corrections, all at radioDoblado.
                        l = a + b + c + d + e + f + 2 * g + 5 * factMENOS90 + 2 * factMENOS45;
                        break;
                    case "0F":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + d + 2 * factMENOS90 + factMASAlfa;
                        break;
                    case "0G":
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = 2 * a + 3 * b + c + d + e + f + 6 * factMASAlfa + 2 * factMASBeta;
                        break;
                    case "0J":
                        // Half-angle of the large arc from chord b. With b = 0.30, diameter 0.02,
                        // radioDoblado = 0.05 and radioEsp = 0.25: (0.30 − 0.04 − 0.10) / 0.40 =
                        // 0.4, so asin gives ≈ 0.4115 rad. If radioEsp equals radioDoblado the
                        // denominator is zero, and the result becomes NaN or Infinity, not an
                        // exception.
                        angulo = Math.Asin((b - 2 * diamBarra - 2 * radioDoblado) / (2 * (radioEsp - radioDoblado)));
                        // Continuing that example with a = 0.5 and alfa = 0: the large arc is
                        // 0.26·2·0.4115 ≈ 0.2140. Each side adds 0.5 − 0.02 − 0.05 = 0.43 plus (π
                        // − 0.4115)·0.06 ≈ 0.1638, so both sides give 2·0.5938 ≈ 1.1876, and the
                        // total is ≈ 1.4016.
                        l = (radioEsp + diamBarra / 2) * 2 * angulo + 2 * (a - diamBarra - radioDoblado + (-angulo + Math.PI + alfa * Math.PI / 180) * (radioDoblado + diamBarra / 2));
                        break;

                    case "0L":
                        // The chord b is reduced by the projection of the small bend at angle
                        // beta, then divided by 2·(radioEsp − radioDoblado) + radioDoblado +
                        // diameter. A ratio outside -1..1 makes angulo NaN.
                        angulo = Math.Asin((b - (radioDoblado + diamBarra) * Math.Cos(beta * Math.PI / 180)) / (2 * (radioEsp - radioDoblado) + (radioDoblado + diamBarra)));
                        // Straight a, plus the large arc spanning 2·angulo at radius radioEsp +
                        // diameter/2, plus a small arc of π/2 − beta − angulo radians at
                        // radioDoblado + diameter/2.
                        l = a + angulo * 2 * (diamBarra / 2 + radioEsp) + (Math.PI / 2 - beta * Math.PI / 180 - angulo) * (radioDoblado + diamBarra / 2);
                        break;

                    case "0P":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        // Case "0Q" is the same formula: a and d, an alfa-degree arc at radius
                        // radioEsp + diameter/2, and two FactorEqual90 corrections.
                        l = a + d + Math.PI / 180 * alfa * (radioEsp + diamBarra / 2) + 2 * factMENOS90;
                        break;
                    case "0Q":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        l = a + d + Math.PI / 180 * alfa * (radioEsp + diamBarra / 2) + 2 * factMENOS90;
                        break;
                    case "0R":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        l = a + b + c + d + e + f + 5 * factMENOS90;
                        break;
                    case "0S":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        // Case "0T" is the same formula: straight a, an alfa-degree arc at
                        // radioEsp + diameter/2, and one 90-degree correction.
                        l = a + Math.PI / 180 * alfa * (radioEsp + diamBarra / 2) + factMENOS90;
                        break;
                    case "0T":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        l = a + Math.PI / 180 * alfa * (radioEsp + diamBarra / 2) + factMENOS90;
                        break;
                    case "0W":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        // Two 90-degree corrections at each radius, with radioDoblado and radioEsp
                        // kept apart.
                        factMENOS90R = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        l = a + b + c + d + e + 2 * factMENOS90 + 2 * factMENOS90R;
                        break;
                    case "0X":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMENOS90R = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);

                        l = a + b + c + d + e + 2 * factMENOS90 + factMENOS90R + factMASAlfa;
                        break;
                    case "0Y":
                        factMENOS00 = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        // The sum uses a, e, f and g, one FactorEqual00 correction at radioEsp and
                        // two FactorEqual90 corrections. b, c and d do not enter it.
                        l = (a + e + f + g + factMENOS00 + 2 * factMENOS90);
                        break;

                    case "0Z":
                        // Here, and in "1A" and "1B", the 90-degree correction uses radioEsp even
                        // though the variable has no R suffix.
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        l = a + b + factMENOS90;
                        break;
                    case "1A":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        l = a + b + c + 2 * factMENOS90;
                        break;
                    case "1C":
                        // Same arcsine as "0J", built from e and written out three times. With θ =
                        // asin((e − 2·diameter − 2·radioDoblado) / (2·(radioEsp − radioDoblado))),
                        // the sum is 2θ·(radioEsp + diameter/2) + (π − 2θ)·(radioDoblado +
                        // diameter/2) + d + c − 2·(radioEsp + diameter − (radioEsp −
                        // radioDoblado)·cos θ). In this formula d is the dimension argument, not
                        // the bar diameter.
                        l = (Math.Asin((e - 2 * diamBarra - 2 * radioDoblado) / (2 * (radioEsp - radioDoblado))) * 2 * (radioEsp + diamBarra / 2)) + ((Math.PI - 2 * (Math.Asin((e - 2 * diamBarra - 2 * radioDoblado) / (2 * (radioEsp - radioDoblado))))) * (radioDoblado + diamBarra / 2)) + d + c - 2 * (radioEsp + diamBarra - ((radioEsp - radioDoblado) * Math.Cos(Math.Asin((e - 2 * diamBarra - 2 * radioDoblado) / (2 * (radioEsp - radioDoblado))))));
                        break;
                    case "1B":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        l = a + b + c + 2 * factMENOS90;
                        break;
                    case "1F":
                        factMASAlfaR = LengthFactors.FactorInf90(diamBarra, radioEsp, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = a + b + c + factMASAlfaR + factMASBeta;
                        break;
                    case "1G":
                        factMENOS45 = LengthFactors.FactorEqual45(diamBarra, radioDoblado);
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        // h enters this sum doubled, alongside six legs, two 45-degree
                        // corrections, two alfa corrections and three FactorEqual90 corrections.
                        l = a + b + c + d + e + f + 2 * h + 2 * factMENOS45 + 2 * factMASAlfa + 3 * factMENOS90;
                        break;
                    case "1J":
                        factMASAlfa = LengthFactors.FactorInf90(diamBarra, radioEsp, alfa);
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioEsp, beta);
                        l = a + b + c + factMASAlfa + factMASMENOS90;
                        break;
                    case "1N":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        // Both 90-degree variables come from radioEsp, so the sum equals the five
                        // legs plus four times FactorEqual90(diameter, radioEsp).
                        factMENOS90R = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        l = a + b + c + e + d + 2 * factMENOS90 + 2 * factMENOS90R;
                        break;
                    case "1Q":
                        factMASAlfaR = LengthFactors.FactorInf90(diamBarra, radioEsp, alfa);
                        factMASBetaR = LengthFactors.FactorInf90(diamBarra, radioEsp, beta);
                        l = a + b + c + factMASAlfaR + factMASBetaR;
                        break;
                    case "1X":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMASAlfaR = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBetaR = LengthFactors.FactorInf90(diamBarra, radioEsp, beta);
                        l = a + b + c + d + e + f + factMASAlfaR + factMASBetaR + 3 * factMENOS90;
                        break;
                    case "2B":
                        // Two straight legs joined by an alfa-degree arc at radius radioEsp +
                        // diameter/2, with no LengthFactors call.
                        l = a + c + alfa * Math.PI / 180 * (radioEsp + diamBarra / 2);
                        break;
                    case "2C":
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioEsp, beta);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        l = 2 * a + b + 2 * c + 2 * factMASMENOS90 + 2 * factMASAlfa;
                        break;
                    case "2N":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMASAlfaR = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBetaR = LengthFactors.FactorSup90(diamBarra, radioEsp, beta);
                        l = a + b + c + d + e + 2 * factMENOS90 + factMASAlfaR + factMASBetaR;
                        break;
                    case "2E":
                        factMASGammaR = LengthFactors.FactorSup90(diamBarra, radioEsp, gamma);
                        factMASAlfaR = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioEsp, beta);
                        l = a + b + c + d + factMASGammaR + factMASAlfaR + factMASMENOS90;
                        break;
                    case "2G":
                        factMENOS45 = LengthFactors.FactorEqual45(diamBarra, radioDoblado);

                        // A ring at radius a + diameter/2, plus b, plus a fixed 67.5-degree arc at
                        // radioDoblado + diameter/2, plus c twice and two 45-degree corrections.
                        l = (2 * Math.PI * (a + diamBarra / 2)) + b + ((67.5d * Math.PI / 180) * (radioDoblado + diamBarra / 2)) + 2 * c + 2 * factMENOS45;
                        break;

                    case "2P":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMENOS45 = LengthFactors.FactorEqual45(diamBarra, radioDoblado);

                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = a + b + c + d + f + 2 * g + 3 * factMENOS90 + 2 * factMENOS45 + factMASAlfa + factMASBeta;
                        break;
                    case "2V":
                        factMASAlfaR = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBetaR = LengthFactors.FactorInf90(diamBarra, radioEsp, beta);
                        l = 2 * a + b + 2 * c + 2 * factMASAlfaR + 2 * factMASBetaR;
                        break;

                    case "2Z":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorInf90(diamBarra, radioDoblado, beta);
                        factMASGamma = LengthFactors.FactorSup90(diamBarra, radioDoblado, gamma);
                        l = a + b + c + d + e + 2 * factMASAlfa + factMASBeta + factMASGamma;
                        break;
                    case "3A":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMASAlfaR = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBetaR = LengthFactors.FactorSup90(diamBarra, radioEsp, beta);
                        l = a + b + c + d + e + f + g + 2 * factMENOS90 + 2 * factMASAlfaR + 2 * factMASBetaR;
                        break;
                    case "3B":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        // Seven legs and six equal FactorEqual90 corrections at radioDoblado.
                        l = a + b + c + d + e + f + g + 6 * factMENOS90;

                        break;
                    case "3C":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorInf90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorInf90(diamBarra, radioDoblado, beta);
                        l = 2 * a + 2 * b + 2 * c + 3 * factMENOS90 + factMASAlfa + factMASBeta;
                        break;
                    case "3D":
                        factMASAlfaR = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBetaR = LengthFactors.FactorSup90(diamBarra, radioEsp, beta);
                        l = 2 * a + 2 * b + c + 2 * factMASAlfaR + 2 * factMASBetaR;
                        break;
                    case "3E":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        l = a + b + c + factMENOS90 + factMASAlfa;
                        break;
                    case "3F":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBeta = LengthFactors.FactorInf90(diamBarra, radioEsp, beta);
                        l = a + b + c + factMASAlfa + factMASBeta;
                        break;
                    case "3G":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioEsp, beta);
                        l = a + b + c + factMASAlfa + factMASBeta;
                        break;
                    case "3L":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        l = a + b + c + d + e + 4 * factMENOS90;
                        break;
                    case "3M":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBeta = LengthFactors.FactorInf90(diamBarra, radioEsp, beta);
                        factMASGamma = LengthFactors.FactorSup90(diamBarra, radioEsp, gamma);
                        l = a + b + 2 * c + 2 * d + e + f + 2 * g + 7 * factMASAlfa + factMASBeta + factMASGamma;
                        break;
                    case "3N":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        l = a + b + c + d + 3 * factMENOS90;
                        break;
                    case "3P":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMENOS45 = LengthFactors.FactorEqual45(diamBarra, radioEsp);
                        l = 2 * a + 2 * b + 2 * c + 3 * factMENOS90 + 2 * factMENOS45;
                        break;
                    case "3Q":
                        // A ring at radius a + diameter/2, a fixed 112.5-degree arc at
                        // radioDoblado + diameter/2, c twice and d, with no LengthFactors call.
                        l = 2 * Math.PI * (a + diamBarra / 2) + (112.5d * Math.PI / 180) * (radioDoblado + diamBarra / 2) + 2 * c + d;
                        break;
                    case "3R":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        l = a + b + c + d + 3 * factMENOS90;
                        break;
                    case "3S":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioEsp, beta);
                        factMASGamma = LengthFactors.FactorSup90(diamBarra, radioEsp, gamma);
                        l = a + b + c + d + factMASAlfa + factMASBeta + factMASGamma;
                        break;
                    case "3T":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioEsp, beta);
                        l = a + b + c + d + e + 2 * factMENOS90 + factMASBeta + factMASAlfa;
                        break;
                    case "3V":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioEsp, beta);
                        factMASGamma = LengthFactors.FactorSup90(diamBarra, radioEsp, gamma);
                        l = a + b + c + d + e + factMENOS90 + factMASAlfa + factMASBeta + factMASGamma;
                        break;
                    case "3X":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMASAlfaR = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBetaR = LengthFactors.FactorInf90(diamBarra, radioEsp, beta);
                        factMASGammaR = LengthFactors.FactorSup90(diamBarra, radioEsp, gamma);
                        l = a + b + c + d + e + 2 * factMASAlfaR + factMASBetaR + factMASGammaR;
                        break;
                    case "3Y":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        l = a + b + factMASAlfa;

                        break;
                    case "4A":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        l = a + b + c + factMENOS90 + factMASAlfa;
                        break;
                    case "4B":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        l = a + b + c + d + factMENOS90 + 2 * factMASAlfa;
                        break;
                    case "4F":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBeta = LengthFactors.FactorInf90(diamBarra, radioEsp, beta);
                        factMASGamma = LengthFactors.FactorInf90(diamBarra, radioEsp, gamma);
                        l = a + b + c + d + 2 * e + 2 * factMASAlfa + factMASBeta + 2 * factMASGamma;
                        break;
                    case "4R":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        l = a + b + c + d + e + 4 * factMENOS90;
                        break;
                    case "4T":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioEsp, beta);
                        l = 2 * a + b + c + d + e + f + 2 * factMENOS90 + 2 * factMASAlfa + 2 * factMASBeta;
                        break;
                    case "4Z":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioEsp, beta);
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMENOS45 = LengthFactors.FactorEqual45(diamBarra, radioEsp);
                        l = a + b + c + d + e + 2 * f + factMASAlfa + factMASBeta + 2 * factMENOS90 + 2 * factMENOS45;
                        break;
                    case "5G":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMENOS45 = LengthFactors.FactorEqual45(diamBarra, radioEsp);
                        factMASAlfa = LengthFactors.FactorInf90(diamBarra, radioEsp, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioEsp, beta);

                        l = a + b + c + d + 2 * e + factMENOS90 + 2 * factMENOS45 + factMASAlfa + factMASBeta;
                        break;

                    case "5H":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMENOS45 = LengthFactors.FactorEqual45(diamBarra, radioEsp);
                        factMASAlfa = LengthFactors.FactorInf90(diamBarra, radioEsp, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioEsp, beta);

                        l = a + b + c + d + 2 * e + 2 * factMENOS90 + 2 * factMASAlfa + factMASBeta;
                        break;

                    case "5J":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMENOS45 = LengthFactors.FactorEqual45(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorInf90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorInf90(diamBarra, radioDoblado, beta);

                        l = a + b + c + d + 2 * e + 2 * factMENOS90 + factMASAlfa + 2 * factMASBeta;
                        break;

                    case "5O":
                        // Same arc formula as case "35": alfa degrees at radius radioEsp +
                        // diameter/2.
                        l = alfa * Math.PI / 180 * (radioEsp + diamBarra / 2);
                        break;

                    case "5Y":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASBeta = LengthFactors.FactorInf90(diamBarra, radioDoblado, beta);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        l = a + b + c + d + factMENOS90 + factMASAlfa + factMASBeta;
                        break;
                    case "6F":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorInf90(diamBarra, radioDoblado, beta);
                        factMASGamma = LengthFactors.FactorSup90(diamBarra, radioDoblado, gamma);
                        l = a + b + c + d + factMASAlfa + factMASGamma + factMASBeta;
                        break;
                    case "6T":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorInf90(diamBarra, radioDoblado, beta);
                        factMASGamma = LengthFactors.FactorSup90(diamBarra, radioDoblado, gamma);
                        l = a + b + c + d + factMASAlfa + factMASGamma + factMASBeta;
                        break;
                    case "7E":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = 2 * a + 2 * b + 2 * c + d + 2 * factMENOS90 + 2 * factMASAlfa + 2 * factMASBeta;
                        break;
                    case "7F":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioEsp, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioEsp, beta);
                        l = a + b + c + d + e + 2 * factMENOS90 + factMASMENOS90 + factMASBeta;
                        break;
                    case "7M":
                        factMENOS00 = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorInf90(diamBarra, radioDoblado, beta);
                        // i enters this sum once. Two angle corrections use radioDoblado, while
                        // the FactorEqual00 correction uses radioEsp.
                        l = a + b + c + i + factMENOS00 + factMASAlfa + factMASBeta;
                        break;
                    case "7N":
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMENOS00 = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        // i and the three corrections each count twice, and e enters once.
                        l = a + b + c + d + e + 2 * i + 2 * factMASBeta + 2 * factMASAlfa + 2 * factMENOS00;
                        break;

                    case "7O":
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        factMENOS00 = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        l = a + b + c + d + e + factMASAlfa + factMASBeta + 2 * factMENOS00;
                        break;

                    case "7P":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMENOS00 = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        l = a + b + c + d + g + factMENOS90 + 2 * factMASAlfa + factMENOS00;
                        break;
                    case "7S":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASMENOS90 = LengthFactors.FactorInf90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = a + b + c + d + e + 2 * factMENOS90 + factMASMENOS90 + factMASBeta;
                        break;
                    case "7T":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = a + b + c + d + e + f + 3 * factMENOS90 + factMASAlfa + factMASBeta;
                        break;

                    case "7U":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioEsp, beta);
                        factMASGamma = LengthFactors.FactorInf90(diamBarra, radioEsp, gamma);
                        l = 2 * a + b + c + d + e + f + 3 * factMENOS90 + factMASAlfa + factMASBeta + factMASGamma;
                        break;

                    case "7V":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioDoblado);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioDoblado, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioDoblado, beta);
                        l = 2 * a + 2 * b + 2 * c + d + 2 * factMENOS90 + 2 * factMASAlfa + 2 * factMASBeta;
                        break;
                    case "7Y":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        l = a + b + c + d + e + 2 * factMENOS90 + 2 * factMASAlfa;
                        break;
                    case "7Z":
                        factMENOS90 = LengthFactors.FactorEqual90(diamBarra, radioEsp);
                        factMASAlfa = LengthFactors.FactorSup90(diamBarra, radioEsp, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioEsp, beta);
                        l = 2 * a + b + c + d + e + f + 2 * factMENOS90 + 2 * factMASAlfa + 2 * factMASBeta;
                        break;
                    case "8A":
                        factMASAlfa = LengthFactors.FactorInf90(diamBarra, radioEsp, alfa);
                        factMASBeta = LengthFactors.FactorSup90(diamBarra, radioEsp, beta);
                        factMENOS00 = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        // Last listed shape: five legs, FactorInf90 for alfa and FactorSup90 for
                        // beta at radioEsp, and one FactorEqual00 correction at radioEsp.
                        l = a + b + c + d + e + factMASAlfa + factMASBeta + factMENOS00;
                        break;
                }
            }
            catch (Exception) { l = 0; }


            // Returns the raw sum without rounding, so callers of this overload see full double
            // precision, NaN or Infinity included. The three adapters below round it.
            return l;
        }


        /// <summary>
        /// Metodo para calcular la longitud de la barra en metros a partir de una entidad de barra
        /// </summary>
        /// <param name="rebarENT"></param>
        /// <returns></returns>
        public static double CalculateLength(RebarENT rebarENT)
        {
            // The properties are read before any try block, so a null rebarENT throws a
            // NullReferenceException to the caller. The values are passed on with no unit
            // conversion, unlike the Hashtable overloads, which divide by 1000.
            string forma = rebarENT.Forma;
            double diamBarra = rebarENT.DiametroNominal;
            double radioDoblado = rebarENT.RadioDoblado;
            double radioEsp = rebarENT.RadioEspecial;
            double alfa = rebarENT.Alfa;
            double beta = rebarENT.Beta;
            double gamma = rebarENT.Gamma;
            double dimA = rebarENT.DimensionA;
            double dimB = rebarENT.DimensionB;
            double dimC = rebarENT.DimensionC;
            double dimD = rebarENT.DimensionD;
            double dimE = rebarENT.DimensionE;
            double dimF = rebarENT.DimensionF;
            double dimG = rebarENT.DimensionG;
            double dimH = rebarENT.DimensionH;
            double dimI = rebarENT.DimensionI;

            // The core overload takes sixteen parameters, fifteen of them doubles: diameter, the
            // two radii, dimensions a to i, then the three angles. A swap of two of these still
            // compiles, so the order must match the parameter list exactly.
            double l = CalculateLength(forma, diamBarra, radioDoblado, radioEsp, dimA, dimB, dimC, dimD, dimE, dimF,
                dimG, dimH, dimI, alfa, beta, gamma);

            // Rounds to centimetres with midpoints away from zero: 2.4567 gives 2.46, and 0.125
            // gives 0.13, where the default banker's mode used on the inputs would give 0.12. NaN
            // stays NaN.
            return Math.Round(l, 2, MidpointRounding.AwayFromZero);
        }


        /// <summary>
        /// Metodo para calcular la longitud de la barra en metros
        /// </summary>
        /// <param name="hashtableProperties"></param>
        /// <returns></returns>
        public static double CalculateLength(Hashtable hashtableProperties)
        {
            string _qcShape = hashtableProperties["QC_SHAPE"].ToString();
            // Millimetres to metres, rounded to four places so that 12 gives 0.012 and 6.5 gives
            // 0.0065. These match the exact-diameter literals in CodigoFehab.
            double _qcDim_d = Math.Round(Convert.ToDouble(hashtableProperties["DIAMETER_NOMINAL"]) / 1000, 4);
            // QC_DIM_R becomes radioDoblado, rounded to three places: 12.4 mm gives 0.0124, which
            // rounds to 0.012.
            double _qcDim_r = Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_R"]) / 1000, 3);
            // QC_DIM_TD becomes radioEsp, at the same three-decimal precision as the bend radius.
            double _qcDim_td = Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_TD"]) / 1000, 3);

            // The angles stay in degrees, rounded to two decimals, and S, T and U become alfa,
            // beta and gamma in that order.
            double _qcAng_s = Math.Round(Convert.ToDouble(hashtableProperties["QC_ANG_S"]), 2);
            double _qcAng_t = Math.Round(Convert.ToDouble(hashtableProperties["QC_ANG_T"]), 2);
            double _qcAng_u = Math.Round(Convert.ToDouble(hashtableProperties["QC_ANG_U"]), 2);

            // Dimensions are rounded to two decimals of a metre, so 1234 mm gives 1.234, then
            // 1.23, and 1236 gives 1.24. Any value below 5 mm rounds to 0 before the formulas see
            // it.
            double _qcDim_A = Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_A"]) / 1000, 2);
            double _qcDim_B = Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_B"]) / 1000, 2);
            double _qcDim_C = Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_C"]) / 1000, 2);
            double _qcDim_D = Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_D"]) / 1000, 2);
            double _qcDim_E = Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_E"]) / 1000, 2);
            double _qcDim_F = Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_F"]) / 1000, 2);
            double _qcDim_G = Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_G"]) / 1000, 2);
            // QC_DIM_H1 supplies the h argument, which the "1G" formula reads.
            double _qcDim_H1 = Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_H1"]) / 1000, 2);
            double _qcDim_I = Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_I"]) / 1000, 2);



            // The rounded metre values go to the core in its parameter order. A shape code that
            // the core does not list comes back as 0.
            double l = CalculateLength(_qcShape, _qcDim_d, _qcDim_r, _qcDim_td, _qcDim_A, _qcDim_B, _qcDim_C, _qcDim_D, _qcDim_E, _qcDim_F,
                _qcDim_G, _qcDim_H1, _qcDim_I, _qcAng_s, _qcAng_t, _qcAng_u);

            // The same two-decimal, away-from-zero rounding as the RebarENT overload is applied
            // after the core sum.
            return Math.Round(l, 2, MidpointRounding.AwayFromZero);
        }


        /// <summary>
        /// Metodo para calcular la longitud de la barra en metros a partir de un Hastable modo Diccionario SAP2000
        /// </summary>
        /// <param name="hashtableDimentions"></param>
        /// <param name="hashtableUserProperties"></param>
        /// <returns></returns>
        public static double CalculateLength(Hashtable hashtableDimentions, Hashtable hashtableUserProperties)
        {
            // Reads the shape and every dimension except the diameter from the user-properties
            // table. A missing QC_SHAPE there throws a NullReferenceException, just as in the
            // single-table overload.
            string _qcShape = hashtableUserProperties["QC_SHAPE"].ToString();
            // Only the nominal diameter comes from the dimensions table, converted from
            // millimetres and rounded to four places as in the single-table overload.
            double _qcDim_d = Math.Round(Convert.ToDouble(hashtableDimentions["DIAMETER_NOMINAL"]) / 1000, 4);
            double _qcDim_r = Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_R"]) / 1000, 3);
            double _qcDim_td = Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_TD"]) / 1000, 3);

            double _qcAng_s = Math.Round(Convert.ToDouble(hashtableUserProperties["QC_ANG_S"]), 2);
            double _qcAng_t = Math.Round(Convert.ToDouble(hashtableUserProperties["QC_ANG_T"]), 2);
            double _qcAng_u = Math.Round(Convert.ToDouble(hashtableUserProperties["QC_ANG_U"]), 2);

            double _qcDim_A = Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_A"]) / 1000, 2);
            double _qcDim_B = Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_B"]) / 1000, 2);
            double _qcDim_C = Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_C"]) / 1000, 2);
            double _qcDim_D = Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_D"]) / 1000, 2);
            double _qcDim_E = Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_E"]) / 1000, 2);
            double _qcDim_F = Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_F"]) / 1000, 2);
            double _qcDim_G = Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_G"]) / 1000, 2);
            double _qcDim_H1 = Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_H1"]) / 1000, 2);
            double _qcDim_I = Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_I"]) / 1000, 2);



            // The key mapping, unit conversion and rounding match the single-table overload, so
            // identical values split across two tables give the same length.
            double l = CalculateLength(_qcShape, _qcDim_d, _qcDim_r, _qcDim_td, _qcDim_A, _qcDim_B, _qcDim_C, _qcDim_D, _qcDim_E, _qcDim_F,
                _qcDim_G, _qcDim_H1, _qcDim_I, _qcAng_s, _qcAng_t, _qcAng_u);

            // Rounds the core result to two decimals with midpoints away from zero, as the other
            // adapters do.
            return Math.Round(l, 2, MidpointRounding.AwayFromZero);
        }
    }
}
