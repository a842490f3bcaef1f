/*
 * Icon lookup flags: LR_DEFAULTCOLOR is 0, LR_MONOCHROME is 1.
 */
namespace Microsoft.API
{
  public enum LookupIconIdFromDirectoryExFlags
  {
    LR_DEFAULTCOLOR = 0x00000000,
    LR_MONOCHROME = 0x00000001,
  }
}
