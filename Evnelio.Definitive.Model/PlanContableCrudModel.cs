/*
 * Chart-of-accounts fields with two computed strings built from codigo and descripcion or
 * tipo_saldo.
 */
namespace Evnelio.Definitive.Model
{
  public class PlanContableCrudModel
  {
    public int codigo { get; set; }
    public string nivel { get; set; }
    public string descripcion { get; set; }
    public int tipo_cuenta { get; set; }
    public int tipo_analisis { get; set; }
    public string tipo_moneda { get; set; }
    public string tipo_saldo { get; set; }
    public bool centro_costos { get; set; }
    public bool destino { get; set; }
    public bool base_imponible { get; set; }
    public bool flujo_efectivo { get; set; }
    public int cuentas_debe { get; set; }
    public int cuentas_haber { get; set; }
    /// <summary>
    /// Codigo 1011 and descripcion "Caja" give "1011 - Caja".
    /// </summary>
    public string CmbCompleto => $"{codigo} - {descripcion}";
    /// <summary>
    /// Joins code and balance type with a pipe: 1011 and "D" give "1011|D".
    /// </summary>
    public string CODI_COM => $"{codigo}|{tipo_saldo}";
  }
}
