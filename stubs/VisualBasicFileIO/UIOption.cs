// Stand-in for Microsoft.VisualBasic.FileIO.UIOption (not in Mono on Linux): only what BAKファイル削除 calls.
namespace Microsoft.VisualBasic.FileIO
{
    public enum UIOption
    {
        OnlyErrorDialogs = 2
    }
}
