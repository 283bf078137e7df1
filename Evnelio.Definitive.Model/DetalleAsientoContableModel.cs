/*
 * Describes one detail line of an accounting entry: account id, document state, debit and credit
 * amounts, exchange rate, optional dates, gloss, period and currency codes, user codes, and entity
 * and document references. It is the element type of AsientoContableCrudModel.ac_detalle.
 */
using System;

namespace Evnelio.Definitive.Model
{
    public class DetalleAsientoContableModel
    {
        public int cue_cont_id { get; set; }
        public int est_iid_estado_doc { get; set; }
        public decimal asc_nimporte_debe { get; set; }
        public decimal asc_nimporte_haber { get; set; }
        public decimal asc_ntipo_cambio { get; set; }
        public DateTime? asc_dfecha_contable { get; set; }
        public DateTime? asc_dfecha_registro_sistema { get; set; }
        public DateTime? asc_dfecha_modificacion { get; set; }
        public DateTime? asc_dfecha_anulacion { get; set; }
        public string asc_tglosa_asiento { get; set; }

        public string periodo_codigo { get; set; }
        public string tip_mon_id { get; set; }

        public string usu_codigo_registro { get; set; }
        public string usu_codigo_modificacion { get; set; }

        public bool es_hijo { get; set; }

        public string ent_codigo { get; set; }
        public string tip_cpbt_pag_id { get; set; }
        public string ascc_vnumero_documento { get; set; }
        /// <summary>
        /// Nullable, so a line may carry no taxable base; RegistroIndividualTempAdd holds the same
        /// field as a plain int.
        /// </summary>
        public int? bimpo_id { get; set; }
    }
}
