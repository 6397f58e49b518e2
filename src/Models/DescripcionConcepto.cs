namespace ExcelWorkbook1.Models {
    /// <summary>
    /// Descripciones del concepto de pago
    /// </summary>
    public enum DescripcionConcepto {
        
        PagoNomina,
        
        Aguinaldo,
        
        PrimaVacacional,
        
        FondoAhorro,
        
        Finiquito,
        
        Liquidacion,
    }
}
