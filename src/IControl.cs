namespace ModuleInterface
{
    /// <summary>
    /// 用户控件接口
    /// </summary>
    public interface IControl
    {
        /// <summary>
        /// 模块名
        /// </summary>
        string DllName { get; }

        /// <summary>
        /// Settable by the host after the module is loaded.
        /// </summary>
        string ServiceLogicName { get; set; }

        /// <summary>
        /// 服务器交互状态
        /// </summary>
        object ServiceLogic { get; set; }

        void SetTitle();
    }
}
