namespace SyleVel.LorsaRio.Shared.Client.Core.Models;

/// <summary>
/// Asks the document service to render a template (for example a payment receipt) in the given
/// content type.
/// </summary>
public class DocumentRequest
{
    public string ContentType { get; set; }
    public string TemplateName { get; set; }
    public object Data { get; set; }

    public void Wrap(object template)
    {
        TemplateName = template.GetType().Name;
        Data = template;
    }
}

public class ReceiptInfo
{
    public string CompanyName { get; set; }
    public string Key { get; set; }
    public DateTime TransactionDate { get; set; }
    public ReceiptLines Total { get; set; } = new ReceiptLines();
    public ReceiptLines Payment { get; set; } = new ReceiptLines();
}

public class ReceiptLines : List<ReceiptLine>
{
    public void Add(string type, string description, decimal amount)
        => Add(new ReceiptLine { Type = type, Description = description, Amount = amount });
}

public class ReceiptLine
{
    public string Type { get; set; }
    public string Description { get; set; }
    public decimal Amount { get; set; }
}
