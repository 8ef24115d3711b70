#nullable disable
namespace Conversion
{
  /// <summary>
  /// Single shared instance; all behaviour comes from LibraryValueBase.
  /// </summary>
  public sealed class LibraryValue : LibraryValueBase
  {
    private LibraryValue()
    {
    }


    /// <summary>
    /// singleton instance of this class.
    /// </summary>
    public static LibraryValue Instance
    { get; } = new();
  }
}
