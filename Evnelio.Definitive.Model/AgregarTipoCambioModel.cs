/*
 * Carries one exchange-rate entry to add: a date plus buying and selling amounts as decimals.
 */
namespace Evnelio.Definitive.Model
{
    public class AgregarTipoCambioModel
    {
        public DateTime tip_cam_fecha { get; set; }
        public decimal tip_cam_compra_monto { get; set; }
        public decimal tip_cam_venta_monto { get; set; }
    }

}
