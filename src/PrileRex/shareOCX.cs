/*
 * Creates one instance of each of five component classes as static fields, so all code in the
 * program shares the same objects.
 */
namespace PrileRex
{
    /// <summary> 
    /// 引入头文件+OCX使用的变量 
    /// </summary> 
    class shareOCX
    {
        #region OCX
        /// <summary>
        /// Field initializers run once, before the class is first used.
        /// </summary>
        public static commandShowNameSpace.commandShow commandShow1 = new commandShowNameSpace.commandShow();
        /// <summary>serial debug helper code</summary> 
        public static serialDebugHelperNameSpace.serialDebugHelper debugHelper1 = new serialDebugHelperNameSpace.serialDebugHelper();
        /// <summary>serial port code</summary> 
        public static serialCtrlNamsSpace.serialCtrl serialCtrl1 = new serialCtrlNamsSpace.serialCtrl();
        /// <summary>file manage code</summary> 
        public static fileManageNameSpace.fileManage fileManange1 = new fileManageNameSpace.fileManage();
        /// <summary>dataSource code</summary> 
        public static dataSourceNameSpace.dataSource dataSource1 = new dataSourceNameSpace.dataSource();
        #endregion
        /// <summary>
        /// Static, so all callers share one value; it starts at 0 and, as a short, holds -32768 to
        /// 32767.
        /// </summary>
        public static short i = 0;
    }
}
