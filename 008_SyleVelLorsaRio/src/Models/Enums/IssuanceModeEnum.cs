namespace SyleVel.LorsaRio.Models.Enums;

/// <summary>
/// The trailing two-letter codes label the first eleven members only. Values are positional, so
/// only appending keeps existing numbers.
/// </summary>
public enum IssuanceModeEnum
{
    NewBusiness, // NB        
    Endorsement, // EN   
    Renewal, // RN    
    CancNonPay, // CN    
    Reinstate, // RI       
    PreSale, // PS   
    Preview, // PR      
    POS, // PO      
    EndorsementPOS, // EP   
    RenewalMigration, // RM
    ReinstatePostCard, // RP
    AICancel,
    AIRein,
    IDCard,
    EQ,
    QuoteProposal,
    ESignature,
    AgtCancel,
    DMVOth
}
