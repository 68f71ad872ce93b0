/*
 * Holds one bar record: identity and location, shape code, radii, sides A to I, angles, counts,
 * diameter and weights. LengthSumSides reads its shape fields. CantidadTotal and PesoFehab are
 * recomputed from other properties on every read.
 */
using System;

namespace SolsaNex
{
    public class RebarENT
    {
        public int Id { get; set; }
        public string Ubicacion { get; set; }
        public string Nivel { get; set; }
        public string Aplicacion { get; set; }
        public string Tipo { get; set; }
        public int NumeroElementos { get; set; }
        public string Codigo { get; set; }
        public string Forma { get; set; }
        public double RadioEspecial { get; set; }
        public double RadioDoblado { get; set; }
        public double DimensionA { get; set; }
        public double DimensionB { get; set; }
        public double DimensionC { get; set; }
        public double DimensionD { get; set; }
        public double DimensionE { get; set; }
        public double DimensionF { get; set; }
        public double DimensionG { get; set; }
        public double DimensionH { get; set; }
        public double DimensionI { get; set; }
        public double Alfa { get; set; }
        public double Beta { get; set; }
        public double Gamma { get; set; }
        public int PzaxElemento { get; set; }
        /// <summary>
        /// NumeroElementos × PzaxElemento. The int multiplication wraps silently on overflow unless
        /// compiled as checked.
        /// </summary>
        public int CantidadTotal => NumeroElementos * PzaxElemento;
        public double Diametro { get; set; }
        public double DiametroNominal { get; set; }
        public double Longitud { get; set; }
        public double PesoPorMetro { get; set; }
        /// <summary>
        /// CantidadTotal × Longitud × PesoPorMetro, rounded half-to-even to 2 decimals. For
        /// example, 10 pieces × 2.5 × 0.888 gives 22.2. Longitud is stored, not derived here.
        /// </summary>
        public double PesoFehab => Math.Round(CantidadTotal* Longitud * PesoPorMetro, 2);
        public int NumeroOp { get; set; }
        public DateTime FechaTransferido { get; set; }
        public DateTime FechaRevisión { get; set; }
    }
}
