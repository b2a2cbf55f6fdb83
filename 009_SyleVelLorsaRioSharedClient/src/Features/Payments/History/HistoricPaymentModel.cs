/*
 * Turns a payment history record from the business layer into a display model; FromBusinessEntity
 * copies amount, date, method and policy type, and PaymentHistoryService calls it once per
 * returned record.
 */
using System;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.History;

public class HistoricPaymentModel : IFromBusinessEntity<PaymentHistoryInfo, HistoricPaymentModel>
{
    public decimal Amount { get; set; }
    public string Method { get; set; }
    public string Last4Digits { get; set; }
    public DateTime Date { get; set; }
    public string PolicyType { get; set; }

    public static HistoricPaymentModel FromBusinessEntity(PaymentHistoryInfo entity)
    => new()
    {
        Amount = entity.PaymentAmount,
        Date = entity.PaymentDate.Value,
        Method = entity.PaymentMethod,
        PolicyType = entity.PolicyType
    };
}
