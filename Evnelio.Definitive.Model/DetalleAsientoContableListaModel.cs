namespace Evnelio.Definitive.Model
{
    /// <summary>
    /// Detail line as read back, with its own id.
    /// </summary>
    public class DetalleAsientoContableListaModel: DetalleAsientoContableModel
    {
        public int? asd_iid { get; set; } //id detalle de asiento contable
    }
}
