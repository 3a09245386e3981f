/// <summary>
/// Contract for a view that is handed IMessage notifications through OnMessage.
/// </summary>
public interface IView
{
    void OnMessage(IMessage message);
}
