/*
 * Three enums, each holding only a None member equal to zero.
 */
namespace Zalsadex.Platform.Channels.Entities
{
    public enum EntityStates
    {
        None = 0
    }

    public enum ProcessingHints
    {
        None = 0
    }

    public enum ContentType
    {
        None = 0
    }
}
