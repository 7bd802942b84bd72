/*
 * Lists the two language versions, HU and CZ, as enum values.
 */
namespace service
{
    public enum LangVer { HU, CZ }
}
