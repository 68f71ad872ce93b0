/*
 * Static helpers that give a bend correction for a bar: the arc length along its centre line,
 * radius plus half the diameter times the bend angle, minus a straight allowance of 2·(radius +
 * diameter).
 */
using System;

namespace SolsaNex
{
    public class LengthFactors
    {
        public static double FactorEqual90(double diamBarra, double radioDoblado)
        {
            double factorDegress = (radioDoblado + (diamBarra / 2)) * (Math.PI) / 2 - 2 *
                                   (radioDoblado + diamBarra);
            return factorDegress;
        }

        public static double FactorEqual45(double diamBarra, double radioDoblado)
        {
            // Despite the name, this takes a 135° arc (π·135/180), not a 45° arc.
            double factorDegress = (radioDoblado + (diamBarra / 2)) * (Math.PI) * 135 / 180 - 2 *
                                   (radioDoblado + diamBarra);
            return factorDegress;
        }

        public static double FactorSup90(double diamBarra, double radioDoblado, double angulo)
        {
            // Turns angulo from degrees into the supplement in radians. At 90 this gives π/2, and
            // tan(π/4) = 1, so the result equals FactorEqual90.
            double angle = Math.PI - angulo * Math.PI / 180;
            double factorDegress =
                (radioDoblado + diamBarra / 2) * angle - 2 * (radioDoblado + diamBarra) * Math.Tan(angle / 2);
            return factorDegress;
        }

        public static double FactorInf90(double diamBarra, double radioDoblado, double angulo)
        {
            double angle = Math.PI - angulo * Math.PI / 180;
            double factorDegress = (radioDoblado + diamBarra / 2) * angle - 2 * (radioDoblado + diamBarra);
            return factorDegress;
        }

        public static double FactorEqual00(double diamBarra, double radioEsp)
        {
            // Half-turn arc. With diamBarra 0.012 and radioEsp 0.048 this gives 0.054·π ≈ 0.1696
            // minus 0.12, which is about 0.0496.
            double factorDegress =
                (Math.PI) * (radioEsp + diamBarra / 2) - 2 * (radioEsp + diamBarra);
            return factorDegress;
        }

    }
}
