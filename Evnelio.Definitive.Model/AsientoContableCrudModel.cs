/*
 * Describes one accounting entry header: registration dates, period, journal, currency and
 * exchange rate, document and reference data, a gloss, debit and credit totals, a cancelled flag
 * and its detail lines. AsientoContableListaModel inherits every field here and adds an id, so any
 * field added here also appears in listed entries.
 */
using System;
using System.Collections.Generic;

namespace Evnelio.Definitive.Model
{
    public class AsientoContableCrudModel
    {
        public DateTime asc_dfecha_registro_sistema { get; set; }
        public DateTime asc_dfecha_registro { get; set; }
        public string cperiodo_id { get; set; }
        public int idiario_id { get; set; }
        public string asc_vnumero_asiento_corr { get; set; }
        public int itipo_mon_id { get; set; }
        public decimal asc_ntipo_cambio { get; set; }
        public string vtip_doc_id { get; set; }
        public string ventidad_codigo { get; set; }
        public string vtip_ope_id { get; set; }
        public string vtip_cpbt_pag_id { get; set; }
        public string asc_doc_num_doc_inicial { get; set; }
        public string asc_doc_num_doc_final { get; set; }
        public DateTime asc_doc_fecha_emision { get; set; }
        public DateTime asc_doc_fecha_vencimiento { get; set; }
        public string ref_vtip_cpbt_pag_id { get; set; }
        public DateTime asc_ref_fecha { get; set; }
        public string asc_ref_numero { get; set; }
        public string asc_tglosa { get; set; }

        /// <summary>
        /// Header totals are stored as given; nothing here sums them from ac_detalle or checks that
        /// debit equals credit.
        /// </summary>
        public decimal asc_nimporte_haber { get; set; }
        public decimal asc_nimporte_debe { get; set; }
        public bool asc_anulado { get; set; }
        /// <summary>
        /// Not initialized, so it stays null until a caller assigns a list.
        /// </summary>
        public List<DetalleAsientoContableModel> ac_detalle { get; set; }
    }
}
