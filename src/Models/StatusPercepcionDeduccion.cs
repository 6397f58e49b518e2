namespace ExcelWorkbook1.Models {
    /// <summary>
    /// Estatus de las percepciones y deducciones del catalogo
    /// </summary>
    public enum StatusPercepcionDeduccion {
        
        ACTIVO,
        
        INACTIVO,
    }
}
