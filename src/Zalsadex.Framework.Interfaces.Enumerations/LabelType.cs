/*
 * Label kinds stored as short; zero, the default value, names no member.
 */
namespace Zalsadex.Framework.Interfaces.Enumerations
{
    public enum LabelType : short
    {
        Todo = 1,
        WaitingFor = 2,
        Someday = 3,
        Custom = 100
    }
}
