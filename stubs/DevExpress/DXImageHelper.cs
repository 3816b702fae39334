// Stand-in for DevExpress.Xpf.Core.DXImageHelper (DevExpress WPF is not served by the package
// registry): only the member that the LC3 parts call.
namespace DevExpress.Xpf.Core;

public static class DXImageHelper
{
    /// <summary>
    /// The address of an image of the image library, given by its path inside that library.
    /// </summary>
    public static Uri GetImageUri(string imagePath)
    {
        return new Uri(imagePath, UriKind.Relative);
    }
}
