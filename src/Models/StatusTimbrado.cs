namespace ExcelWorkbook1.Models {
    /// <summary>
    /// Estatus del timbrado de cada empleado de la nomina
    /// </summary>
    public enum StatusTimbrado {
        
        SinTimbrar,
        
        Timbrado,
        
        TimbradoFallido,
    }
}
