/*
 * These tests check the bar-length calculators against hand-worked values for one shape "53" bar.
 * They feed the same bar in three forms: plain metre arguments, a RebarENT, and property tables in
 * millimetres. Plain-argument results are compared unrounded to six decimals, while the RebarENT
 * and table overloads are expected to give centimetre values (1.74 from 1.738014). Further tests
 * tie the bend factors to one another, fix the FEHAB code format, and derive piece count and
 * weight from a stored length.
 */
using System.Collections;
using Xunit;

namespace SolsaNex.Tests
{
    // Worked by hand for the bar used below: shape "53", diameter 17.3 mm, bend radius 56 mm,
    // sides A 0.30, B 1.20, C 0.30 m, alfa 120 degrees.
    //   FactorEqual90 = (0.056 + 0.00865) * pi / 2 - 2 * (0.056 + 0.0173)             = -0.045048
    //   FactorSup90   = (0.056 + 0.00865) * pi / 3 - 2 * (0.056 + 0.0173) * tan(pi/6) = -0.016938
    //   "53": a + b + c + FactorEqual90 + FactorSup90(alfa)                            =  1.738014
    //   sum of sides "53": a + b + c                                                   =  1.80
    public class LengthTests
    {
        /// <summary>
        /// Builds a new bar on each call, so the test that assigns Longitud leaves the other tests'
        /// bars untouched.
        /// </summary>
        private static RebarENT Barra53() => new RebarENT
        {
            Forma = "53", DiametroNominal = 0.0173, RadioDoblado = 0.056,
            DimensionA = 0.3, DimensionB = 1.2, DimensionC = 0.3, Alfa = 120,
            NumeroElementos = 4, PzaxElemento = 3, PesoPorMetro = 1.85
        };

        [Fact]
        public void PlainValues_GiveUnroundedLengthAndRoundedSumOfSides()
        {
            // The positional order is shape, diameter, bend radius, special radius, nine sides (A,
            // B, C here), then three angles starting with alfa; all values are in metres and
            // degrees.
            Assert.Equal(1.738014, LengthFehab.CalculateLength("53", 0.0173, 0.056, 0, 0.3, 1.2, 0.3, 0, 0, 0, 0, 0, 0, 120, 0, 0), 6);
            Assert.Equal(1.8, LengthSumSides.CalculateLengthSumSides("53", 0.0173, 0.056, 0, 0.3, 1.2, 0.3, 0, 0, 0, 0, 0, 0, 120, 0, 0), 6);
        }

        // "0L", special radius 1.0, A 2.0, B 0.5, beta 30: angulo = asin((0.5 - 0.0733 cos 30) / (2 * 0.944 + 0.0733)) = 0.224447;
        //   2.0 + 2 * 0.224447 * 1.00865 + (pi/2 - pi/6 - 0.224447) * 0.06465 = 2.505967 (2.559158 if the arc were taken times A)
        [Fact]
        public void Shape0L_AddsTheBendArcInMetres()
        {
            // The special radius 1.0 is the fourth argument, passed in metres.
            Assert.Equal(2.505967, LengthFehab.CalculateLength("0L", 0.0173, 0.056, 1.0, 2.0, 0.5, 0, 0, 0, 0, 0, 0, 0, 0, 30, 0), 6);
        }

        [Fact]
        public void RebarENT_GivesLengthAndSumOfSidesRoundedToCentimetres()
        {
            // Rounding 1.738014 to centimetres gives 1.74; the sum of sides 0.3 + 1.2 + 0.3 stays
            // 1.8.
            Assert.Equal(1.74, LengthFehab.CalculateLength(Barra53()));
            Assert.Equal(1.8, LengthSumSides.CalculateLengthSumSides(Barra53()));
        }

        [Fact]
        public void OneTableInMillimetres_ReadsShapeDiameterRadiusSidesAndAngle()
        {
            var tabla = new Hashtable
            {
                ["QC_SHAPE"] = "53", ["DIAMETER_NOMINAL"] = 17.3, ["QC_DIM_R"] = 56, ["QC_ANG_S"] = 120,
                ["QC_DIM_A"] = 300, ["QC_DIM_B"] = 1200, ["QC_DIM_C"] = 300
            };
            // Dividing the millimetre values (17.3, 56, 300, 1200, 300) by 1000 gives the same bar
            // as Barra53, so the same rounded results are expected.
            Assert.Equal(1.74, LengthFehab.CalculateLength(tabla));
            Assert.Equal(1.8, LengthSumSides.CalculateLengthSumSides(tabla));
        }

        // "17": a + b + FactorEqual00(special radius 0.100):
        //   pi * (0.1 + 0.00865) - 2 * (0.1 + 0.0173) = 0.106734; 1.20 + 0.35 + 0.106734 = 1.66 (1.54 if the radius were dropped)
        [Fact]
        public void TwoTables_ReadDiameterFromDimensionsAndSpecialRadiusFromQcDimTd()
        {
            var dimensiones = new Hashtable { ["DIAMETER_NOMINAL"] = 17.3 };
            var propiedades = new Hashtable
            {
                ["QC_SHAPE"] = "17", ["QC_DIM_R"] = 56, ["QC_DIM_TD"] = 100, ["QC_DIM_A"] = 1200, ["QC_DIM_B"] = 350
            };
            // Only the first table holds DIAMETER_NOMINAL. The sum-of-sides calculator is also
            // expected to give 1.66 here, so for shape "17" it includes the bend term.
            Assert.Equal(1.66, LengthFehab.CalculateLength(dimensiones, propiedades));
            Assert.Equal(1.66, LengthSumSides.CalculateLengthSumSides(dimensiones, propiedades));
        }

        [Fact]
        public void UnknownOrEmptyShape_GivesZeroInBothCalculators()
        {
            foreach (string forma in new[] { "ZZ", "" })
            {
                // With every dimension and angle set non-zero, both calculators still return 0
                // instead of throwing.
                Assert.Equal(0, LengthFehab.CalculateLength(forma, 0.0173, 0.056, 0.1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 90, 90, 90));
                Assert.Equal(0, LengthSumSides.CalculateLengthSumSides(forma, 0.0173, 0.056, 0.1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 90, 90, 90));
            }
        }

        [Fact]
        public void FactorEqual90_IsArcLessTwiceTheOuterRadius()
        {
            Assert.Equal(-0.045048, LengthFactors.FactorEqual90(0.0173, 0.056), 6);
        }

        // FactorSup90 subtracts 2(r + d) tan(bend / 2), FactorInf90 subtracts 2(r + d): both agree with the
        // fixed-angle factors where tan(bend / 2) is 1, and only FactorInf90 reaches the 0 and 45 degree ones.
        [Fact]
        public void AngleFactors_MatchTheFixedAngleFactors()
        {
            double equal90 = LengthFactors.FactorEqual90(0.0173, 0.056);
            // At 90 degrees, tan(45°) is 1, so both angle factors must equal FactorEqual90 to 12
            // decimals.
            Assert.Equal(equal90, LengthFactors.FactorSup90(0.0173, 0.056, 90), 12);
            Assert.Equal(equal90, LengthFactors.FactorInf90(0.0173, 0.056, 90), 12);
            Assert.Equal(LengthFactors.FactorEqual45(0.0173, 0.056), LengthFactors.FactorInf90(0.0173, 0.056, 45), 12);
            Assert.Equal(LengthFactors.FactorEqual00(0.0173, 0.056), LengthFactors.FactorInf90(0.0173, 0.056, 0), 12);
            Assert.Equal(-0.016938, LengthFactors.FactorSup90(0.0173, 0.056, 120), 6);
        }

        [Fact]
        public void CodigoFehab_IsDiameterLetterShapeAndLengthInCentimetres()
        {
            // Diameter 0.0173 adds the prefix E, 0.016 adds none, and 1.74 m becomes 174.
            Assert.Equal("E53174", LengthFehab.CodigoFehab(0.0173, "53", 1.74));
            Assert.Equal("53174", LengthFehab.CodigoFehab(0.016, "53", 1.74));
            // The string overload takes the prefix letter directly in place of a diameter.
            Assert.Equal("E53174", LengthFehab.CodigoFehab("E", "53", 1.74));
        }

        // 4 elements x 3 pieces = 12; 12 x 1.74 m x 1.85 kg/m = 38.628 kg
        [Fact]
        public void ScheduleRow_CountsPiecesAndWeighsThem()
        {
            RebarENT barra = Barra53();
            // Longitud is set first because the expected weight 38.63 is worked from 1.74 m.
            barra.Longitud = LengthFehab.CalculateLength(barra);
            Assert.Equal(12, barra.CantidadTotal);
            Assert.Equal(38.63, barra.PesoFehab);
        }
    }
}
