/*
 * Numbers certificate kinds from 1 to 7, so the default value 0 matches no name.
 */
namespace hsmVirtual.comObjects
{
    public enum certificateType
    {
        CA_ROOT = 1,
        PRIVATE = 2,
        PUBLIC_KEY_EMAIL = 3,
        UNIPERSONAL = 4,
        LOCAL_CA_ROOT = 5,
        PRELOADED = 6,
        PERSONAL = 7
    }
}
