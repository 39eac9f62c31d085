using intranet.core.Models.Versand.Ups;

namespace Api.Intranet.Client.Services.Versand
{
    /// <summary>
    /// Service für UPS Versand-Operationen
    /// </summary>
    public interface IVersandServiceUps
    {
        /// <summary>
        /// Loads the current shipments for one mand and may return null. The history call defaults
        /// to 30 days. CancelShipmentAsync needs both shipmentid and trackingno, while FedEx
        /// cancels by trackingno alone.
        /// </summary>
        Task<List<UpsShipmentDataDto>?> LoadShipmentsAsync(int mand);

        /// <summary>
        /// Lädt Shipment-History
        /// </summary>
        Task<List<UpsShipmentDataDto>?> LoadShipmentHistoryAsync(int mand, int days = 30);

        /// <summary>
        /// Lädt UPS Label
        /// </summary>
        Task<UpsLabelDataDto?> LoadLabelAsync(int mand, string trackingno);

        /// <summary>
        /// Erstellt ein UPS Shipment
        /// </summary>
        Task<UpsShipmentResponse?> CreateShipmentAsync(UpsShipmentRequest request);

        /// <summary>
        /// Validiert ein UPS Shipment
        /// </summary>
        Task<UpsShipmentResponse?> ValidateShipmentAsync(UpsShipmentRequest request);

        /// <summary>
        /// Führt End-of-Day durch
        /// </summary>
        Task<UpsEndOfDayResponse?> DoEndOfDayAsync(int mand, UpsEndOfDayRequest request);

        /// <summary>
        /// Storniert ein UPS Shipment
        /// </summary>
        Task<bool> CancelShipmentAsync(int mand, string shipmentid, string trackingno);

        /// <summary>
        /// Validiert eine Adresse via UPS API
        /// </summary>
        Task<UpsAddressValidationResponse?> ValidateAddressAsync(UpsAddressValidationRequest request);

        /// <summary>
        /// Holt Preise OHNE Shipment zu erstellen
        /// </summary>
        Task<UpsShipmentResponse?> GetRateQuoteAsync(UpsShipmentRequest request);
    }
}
