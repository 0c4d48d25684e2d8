/*
 * Declares an icon enum with a single member, Ok.
 */
namespace v2rayN.Services
{
    public enum MessageBoxExIcon
    {
        Ok
    }
}
