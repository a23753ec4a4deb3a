// Stand-in for Microsoft.VisualBasic.FileIO.RecycleOption (not in Mono on Linux): only what BAKファイル削除 calls.
namespace Microsoft.VisualBasic.FileIO
{
    public enum RecycleOption
    {
        DeletePermanently = 2,
        SendToRecycleBin = 3
    }
}
