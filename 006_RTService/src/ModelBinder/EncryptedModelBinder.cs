/*
 * Declares the EncryptedModelBinder class, which has no members.
 */
namespace RTService.ModelBinder
{
    public class EncryptedModelBinder
    {
    }
}
