/// <summary>
/// 可以关闭并销毁自身的界面
/// </summary>
public interface IUIPanelOperater
{
    void CloseAndDestroy();
}
