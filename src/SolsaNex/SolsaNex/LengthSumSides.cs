/*
 * Computes the cut length of a bent bar from its shape code, sizes and angles. Three entry points
 * gather the inputs, either from a RebarENT or from one or two property Hashtables. All of them
 * then call the string-keyed overload, which picks one formula per shape code. Most formulas are a
 * sum of the listed sides, sometimes weighted. Others add bend corrections from LengthFactors, or
 * arc, circle or trigonometric terms. Unknown codes and exceptions inside the formula give 0, and
 * every path returns a value rounded to 2 decimals with midpoints away from zero.
 */
using System;
using System.Collections;


namespace SolsaNex
{
    public class LengthSumSides
    {
        /// <summary>
        /// Takes the values straight from the entity with no scaling or rounding, unlike the
        /// Hashtable overloads. The entity must therefore already hold them in the units the
        /// formulas expect. The diameter used is DiametroNominal, not Diametro, and DimensionH
        /// feeds the h side.
        /// </summary>
        public static double CalculateLengthSumSides(RebarENT rebarENT)
        {
            string forma = rebarENT.Forma;
            double diamBarra = rebarENT.DiametroNominal;
            double radioDoblado = rebarENT.RadioDoblado;
            double radioEsp = rebarENT.RadioEspecial;
            double ang_s = rebarENT.Alfa;
            double ang_t = rebarENT.Beta;
            double ang_u = rebarENT.Gamma;
            double a = rebarENT.DimensionA;
            double b = rebarENT.DimensionB;
            double c = rebarENT.DimensionC;
            double d = rebarENT.DimensionD;
            double e = rebarENT.DimensionE;
            double f = rebarENT.DimensionF;
            double g = rebarENT.DimensionG;
            double h = rebarENT.DimensionH;
            double i = rebarENT.DimensionI;
            
            // All three overloads pass the same positional order: sides a to i, then the three
            // angles. Swapping two adjacent doubles would still compile and would silently change
            // the result.
            double longitud = CalculateLengthSumSides(forma, diamBarra, radioDoblado, radioEsp, a, b, c, d, e, f, g, h, i, ang_s, ang_t, ang_u);

            return Math.Round(longitud, 2, MidpointRounding.AwayFromZero);

        }

        public static double CalculateLengthSumSides(Hashtable hashtableProperties)
        {
            string forma = hashtableProperties["QC_SHAPE"].ToString();
            // Lengths are divided by 1000 before use: a diameter of 12 becomes 0.012, and QC_DIM_A
            // 1234 becomes 1.234 and then 1.23. The diameter keeps 4 decimals, the radii 3 and the
            // sides 2. These input roundings use Math.Round's default half-to-even rule.
            double diamBarra = (Math.Round(Convert.ToDouble(hashtableProperties["DIAMETER_NOMINAL"]) / 1000, 4));
            double radioDoblado = (Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_R"]) / 1000, 3));
            double radioEsp = (Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_TD"]) / 1000, 3));
            // Angles are not scaled. They stay in degrees, because the shape formulas convert alfa
            // with π/180.
            double ang_s = (Math.Round(Convert.ToDouble(hashtableProperties["QC_ANG_S"]), 2));
            double ang_t = (Math.Round(Convert.ToDouble(hashtableProperties["QC_ANG_T"]), 2));
            double ang_u = (Math.Round(Convert.ToDouble(hashtableProperties["QC_ANG_U"]), 2));
            double a = (Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_A"]) / 1000, 2));
            double b = (Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_B"]) / 1000, 2));
            double c = (Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_C"]) / 1000, 2));
            double d = (Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_D"]) / 1000, 2));
            double e = (Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_E"]) / 1000, 2));
            double f = (Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_F"]) / 1000, 2));
            double g = (Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_G"]) / 1000, 2));
            // The h side comes from key QC_DIM_H1, not QC_DIM_H.
            double h = (Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_H1"]) / 1000, 2));
            double i = (Math.Round(Convert.ToDouble(hashtableProperties["QC_DIM_I"]) / 1000, 2));

            double longitud = CalculateLengthSumSides(forma, diamBarra, radioDoblado, radioEsp, a, b, c, d, e, f, g, h, i, ang_s, ang_t, ang_u);

            return Math.Round(longitud, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Applies the same conversions as the single-table overload, but only the nominal diameter
        /// comes from hashtableDimentions. The shape, radii, angles and sides all come from
        /// hashtableUserProperties. A key looked up in the wrong table reads as null and becomes 0,
        /// or throws for QC_SHAPE.
        /// </summary>
        public static double CalculateLengthSumSides(Hashtable hashtableDimentions, Hashtable hashtableUserProperties)
        {
            string forma = hashtableUserProperties["QC_SHAPE"].ToString();
            double diamBarra = (Math.Round(Convert.ToDouble(hashtableDimentions["DIAMETER_NOMINAL"]) / 1000, 4));
            double radioDoblado = (Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_R"]) / 1000, 3));
            double radioEsp = (Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_TD"]) / 1000, 3));
            double ang_s = (Math.Round(Convert.ToDouble(hashtableUserProperties["QC_ANG_S"]), 2));
            double ang_t = (Math.Round(Convert.ToDouble(hashtableUserProperties["QC_ANG_T"]), 2));
            double ang_u = (Math.Round(Convert.ToDouble(hashtableUserProperties["QC_ANG_U"]), 2));
            double a = (Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_A"]) / 1000, 2));
            double b = (Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_B"]) / 1000, 2));
            double c = (Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_C"]) / 1000, 2));
            double d = (Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_D"]) / 1000, 2));
            double e = (Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_E"]) / 1000, 2));
            double f = (Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_F"]) / 1000, 2));
            double g = (Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_G"]) / 1000, 2));
            double h = (Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_H1"]) / 1000, 2));
            double i = (Math.Round(Convert.ToDouble(hashtableUserProperties["QC_DIM_I"]) / 1000, 2));

            double longitud = CalculateLengthSumSides(forma, diamBarra, radioDoblado, radioEsp, a, b, c, d, e, f, g, h, i, ang_s, ang_t, ang_u);

            return Math.Round(longitud, 2, MidpointRounding.AwayFromZero);
        }

        /* LENGTH CALCULATE
         * Esta sección es la encargada de calcular la longitud en funcion de la forma y dimensiones.
         * 
         * PARAMETROS INICIALES (COMUNES A TODAS LAS FORMAS):
         * ------------------------------
         * forma (string): nombre de la forma.
         * diamBarra (double): diámetro de la barra.
         * 
         * PARAMETROS ADICIONALES (INDIVIDUALES POR FORMA):
         * -------------------------------------------------
         * radioDoblado (double): radio del doblado.
         * radioEsp (double): radio especial.
         * a - i (double): tramos.
         * alfa - gamma (double): ángulos
         * ------------------------------
         */

        public static double CalculateLengthSumSides(string forma, double diamBarra, double radioDoblado, double radioEsp, double a, double b, double c, double d, double e, double f, double g, double h, double i, double alfa, double beta, double gamma)
        {
            // Every switch case and the catch assign longitud, so it is always set by the final
            // return. All lengths must share one unit, since the formulas add them directly.
            double longitud;
            try
            {
                // Holds a bend correction only for the shapes that call LengthFactors. The other
                // cases leave it at 0 and do not read it.
                double factorLongitud = 0;
                // The match is exact and case-sensitive, so "0a" or " 10" fall through to default.
                // A null forma also reaches default.
                switch (forma)
                {
                    // Straight bar: the length is side a alone.
                    case "10":
                        longitud = a;
                        break;
                    // Codes "11" to "14" are plain sums of the listed sides with no bend
                    // deduction. For example, "12" with a 1.20, b 0.30 and c 0.30 gives 1.80.
                    case "11":
                        longitud = a + b;
                        break;
                    case "12":
                        longitud = a + b + c;
                        break;
                    case "13":
                        longitud = a + b + c;
                        break;
                    case "14":
                        longitud = a + b + c + d + e;
                        break;
                    // Adds the FactorEqual00 half-turn correction twice. With diamBarra 0.012 and
                    // radioEsp 0.048 each one is about 0.0496, so about 0.099 is added to the
                    // sides.
                    case "15":
                        factorLongitud = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        longitud = a + b + c + d + e + 2 * factorLongitud;
                        break;
                    case "16":
                        longitud = a + b + c + d + e;
                        break;
                    // Adds a single correction to a and b.
                    case "17":
                        factorLongitud = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        longitud = a + b + factorLongitud;
                        break;
                    case "18":
                        factorLongitud = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                            longitud = a + b + c + 2 * factorLongitud;
                        break;
                    case "19":
                        longitud = a + b + c;
                        break;
                    case "20":
                        longitud = a + b + c + d;
                        break;
                    // Side b is counted twice.
                    case "21":
                        longitud = a + 2 * b + c + d;
                        break;
                    // A full circle at the centre-line radius a + diamBarra/2, plus the straight
                    // side b. With a 0.50 and diamBarra 0.012, the circle is 2π·0.506 ≈ 3.179.
                    case "22":
                        longitud = ((2 * Math.PI) * (a + diamBarra / 2)) + (b);
                        break;
                    // Every side counts twice: a 0.3, b 0.2 and c 0.1 give 1.2.
                    case "23":
                        longitud = ((2 * a) + (2 * b) + (2 * c));
                        break;
                    case "24":
                        longitud = ((a + b + c + d));
                        break;
                    case "25":
                        longitud = ((a + b + c + d + 2 * e));
                        break;
                    // The same circle as "22", but with b counted twice and one FactorEqual00
                    // correction added.
                    case "26":
                        factorLongitud = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        longitud = ((2 * Math.PI) * (a + diamBarra / 2)) + (2 * b) + factorLongitud;
                        break;
                    case "27":
                        longitud = (a + b + c + d);
                        break;
                    case "28":
                        longitud = (a + b + c + d);
                        break;
                    case "30":
                        factorLongitud = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        longitud = (a + b + c + 2 * factorLongitud);
                        break;
                    // The hypotenuse of b and π·(a − diamBarra), multiplied by c. With b 0.10, a
                    // 0.312 and diamBarra 0.012: π·0.30 ≈ 0.942, √(0.01 + 0.888) ≈ 0.948, and c =
                    // 10 gives 9.48. Here a is reduced by the diameter, not increased by half of
                    // it as in the circle cases.
                    case "31":
                        longitud = Math.Sqrt((Math.Pow(b, 2) + (Math.Pow(Math.PI, 2) * (Math.Pow(a - diamBarra, 2))))) * (c);
                        break;
                    // Only c and d plus one correction; a and b are not read.
                    case "33":
                        factorLongitud = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        longitud = c + d + factorLongitud;
                        break;
                    case "34":
                        longitud = (a + b + c + d + e);
                        break;
                    // Arc only, with no sides: alfa degrees at radius radioEsp + diamBarra/2. With
                    // alfa 90, radioEsp 0.50 and diamBarra 0.012 this gives π/2·0.506 ≈ 0.795,
                    // which rounds to 0.79.
                    case "35":
                        longitud = (alfa * Math.PI / 180 * (radioEsp + diamBarra / 2));
                        break;
                    case "36":
                        longitud = ((a + b));
                        break;
                    case "37":
                        longitud = ((a + b + c + d + e + f));
                        break;
                    case "38":
                        longitud = ((a + b + c + d));
                        break;
                    case "39":
                        longitud = (a + b + c + d + e + f);
                        break;
                    case "40":
                        longitud = ((a + b + c));
                        break;
                    case "41":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "42":
                        longitud = ((a + b + c + d + e + f + g));
                        break;
                    case "43":
                        longitud = ((a + b + c + d));
                        break;
                    // A weighted sum in which c, d and g count twice. "3M" uses the same formula.
                    case "44":
                        longitud = ((a + b + (2 * c) + (2 * d) + e + f + (2 * g)));
                        break;
                    case "45":
                        longitud = ((a + b + c));
                        break;
                    // Sides a, b and e count twice; c and d count once.
                    case "46":
                        longitud = ((2 * a) + (2 * b) + c + d + (2 * e));
                        break;
                    case "47":
                        longitud = ((a + b + c + d + e + 2 * f));
                        break;
                    case "48":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "49":
                        longitud = ((2 * a) + (2 * b) + 2 * c + 2 * d);
                        break;
                    case "50":
                        longitud = ((a + b + c + d + 2 * e));
                        break;
                    case "51":
                        longitud = ((a + b + c + 2 * d));
                        break;
                    case "52":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "53":
                        longitud = ((a + b + c));
                        break;
                    case "54":
                        longitud = ((a + b + c));
                        break;
                    case "55":
                        longitud = ((2 * a) + (2 * b) + (2 * c));
                        break;
                    case "56":
                        longitud = ((a + b + c + d + e + f));
                        break;
                    case "57":
                        longitud = ((a + b + c + d));
                        break;
                    case "58":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "59":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "60":
                        longitud = ((a + (2 * b) + c + d + 2 * e));
                        break;
                    case "61":
                        longitud = ((2 * a) + (2 * b) + c);
                        break;
                    case "62":
                        longitud = ((a + b));
                        break;
                    case "63":
                        longitud = ((a + b + c + d + 2 * e));
                        break;
                    case "64":
                        longitud = ((a + b + c + d));
                        break;
                    case "65":
                        longitud = ((a + b + c));
                        break;
                    case "66":
                        longitud = ((a + b + c + d));
                        break;
                    case "67":
                        longitud = ((a + b + c + d));
                        break;
                    case "68":
                        longitud = ((a + b + c) + d);
                        break;
                    case "69":
                        longitud = ((a + b + c) + d + e);
                        break;
                    case "70":
                        longitud = ((a + b + c));
                        break;
                    case "71":
                        longitud = ((a + b + c));
                        break;
                    case "72":
                        factorLongitud = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        longitud = ((a + b + c + factorLongitud));
                        break;
                    case "73":
                        factorLongitud = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        longitud = ((a + b + c + factorLongitud));
                        break;
                    case "74":
                        longitud = ((a + b + c + d));
                        break;
                    case "75":
                        longitud = ((a + b + c + d));
                        break;
                    case "76":
                        longitud = ((a + b + c));
                        break;
                    case "77":
                        longitud = ((a + b + c));
                        break;
                    case "78":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "79":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "80":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "81":
                        longitud = ((a + b + c + d));
                        break;
                    case "82":
                        longitud = ((a + b + c + d + e + f + 2 * g));
                        break;
                    case "83":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "84":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "85":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "86":
                        longitud = ((a + b + c + d));
                        break;
                    case "87":
                        factorLongitud = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        longitud = ((a + b + c + d + 2 * factorLongitud));
                        break;
                    case "88":
                        factorLongitud = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        longitud = ((2 * a + b + 2 * factorLongitud));
                        break;
                    case "89":
                        longitud = ((a + b + c + d + 2 * e));
                        break;
                    case "90":
                        longitud = ((a + b + c + d + 2 * e));
                        break;
                    case "91":
                        longitud = ((a + b + c + d));
                        break;
                    case "92":
                        longitud = ((2 * a) + b + c);
                        break;
                    case "93":
                        longitud = ((2 * a) + b + c);
                        break;
                    case "94":
                        longitud = ((a + b + c + d + e + f));
                        break;
                    // The two arc terms cover alfa and π − alfa at the same radius. They therefore
                    // add up to a half turn, π·(radioEsp + diamBarra/2), and alfa cancels out.
                    // radioEsp + diamBarra is then subtracted once.
                    case "0A":
                        longitud = ((a + b + c + alfa * Math.PI / 180 * (radioEsp + diamBarra / 2) + (Math.PI - alfa * Math.PI / 180) * (radioEsp + diamBarra / 2) - radioEsp - diamBarra));
                        break;
                    case "0E":
                        longitud = ((a + b + c + d + e + f + 2 * g));
                        break;
                    case "0F":
                        longitud = ((a + b + c + d));
                        break;
                    // Side a counts twice and b three times.
                    case "0G":
                        longitud = (2 * a + 3 * b + c + d + e + f);
                        break;
                    // Sides a and d plus an arc of alfa degrees at radius radioEsp + diamBarra/2.
                    // "0Q" uses the same formula.
                    case "0P":
                        longitud = ((a + d + Math.PI / 180 * alfa * (radioEsp + diamBarra / 2)));
                        break;
                    case "0Q":
                        longitud = ((a + d + Math.PI / 180 * alfa * (radioEsp + diamBarra / 2)));
                        break;
                    case "0R":
                        longitud = ((a + b + c + d + e + f));
                        break;
                    // Like "0P" but without d; "0T" is identical.
                    case "0S":
                        longitud = ((a + Math.PI / 180 * alfa * (radioEsp + diamBarra / 2)));
                        break;
                    case "0T":
                        longitud = ((a + Math.PI / 180 * alfa * (radioEsp + diamBarra / 2)));
                        break;
                    case "0W":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "0X":
                        longitud = ((a + b + c + d + e));
                        break;
                    // Skips b, c and d, adding a, e, f and g plus one correction.
                    case "0Y":
                        factorLongitud = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        longitud = ((a + e + f + g + factorLongitud));
                        break;
                    case "0Z":
                        longitud = ((a + b));
                        break;
                    case "1A":
                        longitud = ((a + b + c));
                        break;
                    // With θ = asin((e − 2·diamBarra − 2·radioDoblado) / (2·(radioEsp −
                    // radioDoblado))), this adds an arc of 2θ at radioEsp + diamBarra/2 and an arc
                    // of π − 2θ at radioDoblado + diamBarra/2, which together span π. It then adds
                    // sides d and c (here d is the side, not the diameter) and subtracts
                    // 2·(radioEsp + diamBarra − (radioEsp − radioDoblado)·cos θ). For example,
                    // diamBarra 0.012, radioDoblado 0.05, radioEsp 0.30 and e 0.374 give θ =
                    // asin(0.25/0.5) = π/6. If the asin argument falls outside −1..1, or radioEsp
                    // equals radioDoblado, the result is NaN rather than an exception.
                    case "1C":
                        longitud = ((2 * Math.Asin((e - 2 * diamBarra - 2 * radioDoblado) / (2 * (radioEsp - radioDoblado))) * (radioEsp + diamBarra / 2) + (Math.PI - 2 * Math.Asin((e - 2 * diamBarra - 2 * radioDoblado) / (2 * (radioEsp - radioDoblado)))) * (radioDoblado + diamBarra / 2) + d + c - (2 * (radioEsp + diamBarra - (radioEsp - radioDoblado) * Math.Cos(Math.Asin((e - 2 * diamBarra - 2 * radioDoblado) / (2 * (radioEsp - radioDoblado))))))));
                        break;
                    case "1B":
                        longitud = ((a + b + c));
                        break;
                    case "1F":
                        longitud = ((a + b + c));
                        break;
                    case "1G":
                        longitud = ((a + b + c + d + e + f + 2 * h));
                        break;
                    case "1J":
                        longitud = ((a + b + c));
                        break;
                    case "1N":
                        longitud = ((a + b + c + e + d));
                        break;
                    case "1Q":
                        longitud = ((a + b + c));
                        break;
                    case "1X":
                        longitud = ((a + b + c + d + e + f));
                        break;
                    case "2C":
                        longitud = ((2 * a) + b + 2 * c);
                        break;
                    case "2N":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "2E":
                        longitud = ((a + b + c + d));
                        break;
                    // Combines a full circle at a + diamBarra/2, side b, a 67.5° arc at
                    // radioDoblado + diamBarra/2, and c twice. It also adds FactorEqual45 twice,
                    // and that helper takes its arc as 135°.
                    case "2G":
                        factorLongitud = LengthFactors.FactorEqual45(diamBarra, radioDoblado);
                        longitud = ((2 * Math.PI) * (a + diamBarra / 2)) + b + (67.5d * Math.PI / 180) * (radioDoblado + diamBarra / 2) + 2 * c + 2 * factorLongitud;
                        break;
                    case "2P":
                        longitud = ((a + b + c + d + e + f + 2 * g));
                        break;
                    case "2V":
                        longitud = ((2 * a) + b + 2 * c);
                        break;
                    case "3A":
                        longitud = ((a + b + c + d + e + f + g));
                        break;
                    case "3B":
                        longitud = ((a + b + c + d + e + f + g));
                        break;
                    case "3C":
                        longitud = ((2 * a) + (2 * b) + (2 * c));
                        break;
                    case "3D":
                        longitud = ((2 * a) + (2 * b) + c);
                        break;
                    case "3E":
                        longitud = ((a + b + c));
                        break;
                    case "3F":
                        longitud = ((a + b + c));
                        break;
                    case "3G":
                        longitud = ((a + b + c));
                        break;
                    case "3L":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "3M":
                        longitud = ((a + b + (2 * c) + (2 * d) + e + f + (2 * g)));
                        break;
                    case "3N":
                        longitud = ((a + b + c + d));
                        break;
                    case "3P":
                        longitud = ((2 * a) + (2 * b) + (2 * c));
                        break;
                    // The term multiplied by 0 adds nothing, so the result is the circle at a +
                    // diamBarra/2 plus 2·c + d. Side b is not read.
                    case "3Q":
                        longitud = ((2 * Math.PI) * (a + diamBarra / 2)) + 0 * (radioDoblado + diamBarra / 2) + 2 * c + d;
                        break;
                    case "3R":
                        longitud = ((a + b + c + d));
                        break;
                    case "3T":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "3V":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "3X":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "3Y":
                        longitud = ((a + b));
                        break;
                    case "4A":
                        longitud = ((a + b + c));
                        break;
                    case "4B":
                        longitud = ((a + b + c + d));
                        break;
                    case "4F":
                        longitud = ((a + b + c + d + 2 * e));
                        break;
                    case "4R":
                        longitud = ((a + b + c + d + e));
                        break;
                    case "4T":
                        longitud = ((2 * a) + b + c + d + e + f);
                        break;
                    case "4Z":
                        longitud = ((a + b + c + d + e + 2 * f));
                        break;
                    case "5H":
                        longitud = ((a + b + c + d + 2 * e));
                        break;
                    case "5G":
                        longitud = ((a + b + c + d + 2 * e));
                        break;
                    case "5J":
                        longitud = ((a + b + c + d + 2 * e));
                        break;
                    // The same arc-only formula as "35".
                    case "5O":
                        longitud = ((alfa * Math.PI / 180 * (radioEsp + diamBarra / 2)));
                        break;
                    case "5Y":
                        longitud = ((a + b + c + d));
                        break;
                    case "6F":
                        longitud = ((a + b + c + d));
                        break;
                    case "6T":
                        longitud = ((a + b + c + d));
                        break;
                    case "7E":
                        longitud = ((2 * a) + (2 * b) + (2 * c) + d);
                        break;
                    case "7F":
                        longitud = ((a + b + c + d + e));
                        break;
                    // Uses side i in place of d to h, plus one correction. "7N" counts i twice and
                    // adds two corrections.
                    case "7M":
                        factorLongitud = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        longitud = ((a + b + c + i + factorLongitud));
                        break;
                    case "7N":
                        factorLongitud = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        longitud = ((a + b + c + d + e + 2 * i + 2 * factorLongitud));
                        break;
                    case "7O":
                        factorLongitud = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                            longitud = ((a + b + c + d + e + 2 * factorLongitud));
                        break;
                    case "7P":
                        factorLongitud = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        longitud = ((a + b + c + d + g + factorLongitud));
                        break;
                    case "7S":
                        factorLongitud = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                            longitud = ((a + b + c + d + e));
                        break;
                    case "7T":
                        longitud = ((a + b + c + d + e + f));
                        break;
                    case "7U":
                        longitud = ((2 * a) + b + c + d + e + f);
                        break;
                    case "7V":
                        longitud = ((2 * a) + (2 * b) + (2 * c) + d);
                        break;
                    case "7Y":
                        longitud = (a + b + c + d + e);
                        break;
                    case "7Z":
                        longitud = (2 * a + b + c + d + e + f);
                        break;
                    // The same formula as "7O": sides a to e plus two corrections.
                    case "8A":
                        factorLongitud = LengthFactors.FactorEqual00(diamBarra, radioEsp);
                        longitud = ((a + b + c + d + e + 2 * factorLongitud));
                        break;
                    // Codes with no case, such as "29" or "32", give 0, the same value the catch
                    // returns.
                    default:
                        longitud = 0;
                        break;
                }
            }
            catch (Exception)
            {
                // Any exception thrown inside the switch gives 0. Double arithmetic does not throw
                // on division by zero or on asin or sqrt of out-of-range values. Those cases
                // therefore return NaN or infinity instead of reaching this catch.
                longitud = 0;
            }
            // Rounds to two decimals with midpoints away from zero. For example, 0.125, which is
            // exact in binary, becomes 0.13 rather than the half-to-even 0.12. NaN stays NaN.
            return Math.Round(longitud, 2, MidpointRounding.AwayFromZero);
        }
    }
}
