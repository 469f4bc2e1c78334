// Stand-in for the editor's object model (Corel.Interop.CorelDRAW): a plain in-memory document.
namespace Corel.Interop.CorelDRAW
{
    public class Application { }
}
