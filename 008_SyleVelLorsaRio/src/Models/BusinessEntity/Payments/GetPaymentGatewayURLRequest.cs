/*
 * Request for a payment gateway URL. It describes the quote, the return, cancel and timeout
 * redirect URLs, the payer, the options, the amounts and the display details. Newtonsoft.Json
 * serializes each property under its JsonProperty name.
 */
using Newtonsoft.Json;
using SyleVel.LorsaRio.Models.API.Rest.PaymentGatewayService.CreatePaymentSession;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments;

public class GetPaymentGatewayURLRequest
{
    [JsonProperty("quoteNumber")]
    public int QuoteNumber { get; set; }

    [JsonProperty("returnUrl")]
    public string ReturnUrl { get; set; }

    [JsonProperty("intent")]
    public string Intent { get; set; }

    [JsonProperty("cancelUrl")]
    public string CancelUrl { get; set; }

    [JsonProperty("timeoutUrl")]
    public string TimeoutUrl { get; set; }

    [JsonProperty("payer")]
    public Payer Payer { get; set; }
    /// <summary>
    /// Has no initializer, so it stays null unless set, while Details and Brandings default to
    /// empty arrays.
    /// </summary>
    [JsonProperty("options")]
    public Option[] Options { get; set; }

    [JsonProperty("isOneTimeTransaction")]
    public bool IsOneTimeTransaction { get; set; }

    /// <summary>
    /// The three amounts are separate decimals, and nothing here combines or checks them against
    /// each other.
    /// </summary>
    [JsonProperty("downPaymentAmount")]
    public decimal DownPaymentAmount { get; set; }

    [JsonProperty("totalPremium")]
    public decimal TotalPremium { get; set; }

    [JsonProperty("otherAmount")]
    public decimal OtherAmount { get; set; }

    [JsonProperty("noteToPayer")]
    public string NoteToPayer { get; set; }

    /// <summary>
    /// The collection expression starts this as an empty array, so it serializes as [] rather than
    /// null.
    /// </summary>
    [JsonProperty("details")]
    public Detail[] Details { get; set; } = [];

    [JsonProperty("brandings")]
    public Branding[] Brandings { get; set; }= [];
}
