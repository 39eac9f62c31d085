using Api.Core.Models.Stammdaten;
using intranet.core.Models.Versand;
using intranet.core.Models.VersandV2;

namespace Api.Intranet.Client.Services.Versand
{
    /// <summary>
    /// DHL calls address a shipment by mand and ssid. MarkShipmentsDoneAsync and DoManifestAsync
    /// take mand last, while the other calls take it first.
    /// </summary>
    public interface IVersandServiceDhl
    {
        /// <summary>
        /// Loads the shipping data for one debitor by mand and kdnr, and the result may be null.
        /// </summary>
        Task<DebitorVersand?> LoadDebitorVersandAsync(int mand, int kdnr);

        /// <summary>
        /// The sender list takes no mand, unlike the shipment and manifest calls.
        /// </summary>
        Task<List<AbsenderVersand>?> LoadAbsenderVersandAsync();

        /// <summary>
        /// Holt alle Shipments
        /// </summary>
        Task<List<ShipmentDataDto>?> LoadShipmentsAsync(int mand);

        /// <summary>
        /// Holt Shipments nach Datum
        /// </summary>
        Task<List<ShipmentDataDto>?> LoadShipmentHistoryAsync(int mand, int days = 30);

        /// <summary>
        /// Erstellt ein neues DHL Shipment
        /// </summary>
        Task<ShipmentResponse?> CreateShipmentAsync(DhlShipmentRequest request);

        /// <summary>
        /// Validiert ein Shipment (ohne zu erstellen)
        /// </summary>
        Task<ShipmentResponse?> ValidateShipmentAsync(DhlShipmentRequest request);

        /// <summary>
        /// Holt Label-Daten für ein Shipment
        /// </summary>
        Task<LabelDataDto?> LoadLabelAsync(int mand, string ssid);

        /// <summary>
        /// Holt Label-Daten für ein Shipment von Kundennummer
        /// </summary>
        Task<LabelDataDto?> LoadLabelAsync(int mand, int kdnr,  string ssid);

        /// <summary>
        /// Löscht ein Shipment im DHL-System
        /// </summary>
        Task<bool> DeleteShipmentAsync(int mand,string ssid);

        /// <summary>
        /// Markiert Shipments als DONE
        /// </summary>
        Task<bool> MarkShipmentsDoneAsync(DoManifestRequest request,int mand);

        /// <summary>
        /// Holt auf die Abholung wartende Shipments
        /// </summary>
        Task<List<ManifestDataDto>?> LoadManifestDataAsync(int mand);

        /// <summary>
        /// Holt wartende Shipments für DHL Abholung-Manifest
        /// </summary>
        Task<ManifestResponse?> GetManifestAsync(int mand);

        /// <summary>
        /// Schliesst wartende Shipments und erstellt Abholung-Manifest
        /// </summary>
        Task<ManifestResponse?> DoManifestAsync(DoManifestRequest request, int mand);

        /// <summary>
        /// Holt DHL API Version
        /// </summary>
        Task<DhlVersionInfo?> GetApiVersionAsync();
    }
}
