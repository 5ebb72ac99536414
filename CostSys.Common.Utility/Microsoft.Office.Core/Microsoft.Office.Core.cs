

namespace Microsoft.Office.Core
{
    //
    // 摘要:
    //     声明某个属性的值来自False、True状态转换中间的状态或 PowerPoint 形状的值是混合的。
    [System.Runtime.InteropServices.TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTriState")]
    public enum MsoTriState
    {
        //
        // 摘要:
        //     True。
        msoTrue = -1,
        //
        // 摘要:
        //     False。
        msoFalse = 0,
        //
        // 摘要:
        //     未知的，通常为了向后兼容而提供。
        msoCTrue = 1,
        //
        // 摘要:
        //     切换状态（False 改变为 True，反之亦然）。
        msoTriStateToggle = -3,
        //
        // 摘要:
        //     取决于对象的属性。
        msoTriStateMixed = -2
    }
}
