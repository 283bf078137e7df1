using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Evnelio.Definitive.Infraestructura.ApiService.Contable
{
    public class TipoComprobantePagoService
    {
        private readonly ApiClient _apiClient;

        public TipoComprobantePagoService()
        {
            _apiClient = new ApiClient(); // Inicializar ApiClient
        }

        // Consulta: Obtener tipo de comprobante de pago
        public async Task<List<TipoComprobantePagoModel>> ObtenerTiposComprobantesAsync(string tipCpbtPagId = null)
        {
            // A null tipCpbtPagId lists all voucher types; otherwise the code is appended to the
            // route.
            return await EnviarSolicitudAsync(async () =>
            {
                // Construcción de la URL correcta
                string endpoint = tipCpbtPagId != null ? $"tipo_comprobante_pago/{tipCpbtPagId}" : "tipo_comprobante_pago";

                var response = await _apiClient.GetAsync(endpoint);

                if (string.IsNullOrEmpty(response))
                    return new List<TipoComprobantePagoModel>();

                // Parsear el JSON a JObject para manipularlo.
                var jsonObject = JObject.Parse(response);

                // Obtener el token "data".
                var dataToken = jsonObject["data"];
                // A single record can come back as an object under "data"; wrapping it in an array
                // lets it deserialize as a one-item list.
                if (dataToken != null && dataToken.Type == JTokenType.Object)
                {
                    // Convertir el objeto en un arreglo, envolviéndolo en []
                    jsonObject["data"] = new JArray(dataToken);
                }

                // Convertir el JObject modificado a ApiResponse<T>
                var apiResponse = jsonObject.ToObject<ApiResponse<TipoComprobantePagoModel>>();

                // Never returns null: a missing wrapper or missing data yields an empty list.
                return apiResponse?.Data ?? new List<TipoComprobantePagoModel>();
            }, "obtener");
        }

        // Creación: Agregar tipo de comprobante de pago
        public async Task AgregarTipoComprobanteAsync(TipoComprobantePagoModel tipoComprobante)
        {
            await EnviarSolicitudAsync(() => _apiClient.PostAsync("tipo_comprobante_pago", tipoComprobante), "agregar");
        }

        // Actualización: Editar tipo de comprobante de pago
        public async Task ActualizarTipoComprobanteAsync(TipoComprobantePagoModel tipoComprobante)
        {
            // The route id is taken from the model's tip_cpbt_pag_id, so it must be set before the
            // update.
            await EnviarSolicitudAsync(() => _apiClient.PutAsync($"tipo_comprobante_pago/{tipoComprobante.tip_cpbt_pag_id}", tipoComprobante), "actualizar");
        }

        // Eliminación: Eliminar tipo de comprobante de pago
        public async Task EliminarTipoComprobanteAsync(string tipCpbtPagId)
        {
            await EnviarSolicitudAsync(() => _apiClient.DeleteAsync($"tipo_comprobante_pago/{tipCpbtPagId}"), "eliminar");
        }

        // Método para manejar solicitudes y errores
        private async Task<T> EnviarSolicitudAsync<T>(Func<Task<T>> solicitud, string accion)
        {
            try
            {
                return await solicitud();
            }
            catch (Exception ex)
            {
                throw new Exception($"Error al {accion} el tipo de comprobante: {ex.Message}");
            }
        }
    }
}
