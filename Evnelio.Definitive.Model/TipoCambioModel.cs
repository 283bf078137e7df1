/*
 * Exchange rate for one currency and date, with buying and selling prices.
 */
namespace Evnelio.Definitive.Model
{
  public class TipoCambioModel
  {
    public decimal precioCompra { get; set; }
    public decimal precioVenta { get; set; }
    public string moneda { get; set; }
    public DateTime fecha { get; set; }
  }
}
