using System;
using System.Collections;
using SolsaNex;

// One bar of shape "53", 17.3 mm, in metres and degrees.
var barra = new RebarENT
{
    Forma = "53", DiametroNominal = 0.0173, RadioDoblado = 0.056,
    DimensionA = 0.30, DimensionB = 1.20, DimensionC = 0.30, Alfa = 120,
    NumeroElementos = 4, PzaxElemento = 3, PesoPorMetro = 1.85
};
barra.Longitud = LengthFehab.CalculateLength(barra);

Console.WriteLine($"Longitud con doblados: {barra.Longitud} m");
Console.WriteLine($"Suma de lados:         {LengthSumSides.CalculateLengthSumSides(barra)} m");
Console.WriteLine($"Codigo FEHAB:          {LengthFehab.CodigoFehab(barra.DiametroNominal, barra.Forma, barra.Longitud)}");
Console.WriteLine($"Piezas: {barra.CantidadTotal}, peso: {barra.PesoFehab} kg");

// The same bar from a property table in millimetres (Tekla style).
var tabla = new Hashtable
{
    ["QC_SHAPE"] = "53", ["DIAMETER_NOMINAL"] = 17.3, ["QC_DIM_R"] = 56, ["QC_ANG_S"] = 120,
    ["QC_DIM_A"] = 300, ["QC_DIM_B"] = 1200, ["QC_DIM_C"] = 300
};
Console.WriteLine($"Desde la tabla:        {LengthFehab.CalculateLength(tabla)} m");
