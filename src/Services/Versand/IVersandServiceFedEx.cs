using intranet.core.Models.Versand.Fedex;

namespace Api.Intranet.Client.Services.Versand
{
    /// <summary>
    /// Service für FedEx Versand-Operationen
    /// </summary>
    public interface IVersandServiceFedEx
    {
        /// <summary>
        /// Loads the current shipments for one mand, where null is a separate outcome from an empty
        /// list. Unlike LoadShipmentHistoryAsync, which defaults to 30 days, this call has no day
        /// window. Label and cancel calls address a shipment by trackingno.
        /// </summary>
        Task<List<FedexShipmentDataDto>?> LoadShipmentsAsync(int mand);

        /// <summary>
        /// Lädt Shipment-History
        /// </summary>
        Task<List<FedexShipmentDataDto>?> LoadShipmentHistoryAsync(int mand, int days = 30);
        
        /// <summary>
        /// Lädt FedEx Label
        /// </summary>
        Task<FedexLabelDataDto?> LoadLabelAsync(int mand, string trackingno);
        
        /// <summary>
        /// Erstellt ein FedEx Shipment
        /// </summary>
        Task<FedexShipmentResponse?> CreateShipmentAsync(FedexShipmentRequest request);
        
        /// <summary>
        /// Validiert ein FedEx Shipment
        /// </summary>
        Task<FedexShipmentResponse?> ValidateShipmentAsync(FedexShipmentRequest request);
        
        /// <summary>
        /// Führt End-of-Day durch
        /// </summary>
        Task<FedexEndOfDayResponse?> DoEndOfDayAsync(int mand, FedexEndOfDayRequest request);
        
        /// <summary>
        /// Storniert ein FedEx Shipment
        /// </summary>
        Task<bool> CancelShipmentAsync(int mand, string trackingno);
        
        /// <summary>
        /// Validiert eine Adresse via FedEx API
        /// </summary>
        Task<FedexAddressValidationResponse?> ValidateAddressAsync(FedexAddressValidationRequest request);
        
        /// <summary>
        /// Lädt Trade Document (Rechnung) hoch
        /// </summary>
        Task<FedexTradeDocumentUploadResponse?> UploadTradeDocumentAsync(FedexTradeDocumentUploadRequest request);
        /// <summary>
        /// Holt Preise OHNE Shipment zu erstellen
        /// </summary>
        Task<FedexShipmentResponse?> GetRateQuoteAsync(FedexShipmentRequest request);
    }
}
