// Stand-in for the back-office host (not rebuilt here): the plug-ins import the namespace Brarovo.Framework.Imaging
// but call nothing in it; this empty type keeps their using directive compiling.
namespace Brarovo.Framework.Imaging
{
    public static class ImagingNamespace
    {
    }
}
