namespace ModuleInterface
{
    /// <summary>
    /// 服务逻辑接口
    /// </summary>
    public interface IServiceLogic
    {
    }
}
