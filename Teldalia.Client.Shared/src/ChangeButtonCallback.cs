/*
 * Callback signature that passes one enable flag each for apply and cancel.
 */
namespace Teldalia.Client.Shared
{    
    public delegate void ChangeButtonCallback(bool enableApply, bool enableCancel);
}
