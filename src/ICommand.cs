/// <summary>
/// Contract for a command object that acts on one IMessage when executed.
/// </summary>
public interface ICommand
{
    void Execute(IMessage message);
}
