/*
 * Reads exchange rates from two API routes and posts new ones, all through one ApiClient per
 * instance and the EnviarSolicitudAsync wrapper. That wrapper rethrows any failure as "Error al
 * <accion> Tipo de cambio : <message>". ObtenerTipoCambioAsync reads the stored list from
 * tipo_cambio as a bare JSON array, and ObtenerTipoCambioApiAsync reads a single rate object from
 * tipo_cambio_api. Both reads soften bad input: an empty body or text that is not valid JSON gives
 * an empty list or a new empty model instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evnelio.Definitive.Infraestructura.ApiController;
using Evnelio.Definitive.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Evnelio.Definitive.Infraestructura.ApiService.Contable
{
    public class TipoCambioService
    {
        private readonly ApiClient _apiClient;

        public TipoCambioService()
        {
            _apiClient = new ApiClient();
        }

        public async Task<List<TipoCambioModel>> ObtenerTipoCambioAsync()
        {
            return await EnviarSolicitudAsync(async () =>
            {
                var response = await _apiClient.GetAsync("tipo_cambio");

                // A null or empty body returns an empty list before any parsing.
                if (string.IsNullOrEmpty(response))
                    return new List<TipoCambioModel>();

                JArray jsonArray;
                // Malformed JSON also returns an empty list here, so callers cannot tell it apart
                // from a route with no rates.
                try
                {
                    jsonArray = JArray.Parse(response);
                }
                catch (JsonReaderException)
                {
                    return new List<TipoCambioModel>();
                }

                // 🔹 Aseguramos que se convierta en una lista válida, incluso si solo hay un elemento
                var tipoCambioList = jsonArray.ToObject<List<TipoCambioModel>>();

                // Never returns null. An array with a single element still comes back as a list
                // with one item.
                return tipoCambioList ?? new List<TipoCambioModel>();
            }, "obtener");
        }
        /// <summary>
        /// Always returns a model. An empty body, malformed JSON or a null conversion all give new
        /// TipoCambioModel() with default field values.
        /// </summary>
        public async Task<TipoCambioModel> ObtenerTipoCambioApiAsync()
        {
            return await EnviarSolicitudAsync(async () =>
            {
                // Configurar parámetros de la solicitud
                var endpoint = "tipo_cambio_api";

                var response = await _apiClient.GetAsync(endpoint);

                if (string.IsNullOrEmpty(response))
                    return new TipoCambioModel();

                JObject jsonObject;
                try
                {
                    // Convertir la respuesta JSON en objeto JObject
                    jsonObject = JObject.Parse(response);
                }
                catch (JsonReaderException)
                {
                    // Only a JSON parse error is absorbed here. Request errors thrown by GetAsync
                    // still go through the wrapper and are rethrown.
                    return new TipoCambioModel();
                }

                // 🔹 Convertir a TipoCambioModel
                var tipoCambio = jsonObject.ToObject<TipoCambioModel>();

                return tipoCambio ?? new TipoCambioModel();
            }, "obtener");
        }

        /// <summary>
        /// The text returned by PostAsync passes through the wrapper as T = string and is
        /// discarded.
        /// </summary>
        public async Task AgregarTipoCambioAsync(AgregarTipoCambioModel entidad)
        {
            await EnviarSolicitudAsync(() => _apiClient.PostAsync("tipo_cambio", entidad), "agregar");
        }

        /// <summary>
        /// Generic so the list read, the single read and the post can all share one try/catch and
        /// one message format.
        /// </summary>
        private async Task<T> EnviarSolicitudAsync<T>(Func<Task<T>> solicitud, string accion)
        {
            try
            {
                return await solicitud();
            }
            catch (Exception ex)
            {
                throw new Exception($"Error al {accion} Tipo de cambio : {ex.Message}");
            }
        }
    }
}
