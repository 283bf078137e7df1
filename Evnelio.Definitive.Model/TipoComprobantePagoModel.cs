/*
 * Payment-voucher type: string id, description and a flag_es_negativo boolean.
 */
namespace Evnelio.Definitive.Model
{
  public class TipoComprobantePagoModel
  {
    public string tip_cpbt_pag_id { get; set; }
    public string tip_cpbt_pag_descri { get; set; }
    public bool flag_es_negativo { get; set; }
  }
}
