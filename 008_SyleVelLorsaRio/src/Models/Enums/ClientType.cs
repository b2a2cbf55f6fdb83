/*
 * Kinds of calling client, numbered in declaration order from Core at 0.
 */
namespace SyleVel.LorsaRio.Models.Enums
{
    public enum ClientType
    {
        Core,
        Web,
        Mobile,
        ChatBot,
        TheHub,
    }
}
