/*
 * Declares one asynchronous operation that turns a raw password string into its encrypted string
 * form.
 */
namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Login;

public interface IAccountService 
{
    Task<string> EncryptPasswordAsync (string rawPassword);
}
