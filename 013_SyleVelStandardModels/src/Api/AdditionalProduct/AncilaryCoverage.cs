/*
 * One ancillary coverage code, with its option strings and its product and sub product.
 */
namespace SyleVel.Standard.Models.Api.AdditionalProduct;

public class AncilaryCoverage
{
    public string? CoverageCode { get; set; }

    public List<string>? Options { get; set; }

    public string? Product { get; set; }

    public string? SubProduct { get; set; }
}
