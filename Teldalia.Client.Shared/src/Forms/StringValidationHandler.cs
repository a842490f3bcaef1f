/*
 * Validator delegate that returns whether the string passes and must assign resultMessage through
 * the out parameter.
 */
namespace Teldalia.Client.Shared.Forms
{
    public delegate bool StringValidationHandler(string value, out string resultMessage);
}
