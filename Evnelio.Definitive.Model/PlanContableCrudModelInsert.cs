/*
 * Holds the same thirteen fields as PlanContableCrudModel without its two computed strings. It
 * repeats them rather than inheriting, so a change to one class must be mirrored in the other.
 */
namespace Evnelio.Definitive.Model
{
    public class PlanContableCrudModelInsert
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
    }
}
